/*
 * Signs XML license documents with an RSA key, then checks those signatures, keeping the verified
 * document for value lookups and deriving an install date from the license file's last write time.
 * Set the key first, through KeyPairXml for signing or LoadPublicKey for checking. CreateLicense
 * stamps the written file with midnight, and a successful VerifyLicense turns that into today plus
 * m_Minutes, the only time pattern InstallDate accepts. ReadLicense and InstallDate reflect the
 * latest VerifyLicense call.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;
using System.Diagnostics;
using System.IO;

namespace Caltevan.Data.Rules
{
	public class XmlLicense
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private RSACryptoServiceProvider m_RSA;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private XmlDocument m_XmlDoc;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime m_InstallDate = DateTime.MinValue;
		/// <summary>
		/// On first verification this offset is added to a midnight date, and InstallDate only
		/// returns dates whose minutes and seconds match it.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private TimeSpan m_Minutes = new TimeSpan(0,0,1,34);
		
		public XmlLicense()
		{
			//crypto provider
			CspParameters cspParams = new CspParameters();
			cspParams.Flags = CspProviderFlags.UseMachineKeyStore;
			m_RSA = new RSACryptoServiceProvider(cspParams);
		}

		public string KeyPairXml
		{
			// This exports the private parameters too, so it throws when only a public key is
			// loaded.
			get { return m_RSA.ToXmlString(true); }
			set { m_RSA.FromXmlString(value); }
		}

		public void SavePublicKey(string keyFile)
		{
			//save public key
			StreamWriter sw = new StreamWriter(keyFile);
			try
			{
				sw.Write(m_RSA.ToXmlString(false));
			}
			catch (Exception ex)
			{
				throw new IOException("Error writing public key", ex);
			}
			finally
			{
				sw.Flush();
				sw.Close();
			}
		}
		
		public void LoadPublicKey(Stream keyStream)
		{
			try
			{
				StreamReader sr = new StreamReader(keyStream);
				string s = sr.ReadToEnd();
				sr.Close();
				m_RSA.FromXmlString(s);
			}
			catch (Exception ex)
			{
				// Key errors from a stream surface as an invalid license, unlike the IOException
				// from the file overload.
				throw new ApplicationException("Invalid license", ex);
			}
		}

		public void LoadPublicKey(string keyFile)
		{
			//load public key
			try
			{
				StreamReader sr = new StreamReader(keyFile);
				string s = sr.ReadToEnd();
				sr.Close();
				m_RSA.FromXmlString(s);
			}
			catch (Exception ex)
			{
				throw new IOException("Error reading public key", ex);
			}
		}

		public void CreateLicense(XmlDocument xmlDoc, string licenseFile)
		{
			SignedXml signedXml = new SignedXml(xmlDoc);
			signedXml.SigningKey = m_RSA;
			signedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigCanonicalizationUrl;
			// An empty URI covers the whole document, and the enveloped transform leaves the
			// Signature element out of the digest, so appending it below keeps the signature
			// valid.
			Reference reference = new Reference(String.Empty);
			reference.AddTransform( new XmlDsigEnvelopedSignatureTransform(false) );
			signedXml.AddReference(reference);
			signedXml.ComputeSignature();
			XmlElement xmlDigitalSignature = signedXml.GetXml();
			xmlDoc.DocumentElement.AppendChild(xmlDigitalSignature);

			XmlTextWriter tw = new XmlTextWriter(licenseFile, null);
			tw.Formatting = Formatting.Indented;
			try
			{
				xmlDoc.WriteTo(tw);
			}
			finally
			{
				tw.Flush();
				tw.Close();
				// Both timestamps become today's midnight, which VerifyLicense reads as a first
				// verification.
				File.SetCreationTime(licenseFile, DateTime.Now.Date);
				File.SetLastWriteTime(licenseFile, DateTime.Now.Date);
			}
		}

		public void CreateLicense(string templateXml, string licenseFile)
		{
			//create document
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(templateXml);
			CreateLicense(xmlDoc, licenseFile);
		}

		public void CreateLicenseFromFile(string templateFile, string licenseFile)
		{
			//create document
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(templateFile);
			CreateLicense(xmlDoc, licenseFile);
		}


		public bool VerifyLicense(string licenseFile)
		{
			try 
			{
				DateTime dateCheck = File.GetLastWriteTime(licenseFile);
				using (FileStream licStream = new FileStream(licenseFile, FileMode.Open))
				{
					if (VerifyLicense(licStream, dateCheck))
					{
						// stamp the install date on the file if it has not been set before
						if ( Equals(m_InstallDate.TimeOfDay.Minutes + m_InstallDate.TimeOfDay.Seconds, 0))
						{
							File.SetAttributes(licenseFile, FileAttributes.Normal);
							File.SetLastWriteTime(licenseFile, m_InstallDate);
							File.SetAttributes(licenseFile, FileAttributes.ReadOnly);
						}

						return true;
					} 
					else 
					{
						return false;
					}
				}
			}
			catch 
			{
				return false;
			}
		}

		public bool VerifyLicense(System.IO.Stream licenseFile, DateTime dateCheck)
		{
			//verify xml
			try
			{
				m_XmlDoc = new XmlDocument();
				// With no resolver, loading fetches no external DTDs or entities.
				m_XmlDoc.XmlResolver = null;
				m_XmlDoc.Load(licenseFile);
				SignedXml signedXml = new SignedXml(m_XmlDoc);
				XmlNodeList nodeList = m_XmlDoc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
				// Only the first Signature element is checked; if there is none, LoadXml gets null
				// and throws, and the catch returns false.
				signedXml.LoadXml((XmlElement)(nodeList[0]));
				if ( signedXml.CheckSignature(m_RSA) )
				{
					//remember the install date if verification was successfull
					m_InstallDate = dateCheck; 
					// Example: a license written today at 00:00:00 gets today at 00:01:34, while a
					// write time of 14:20:05 is kept as is and later rejected by InstallDate
					// because minute 20 is not 1.
					if (Equals(m_InstallDate.TimeOfDay.Minutes + m_InstallDate.TimeOfDay.Seconds, 0))
					{
						m_InstallDate = DateTime.Now.Date;
						m_InstallDate = m_InstallDate.Add(m_Minutes);
					}
					return true;
				} 
				else 
				{
                    // Clearing the document makes ReadLicense return empty after a failed check.
                    m_XmlDoc = null;
					m_InstallDate = DateTime.MinValue;
					return false;
				}
			} 
			catch 
			{
				return false;
			}
		}

		public string ReadLicense(string node)
		{
			string value = string.Empty;

			if (m_XmlDoc != null)
			{
				// The first element with this name anywhere in the document is used; if none
				// exists the indexer yields null and the result stays empty.
				XmlNode xmlNode = m_XmlDoc.GetElementsByTagName(node)[0];
				if (xmlNode != null)
				{
					value = xmlNode.InnerText;
				}
			}

			return value;
		}
			
		public DateTime InstallDate
		{
			get
			{
				// Future dates and dates whose minute or second differ from m_Minutes give
				// MinValue.
				if (Equals(m_InstallDate <= DateTime.Now, true))
				{
					if (Equals(m_InstallDate.TimeOfDay.Minutes, m_Minutes.Minutes))
					{
						if (Equals(m_InstallDate.TimeOfDay.Seconds, m_Minutes.Seconds))
						{
							return m_InstallDate;
						}
					} 
				}
				return DateTime.MinValue;
			}
		}
	}
}
