/*
 * Sends one email from the settings in a MailParam. Mail.SendMail builds a MailMessage from those
 * settings: it splits the recipient lists, attaches files together with their file-system times,
 * and sends through an SmtpClient configured from the same settings. It returns true when Send
 * completes and passes every exception on to the caller. MailParam is a plain property holder
 * whose defaults are null, 0 and false.
 */
using System;
using System.Text;
using System.Net.Mime;
using System.Net.Mail;
using System.IO;

namespace Pellavo.Data.Rules
{
  public static class Mail
  {
    static public bool SendMail(MailParam param)
    {
      MailMessage mailMess=new MailMessage();

      try
      {
        // MailAddress throws if SendFrom is null or not a valid address.
        mailMess.From=new MailAddress(param.SendFrom, param.SendFromName);

        if (!string.IsNullOrEmpty(param.SendTo))
        {
          string[] sendTo=param.SendTo.Split(new char[]{';'}, StringSplitOptions.RemoveEmptyEntries);
          for (int n=0; n<sendTo.Length; n++)
            mailMess.To.Add(sendTo[n].Trim());
        }

        if (!string.IsNullOrEmpty(param.SendToCC))
        {
          string[] sendToCC=param.SendToCC.Split(new char[]{';'}, StringSplitOptions.RemoveEmptyEntries);
          for (int n=0; n<sendToCC.Length; n++)
            mailMess.CC.Add(sendToCC[n].Trim());
        }

        if (!string.IsNullOrEmpty(param.SendToBCC))
        {
          string[] sendToBCC=param.SendToBCC.Split(new char[]{';'}, StringSplitOptions.RemoveEmptyEntries);
          for (int n=0; n<sendToBCC.Length; n++)
            mailMess.Bcc.Add(sendToBCC[n].Trim());
        }

        mailMess.Subject=param.Subject;
        mailMess.Body=param.Message;
        mailMess.BodyEncoding=Encoding.Default;

        Attachment attachFile;
        if (param.AttachFileNames!=null)
        {
          for (int n=0; n<param.AttachFileNames.Length; n++)
          {
            // The media type comes from gl.btf(611175367). Attachment opens the file here, so a
            // missing file throws before any metadata is read.
            attachFile=new Attachment(param.AttachFileNames[n], gl.btf(611175367));
            ContentDisposition contentDisp=attachFile.ContentDisposition;
            // The creation, write and access times and the size are read from the same path the
            // attachment was made from.
            contentDisp.CreationDate=File.GetCreationTime(param.AttachFileNames[n]);
            contentDisp.ModificationDate=File.GetLastWriteTime(param.AttachFileNames[n]);
            contentDisp.ReadDate=File.GetLastAccessTime(param.AttachFileNames[n]);
            contentDisp.FileName=Path.GetFileName(param.AttachFileNames[n]);
            contentDisp.Size=new FileInfo(param.AttachFileNames[n]).Length;
            contentDisp.DispositionType=gl.btf(611175398);
            mailMess.Attachments.Add(attachFile);
          }
        }

        // A delivery notification is requested only on failure.
        mailMess.DeliveryNotificationOptions=DeliveryNotificationOptions.OnFailure;

        // ServicePointManager is process-wide, so this restricts all later connections in the
        // process to TLS 1.2.
        System.Net.ServicePointManager.SecurityProtocol=System.Net.SecurityProtocolType.Tls12;
        using (System.Net.Mail.SmtpClient smtpClient=new System.Net.Mail.SmtpClient())
        {
          smtpClient.Host=param.ServerHost;
          // SmtpClient rejects a port of zero or less, so the default ServerPort of 0 must be
          // overwritten.
          smtpClient.Port=param.ServerPort;
          smtpClient.EnableSsl=param.UseSSL;
          // Credentials are set on every call, even when LoginName and LoginPassword are null.
          smtpClient.Credentials=new System.Net.NetworkCredential(param.LoginName, param.LoginPassword);
          
          smtpClient.Send(mailMess); //Send mail
        }

        // Reached only if Send did not throw; no path returns false.
        return true;
      }
      catch
      {
        throw;
      }
      finally
      {
        // Runs on success and on failure. Disposing the message also disposes its attachments,
        // which releases the open files.
        mailMess.Dispose();
      }
    }
  }

  /// <summary>
  /// Carries every setting SendMail reads. SendFrom, ServerHost and a positive ServerPort are
  /// needed for a send to succeed.
  /// </summary>
  public class MailParam
  {
    private string _serverHost=null;
    private int _serverPort=0;
    private bool _useSSL=false;
    private string _loginName=null;
    private string _loginPassword=null;
    private string _sendFrom=null;
    private string _sendFromName=null;
    private string _sendTo=null;
    private string _sendToCC=null;
    private string _sendToBCC=null;
    private string _subject=null;
    private string _message=null;
    /// <summary>
    /// When null, no attachments are added.
    /// </summary>
    private string[] _attachFileNames=null;
		
    public MailParam()
		{
		}

    public string ServerHost
    {
      get { return _serverHost; }
      set { _serverHost = value; }
    }
    public int ServerPort
    {
      get { return _serverPort; }
      set { _serverPort = value; }
    }
    public bool UseSSL
    {
      get { return _useSSL; }
      set { _useSSL=value; }
    }

    public string LoginName
    {
      get { return _loginName; }
      set { _loginName = value; }
    }

    public string LoginPassword
    {
      get { return _loginPassword; }
      set { _loginPassword = value; }
    }

    public string SendFrom
    {
      get { return _sendFrom; }
      set { _sendFrom = value; }
    }
    public string SendFromName
    {
      get { return _sendFromName; }
      set { _sendFromName = value; }
    }
    public string SendTo
    {
      get { return _sendTo; }
      set { _sendTo = value; }
    }

    public string SendToCC
    {
      get { return _sendToCC; }
      set { _sendToCC = value; }
    }
    public string SendToBCC
    {
      get { return _sendToBCC; }
      set { _sendToBCC = value; }
    }
    public string Subject
    {
      get { return _subject; }
      set { _subject = value; }
    }
    public string Message
    {
      get { return _message; }
      set { _message = value; }
    }
    public string[] AttachFileNames
    {
      get { return _attachFileNames; }
      set { _attachFileNames = value; }
    }
  }
}
