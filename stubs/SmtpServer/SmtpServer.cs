// Stand-in for the outside SMTP server that the e-mail accounts name (EMailAccountTable: SMTP
// server and port), which the runner's task and report mails (CalviTix.TaskMail, Mail.SendMail)
// go to. A small SMTP listener on this machine (127.0.0.1) that speaks as much of the protocol
// as System.Net.Mail.SmtpClient uses (EHLO/HELO, MAIL FROM, RCPT TO, DATA, RSET, NOOP, QUIT; no
// authentication, no TLS) and keeps each message it receives as a file in a folder.
//   mono SmtpServer.exe <folder> [port]     (port 2525 when none is given; 0 picks a free one)
// Point the e-mail account row at it: SMTP server 127.0.0.1, the port it prints, no SSL.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs
{
    public sealed class SmtpServer : IDisposable
    {
        private readonly TcpListener listener;
        private readonly string folder;
        private readonly Thread thread;
        private int count;

        /// <summary>
        /// Listens on 127.0.0.1 at the port (0: a free one) and writes each message to folder as
        /// "&lt;n&gt;.eml": the envelope as X-Envelope-From/X-Envelope-To lines, then the message
        /// as sent.
        /// </summary>
        public SmtpServer(string folder, int port)
        {
            this.folder = folder;
            Directory.CreateDirectory(folder);
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            thread = new Thread(AcceptLoop) { IsBackground = true, Name = "SmtpServer" };
            thread.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public string Folder
        {
            get { return folder; }
        }

        public void Dispose()
        {
            listener.Stop();
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(delegate { Serve(client); });
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            using (StreamReader reader = new StreamReader(stream, Encoding.ASCII))
            using (StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
            {
                string from = null;
                List<string> to = new List<string>();
                writer.WriteLine("220 localhost SMTP stand-in ready");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string verb = (line.Length >= 4 ? line.Substring(0, 4) : line).ToUpperInvariant();
                    if (verb == "EHLO")
                    {
                        writer.WriteLine("250-localhost");
                        writer.WriteLine("250 8BITMIME");
                    }
                    else if (verb == "HELO" || verb == "NOOP")
                        writer.WriteLine("250 OK");
                    else if (verb == "MAIL")
                    {
                        from = Address(line);
                        to.Clear();
                        writer.WriteLine("250 OK");
                    }
                    else if (verb == "RCPT")
                    {
                        if (from == null)
                        {
                            writer.WriteLine("503 MAIL first");
                            continue;
                        }
                        to.Add(Address(line));
                        writer.WriteLine("250 OK");
                    }
                    else if (verb == "DATA")
                    {
                        if (to.Count == 0)
                        {
                            writer.WriteLine("503 RCPT first");
                            continue;
                        }
                        writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        StringBuilder message = new StringBuilder();
                        message.Append("X-Envelope-From: ").Append(from).Append("\r\n");
                        message.Append("X-Envelope-To: ").Append(string.Join(", ", to.ToArray())).Append("\r\n");
                        while ((line = reader.ReadLine()) != null && line != ".")
                            message.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                        Save(message.ToString());
                        from = null;
                        to.Clear();
                        writer.WriteLine("250 OK message kept");
                    }
                    else if (verb == "RSET")
                    {
                        from = null;
                        to.Clear();
                        writer.WriteLine("250 OK");
                    }
                    else if (verb == "QUIT")
                    {
                        writer.WriteLine("221 Bye");
                        return;
                    }
                    else
                        writer.WriteLine("502 Command not implemented");
                }
            }
        }

        // The address between the angle brackets of "MAIL FROM:<a> ..." or "RCPT TO:<a> ...".
        private static string Address(string line)
        {
            int start = line.IndexOf('<');
            int end = line.IndexOf('>', start + 1);
            return start >= 0 && end > start ? line.Substring(start + 1, end - start - 1) : line.Substring(line.IndexOf(':') + 1).Trim();
        }

        private void Save(string message)
        {
            int n = Interlocked.Increment(ref count);
            string name = DateTime.Now.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture) + "-" + n.ToString(CultureInfo.InvariantCulture) + ".eml";
            string tmp = Path.Combine(folder, name + ".tmp");
            File.WriteAllText(tmp, message, Encoding.ASCII);
            File.Move(tmp, Path.Combine(folder, name));
        }

        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: SmtpServer.exe <folder> [port]");
                Environment.Exit(2);
            }
            using (SmtpServer server = new SmtpServer(args[0], args.Length > 1 ? int.Parse(args[1], CultureInfo.InvariantCulture) : 2525))
            {
                Console.WriteLine("SMTP stand-in on 127.0.0.1:" + server.Port.ToString(CultureInfo.InvariantCulture) + ", messages in " + Path.GetFullPath(server.Folder));
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
