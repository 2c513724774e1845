using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// The system configuration of Pellavo Iris (SysConfig.Value): its identity and files, and
	/// the licensed modules and limits. Those are kept for the whole process, so the instances
	/// SysConfig creates share them; a licence content given to the constructor sets them
	/// (SysConfig.ParseLicenseContent). The licence key streams give no key material.
	/// </summary>
	public sealed class PellavoSysConfig : ISysConfig
	{
		private static SysMod modules;
		private static NomenclType nomenclType;
		private static int collLimit;
		private static int objLimit;
		private static int userLimit;
		private static int pdaLimit;

		public PellavoSysConfig()
		{
		}

		/// <summary>
		/// Applies a licence content: "Name=Value" pairs separated by ';', the names those of the
		/// settable properties, e.g. "Modules=Preserved,Map;UserLimit=5;CollLimit=2". Modules lists
		/// SysMod names; a limit of 0 means no limit. Names not given keep their values.
		/// </summary>
		public PellavoSysConfig(string licenseContent)
		{
			foreach (string pair in (licenseContent ?? string.Empty).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int sep = pair.IndexOf('=');
				if (sep < 0)
					continue;
				string name = pair.Substring(0, sep).Trim();
				string value = pair.Substring(sep + 1).Trim();
				if (name.Equals("Modules", StringComparison.OrdinalIgnoreCase))
					this.Modules = value.Length == 0 ? 0 : (SysMod)Enum.Parse(typeof(SysMod), value, true);
				else if (name.Equals("NomenclType", StringComparison.OrdinalIgnoreCase))
					this.NomenclType = (NomenclType)Enum.Parse(typeof(NomenclType), value, true);
				else if (name.Equals("CollLimit", StringComparison.OrdinalIgnoreCase))
					this.CollLimit = int.Parse(value, CultureInfo.InvariantCulture);
				else if (name.Equals("ObjLimit", StringComparison.OrdinalIgnoreCase))
					this.ObjLimit = int.Parse(value, CultureInfo.InvariantCulture);
				else if (name.Equals("UserLimit", StringComparison.OrdinalIgnoreCase))
					this.UserLimit = int.Parse(value, CultureInfo.InvariantCulture);
				else if (name.Equals("PDALimit", StringComparison.OrdinalIgnoreCase))
					this.PDALimit = int.Parse(value, CultureInfo.InvariantCulture);
			}
		}

		public string SystemCode { get { return "Iris"; } }
		public string SystemName { get { return "Pellavo Iris"; } }
		public string SystemDescr { get { return "Natural history collections"; } }
		public string SystemTitle { get { return "Pellavo Iris"; } }
		public string SystemVersion { get { return "4.7.2.0"; } }
		public string SystemUrl { get { return "http://www.pellavo.cz"; } }

		public SysMod Modules
		{
			get { return modules; }
			set { modules = value; }
		}

		public NomenclType NomenclType
		{
			get { return nomenclType; }
			set { nomenclType = value; }
		}

		public int CollLimit
		{
			get { return collLimit; }
			set { collLimit = value; }
		}

		public int ObjLimit
		{
			get { return objLimit; }
			set { objLimit = value; }
		}

		public int UserLimit
		{
			get { return userLimit; }
			set { userLimit = value; }
		}

		public int PDALimit
		{
			get { return pdaLimit; }
			set { pdaLimit = value; }
		}

		public string DbConfigFile { get { return "DataAccess.config"; } }
		public string CompanyCode { get { return "Pellavo"; } }
		public string UserConfigFile { get { return "User.config"; } }
		public string SupportEmail { get { return "support@pellavo.cz"; } }

		/// <summary>
		/// The icon of the program file that runs.
		/// </summary>
		public Icon SystemIcon
		{
			get
			{
				Assembly entry = Assembly.GetEntryAssembly();
				try
				{
					if (entry != null)
						return Icon.ExtractAssociatedIcon(entry.Location);
				}
				catch (Exception)
				{
				}
				return SystemIcons.Application;
			}
		}

		public Stream LicSignKey { get { return null; } }
		public Stream LicSafeKey { get { return null; } }

		public string Environment { get { return string.Empty; } }
		public string DefaultAsm { get { return typeof(PellavoSysConfig).Assembly.FullName; } }
		public string AddOnAsm { get { return string.Empty; } }
		public string BlockedPrograms { get { return string.Empty; } }
		public string BlockedFields { get { return string.Empty; } }
	}
}
