using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

using Caltevan.Common;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// The program licence: a signed XML document (XmlLicense) stored with its start date in the
	/// database configuration (DbSysConfig). Its elements Content, LicenseId, LicenseType,
	/// Customer, CustomerId, ProductCode, VersionNo, DaysDur, ExpDate, ModDate and DataEx are read
	/// only when the document's signature verifies with the system's licence key
	/// (ISysConfig.LicSignKey); without a key nothing verifies and Validate refuses the licence.
	/// </summary>
	public class ProgLicense
	{
		private DbSettings dbSettings;
		private XmlLicense xmlLicense;
		private DateTime licenseDate = DateTime.MinValue;

		public ProgLicense()
		{
		}

		/// <summary>
		/// Reads the licence data (the XML text) for the licence start date; a document that does
		/// not verify leaves every element empty.
		/// </summary>
		public void LoadLicense(DbSettings dbSettings, string data, DateTime date)
		{
			this.dbSettings = dbSettings;
			this.licenseDate = date;
			this.xmlLicense = null;

			Stream signKey = SysConfig.Value.LicSignKey;
			if (signKey == null || string.IsNullOrEmpty(data))
				return;

			XmlLicense lic = new XmlLicense();
			lic.LoadPublicKey(signKey);
			using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(data)))
			{
				if (lic.VerifyLicense(stream, date))
					this.xmlLicense = lic;
			}
		}

		/// <summary>
		/// Checks the loaded licence for the product (a product or system code) and its version
		/// or feature on the given start date: the document must verify (else InvalidContent), its
		/// DataEx must be the signature of LicenseId and CustomerId by the system's second key
		/// (ISysConfig.LicSafeKey; else InvalidDataEx), ProductCode (codes separated by ',') must
		/// name the product and VersionNo begin a version number given (else InvalidProduct), a licence of DaysDur
		/// days must not have run out since the start date (else Expired), and a perpetual
		/// licence (ExpDate) must be older than the program build it runs (else PerpetualError).
		/// </summary>
		public LicenseStatus Validate(DateTime date, string productCode, string productVersion)
		{
			if (this.xmlLicense == null || this.Content.Length == 0)
				return LicenseStatus.InvalidContent;

			if (!IsDataExValid())
				return LicenseStatus.InvalidDataEx;

			if (Array.FindIndex(this.ProductCode.Split(','), code => code.Trim().Equals(productCode, StringComparison.OrdinalIgnoreCase)) < 0)
				return LicenseStatus.InvalidProduct;
			Version version;
			if (Version.TryParse(productVersion, out version) && !productVersion.StartsWith(this.VersionNo, StringComparison.Ordinal))
				return LicenseStatus.InvalidProduct;

			if (this.DaysDur.Length > 0 && date.Date.AddDays(long.Parse(this.DaysDur, CultureInfo.InvariantCulture)) < DateTime.Now.Date)
				return LicenseStatus.Expired;

			if (this.ExpDate.Length > 0)
			{
				DateTime build = File.GetLastWriteTime(typeof(ProgLicense).Assembly.Location);
				Assembly entry = Assembly.GetEntryAssembly();
				if (entry != null)
					build = File.GetLastWriteTime(entry.Location);
				if (build.Date > DateTime.Parse(this.ExpDate, CultureInfo.InvariantCulture).Date)
					return LicenseStatus.PerpetualError;
			}

			return LicenseStatus.OK;
		}

		private bool IsDataExValid()
		{
			Stream safeKey = SysConfig.Value.LicSafeKey;
			if (safeKey == null)
				return false;
			try
			{
				string keyXml;
				using (StreamReader reader = new StreamReader(safeKey))
				{
					keyXml = reader.ReadToEnd();
				}
				return RSASignature64.Verify(keyXml, this.LicenseId + this.CustomerId, ReadLicense("DataEx"));
			}
			catch (FormatException)
			{
				return false;
			}
		}

		/// <summary>
		/// Stores the licence data and its start date in the database configuration of the
		/// settings the licence was loaded with.
		/// </summary>
		public void SaveLicense(string data, DateTime date)
		{
			DbSysConfig.SetLicenseContent(this.dbSettings, data);
			DbSysConfig.SetLicenseDate(this.dbSettings, date);
		}

		private string ReadLicense(string node)
		{
			return this.xmlLicense == null ? string.Empty : this.xmlLicense.ReadLicense(node);
		}

		public string Content { get { return ReadLicense("Content"); } }
		public string LicenseId { get { return ReadLicense("LicenseId"); } }
		public string LicenseType { get { return ReadLicense("LicenseType"); } }
		public string Customer { get { return ReadLicense("Customer"); } }
		public string CustomerId { get { return ReadLicense("CustomerId"); } }
		public string ProductCode { get { return ReadLicense("ProductCode"); } }
		public string VersionNo { get { return ReadLicense("VersionNo"); } }
		public string DaysDur { get { return ReadLicense("DaysDur"); } }
		public string ExpDate { get { return ReadLicense("ExpDate"); } }
		public string ModDate { get { return ReadLicense("ModDate"); } }

		/// <summary>
		/// The start date the licence was loaded for.
		/// </summary>
		public DateTime LicenseDate
		{
			get { return this.licenseDate; }
		}
	}
}
