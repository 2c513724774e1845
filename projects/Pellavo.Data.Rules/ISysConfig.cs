#region

using System.Drawing;
using System.IO;
using Pellavo.Data.Rules;

#endregion

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// System identity, licensed limits and key streams supplied by the host. Modules and the
    /// limits are settable.
    /// </summary>
    public interface ISysConfig
    {
        string SystemCode { get; }
        string SystemName { get; }
        string SystemDescr { get; }
        string SystemTitle { get; }
        string SystemVersion { get; }
        string SystemUrl { get; }

        /// <summary>
        /// Flags combination of the licensed modules.
        /// </summary>
        SysMod Modules { get; set; }
        NomenclType NomenclType { get; set; }

        int CollLimit { get; set; }
        int ObjLimit { get; set; }
        int UserLimit { get; set; }
        int PDALimit { get; set; }

        string DbConfigFile { get; }
        string CompanyCode { get; }
        Icon SystemIcon { get; }
        /// <summary>
        /// Streams for licence key material. Position and disposal depend on the implementer.
        /// </summary>
        Stream LicSignKey { get; }
        Stream LicSafeKey { get; }
        string UserConfigFile { get; }

        string SupportEmail { get; }

        /// <summary>
        /// The environment the program runs in; Resources.ENV_TEST marks a test system.
        /// </summary>
        string Environment { get; }
        /// <summary>
        /// The assembly signatures of the program and its add-on (DbSysConfig.IsValidAssembly).
        /// </summary>
        string DefaultAsm { get; }
        string AddOnAsm { get; }
        /// <summary>
        /// Blocked program codes and blocked Target:TargetType fields, separated by SqlConst.VSep.
        /// </summary>
        string BlockedPrograms { get; }
        string BlockedFields { get; }
    }
}
