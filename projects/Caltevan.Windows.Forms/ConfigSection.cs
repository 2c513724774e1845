/*
 * Base class for configuration sections that may be declared in machine, exe, roaming-user and
 * local-user files. Its members only re-expose base properties with Browsable(false) so property
 * grids hide them.
 */
using System.Configuration;
using System.ComponentModel;

namespace Caltevan.Windows.Forms
{
    public class ConfigSection : ConfigurationSection
    {
        #region Constructor

        public ConfigSection()
        {
			// MachineToLocalUser lets the section appear in the per-user files that Config opens,
			// not only in the exe file.
			SectionInformation.AllowExeDefinition=ConfigurationAllowExeDefinition.MachineToLocalUser;
        }
        #endregion

		#region implementation
		/// <summary>
		/// Each "new" member returns the base value unchanged; it exists only to carry the
		/// Browsable(false) attribute.
		/// </summary>
		[Browsable(false)]
		public new ElementInformation ElementInformation
		{
			get{return base.ElementInformation;}
		}

		[Browsable(false)]
		public new SectionInformation SectionInformation
		{
			get{return base.SectionInformation;}
		}

		[Browsable(false)]
		public new ConfigurationLockCollection LockAllAttributesExcept
		{
			get{return base.LockAllAttributesExcept;}
		}

		[Browsable(false)]
		public new ConfigurationLockCollection LockAllElementsExcept
		{
			get{return base.LockAllElementsExcept;}
		}

		[Browsable(false)]
		public new ConfigurationLockCollection LockAttributes
		{
			get{return base.LockAttributes;}
		}

		[Browsable(false)]
		public new ConfigurationLockCollection LockElements
		{
			get{return base.LockElements;}
		}

		[Browsable(false)]
		public new bool LockItem
		{
			get{return base.LockItem;}
		}

		#endregion
	}
}
