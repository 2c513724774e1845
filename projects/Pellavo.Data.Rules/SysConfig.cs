/*
 * Exposes the system configuration created through SDIProvider for the system product ID, and lets
 * licence content be handed to that provider together with the install file path.
 */
using System;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Caltevan.Common;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public sealed class SysConfig
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        static private ISysConfig sInstance;

        SysConfig()
        {
        }

        static private ISysConfig RealInstance()
        {
            return (ISysConfig)new SDIProvider().CreateInstance(SysInfo.SystemProductId, "", null);
        }
        
        /// <summary>
        /// Each read creates a new instance through RealInstance; nothing is cached.
        /// </summary>
        static public ISysConfig Value
        {
            get { return RealInstance(); }
        }

        static public void ParseLicenseContent(string content)
        {
            object[] v = { content };
            new SDIProvider().CreateInstance(SysInfo.SystemProductId, SysInfo.InstallFilePath, v);
        }

        static public string UserLimitText
        { 
            get
            {
                // A user limit of zero is shown as the no-limit resource text; any other value is
                // shown as its number.
                if (Value.UserLimit == 0)
                    return Resources.USERNOLIMIT;
                else
                    return Value.UserLimit.ToString();
            }
        }

        /// <summary>
        /// The licensed modules under the names the screens test them by.
        /// </summary>
        public static class Module
        {
            public const SysMod Map = SysMod.Map;
            /// <summary>
            /// Nursery tests the Living module.
            /// </summary>
            public const SysMod Nursery = SysMod.Living;
        }

        static public bool IsIrisBG
        {
            // Exact, case-sensitive comparison of the system code.
            get { return Value.SystemCode.Equals("IrisBG-WM"); }
        }
    }
}
