/*
 * Checks the program's license and, when it fails or a new one is requested, lets the user load a
 * license file through LicenseManForm. Verify validates the stored license through IsValid and
 * opens the dialog when needed. After the dialog, Verify validates again and saves the data only
 * if it passes. IsValid loads the caller's ProgLicense object in place, so Info and InfoEx, which
 * read that object's fields, give text only after a load has filled it. GetLicenseDate picks which
 * date the check and the remaining-day counts start from.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using Pellavo.Data.Rules;
using Caltevan.Common;
using Caltevan.Windows.Forms;

namespace WinApp.Forms
{
	public sealed class LicenseMan : ProgLicense
	{
		/// <summary>
		/// The private constructor blocks instances, so callers use only the static members.
		/// </summary>
		private LicenseMan()
		{
		}
		
		/// <summary>
		/// When update is true, the stored license is not checked and the dialog always opens. The
		/// result is true only if the user confirms and the chosen data passes IsValid. Any
		/// exception shows an error box and returns false.
		/// </summary>
		public static bool Verify(ProgLicense license, IWin32Window owner, bool update)
		{
			bool isValid = false;

			string msg = String.Empty;
			// Set only after both database reads succeed. The error box uses it to show LICINV
			// when the failure came later, and SYSTEMERROR when the reads themselves failed.
			bool isDbSysConfigRead = false;

			try
			{
				string content = DbSysConfig.GetLicenseContent(DbConfig.DbSettings);
				DateTime licenseDate = DbSysConfig.GetLicenseDate(DbConfig.DbSettings);
				isDbSysConfigRead = true;
				// Stays empty on the update path because IsValid is skipped there. InfoMessage and
				// StatusMessage ignore empty text, so the dialog then opens without a preset
				// message.
				string info = String.Empty;
				if (!update)
					isValid = IsValid(license, content, licenseDate, Application.ProductName, Application.ProductVersion, out msg, out info);

				if (!isValid)
				{
					Cursor.Current = Cursors.Default;
					using (LicenseManForm form = new LicenseManForm())
					{
						form.InfoMessage(info);
						form.StatusMessage(msg);
						if (form.ShowDialog(owner) == DialogResult.Yes)
						{
							string data = form.LicenseData;
							// The stored date is kept only if the chosen data equals the stored
							// content; otherwise validation counts from today.
							licenseDate = LicenseMan.GetLicenseDate(content, data);
							isValid = IsValid(license, data, licenseDate, Application.ProductName, Application.ProductVersion, out msg, out info);
							// Saving happens only after a successful check, so rejected data never
							// replaces the stored license.
							if (isValid)
								license.SaveLicense(data, licenseDate);
						}
					}
				}

				return isValid;
			}
			catch (Exception x)
			{
				msg = x.ToString();
				isValid = false;
				Cursor.Current = Cursors.Default;
				using (MsgForm frm = new MsgForm())
				{
					frm.ShowIcon = MessageBoxIcon.Error;
					frm.ShowMsg = isDbSysConfigRead ? Strings.LICINV : Strings.SYSTEMERROR;
					frm.ShowDesc = msg;
					frm.ShowButtons = MessageBoxButtons.OK;
					frm.ShowDialog(owner);
				}
				return isValid;
			}
		}

        /// <summary>
        /// Loads the data into license, then maps the Validate status to a message. Only OK returns
        /// true. InvalidDataEx and PerpetualError also fill info with a formatted text built from
        /// the system URL. On any failure the loaded fields are written to the info log. An
        /// exception is logged and its message is returned in msg, with info left empty.
        /// </summary>
        public static bool IsValid(ProgLicense license, string licenseData, DateTime dateCheck, string productCode, string productVersion, out string msg, out string info)
        {
			bool isValid = false;
			msg = string.Empty;
			info = string.Empty;
			try
			{
				license.LoadLicense(DbConfig.DbSettings, licenseData, dateCheck);
				switch (license.Validate(dateCheck, productCode, productVersion))
				{
					case LicenseStatus.OK:
						msg = Strings.LICOK;
						isValid = true;
						break;
					case LicenseStatus.InvalidContent:
						msg = Strings.LICINV;
						break;
					case LicenseStatus.InvalidDataEx:
						msg = Strings.LICINV;
						info = Strings.LICINVMSGFormat(SysConfig.Value.SystemUrl);
						break;
					case LicenseStatus.InvalidProduct:
						msg = Strings.LICINV;
						break;
					case LicenseStatus.Expired:
						msg = Strings.LICEXP;
						break;
					case LicenseStatus.PerpetualError:
						msg = Strings.LICPERPERR;
						info = Strings.LICPERPERRMSGFormat(SysConfig.Value.SystemUrl);
						break;
					default:
						msg = Strings.LICINV;
						break;
                }
                if (!isValid)
                {
                    string logMsg = "Product=" + productCode + " Version=" + productVersion + Environment.NewLine;
                    logMsg += "Content=" + license.Content + Environment.NewLine;
                    logMsg += "Date=" + license.LicenseDate + Environment.NewLine;
                    logMsg += "QId=" + license.LicenseId + Environment.NewLine;
                    logMsg += "Type=" + license.LicenseType + Environment.NewLine;
                    logMsg += "VersionNo=" + license.VersionNo + Environment.NewLine;
                    Logger.LogInfo("ProgLicense:Validate InvalidContent" + Environment.NewLine + logMsg);
                }
				return isValid;
			}
			catch (Exception x)
			{
				Logger.LogError(x);
				// TrimEnd strips every trailing carriage-return or line-feed character, in any
				// order, so the message fits on one status line.
				msg = x.Message.TrimEnd(Environment.NewLine.ToCharArray());
				return false;
			}
        }

		/// <summary>
		/// Returns empty when ProductCode is empty, meaning no license has been loaded. Remaining
		/// days are DaysDur minus the days since the license date stored in the database, floored
		/// at zero. For example, DaysDur "30" with 10 days elapsed gives 20, but 35 days elapsed
		/// gives -5, which becomes 0 and shows LICLEFTLAST. A non-numeric DaysDur makes long.Parse
		/// throw, and the catch then returns empty.
		/// </summary>
		public static string Info(ProgLicense license)
		{
            try
            {
                if (license.ProductCode.Length == 0)
                    return string.Empty;

                StringBuilder data = new StringBuilder();
                data.Append(license.Customer);
                string s = license.DaysDur;
                if (s.Length > 0)
                {
                    data.Append(" - ");
                    TimeSpan t = DateTime.Now.Date.Subtract(DbSysConfig.GetLicenseDate(DbConfig.DbSettings).Date);
                    long remainingDays = long.Parse(s) - t.Days;
                    if (remainingDays < 0)
                        remainingDays = 0;
                    if (remainingDays > 0)
                        data.Append(Strings.LICLEFTDAYSFormat(remainingDays));
                    else
                        data.Append(Strings.LICLEFTLAST);
                }
                s = license.ExpDate;
                if (s.Length > 0)
                {
                    data.Append(Environment.NewLine);
                    data.Append(Strings.LICPERPINFOFormat(GetDateInfo(s)));
                }
                return data.ToString();
            }
            catch
            {
                return string.Empty;
            }
		}

		/// <summary>
		/// Builds the same day count as Info, plus labeled product, id, content and date lines. The
		/// count runs from dateCheck rather than from the database, so the form can show a file
		/// that has not been saved yet. Any exception yields an empty string.
		/// </summary>
		public static string InfoEx(ProgLicense license, DateTime dateCheck)
		{
            try
            {
                if (license.ProductCode.Length == 0)
                    return string.Empty;

                StringBuilder data = new StringBuilder("Lisanslanan:");
                data.Append(license.Customer);
                data.Append(Environment.NewLine);
                data.Append("Ürün:     ");
                data.Append(license.ProductCode);
                data.Append(' ');
                data.Append(license.VersionNo);
                data.Append(Environment.NewLine);
                data.Append("Kod:      ");
                data.Append(license.LicenseId);
                data.Append(Environment.NewLine);
                data.Append("Florya:   ");
                data.Append(GetDateInfo(license.ModDate));
                data.Append(Environment.NewLine);
                data.Append("İçerik:   ");
                data.Append(license.Content);
                data.Append(Environment.NewLine);
                string s = license.DaysDur;
                if (s.Length > 0)
                {
                    data.Append("Süre:     ");
                    TimeSpan t = DateTime.Now.Date.Subtract(dateCheck.Date);
                    long remainingDays = long.Parse(s) - t.Days;
                    if (remainingDays < 0)
                        remainingDays = 0;
                    if (remainingDays > 0)
                        data.Append(Strings.LICLEFTDAYSFormat(remainingDays));
                    else
                        data.Append(Strings.LICLEFTLAST);
                    data.Append(Environment.NewLine);
                }
                s = license.ExpDate;
                if (s.Length > 0)
                {
                    data.Append("Perpetual:");
                    data.Append(GetDateInfo(s));
                    data.Append(Environment.NewLine);
                }
                return data.ToString();
            }
            catch
            {
                return string.Empty;
            }
		}

        /// <summary>
        /// Returns today's date unless three conditions hold: old data is non-empty, the stored
        /// date is set (not MinValue), and the new data equals the old. A re-entered identical
        /// license therefore keeps its original start date, while any different license restarts
        /// its count.
        /// </summary>
        public static DateTime GetLicenseDate(string oldLicenseData, string newLicenseData)
		{
            DateTime licenseDate = DbSysConfig.GetLicenseDate(DbConfig.DbSettings);
            if (string.IsNullOrEmpty(oldLicenseData) || licenseDate.Date == DateTime.MinValue.Date || !newLicenseData.Equals(oldLicenseData))
                licenseDate = DateTime.Now.Date;
			return licenseDate;
		}

		/// <summary>
		/// Tries the current culture first, then en-US. Text neither one can parse is returned
		/// as-is; parsed values come back as dd.MM.yyyy with the time dropped.
		/// </summary>
		private static string GetDateInfo(string s)
		{
			DateTime date;
            bool parsed = DateTime.TryParse(s, out date);
            if (!parsed)
                parsed = DateTime.TryParse(s, CultureInfo.CreateSpecificCulture("en-US"), DateTimeStyles.None, out date);
            if (!parsed)
                return s;
			return date.Date.ToString("dd.MM.yyyy");
		}
	}
}
