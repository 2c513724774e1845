/*
 * Declares Windows API entry points for DPI awareness, loading and freeing native libraries,
 * strong-name verification and workstation information. Only GetMachineNetBiosDomain combines
 * calls. It asks NetWkstaGetInfo for level-100 workstation data, copies the returned block into
 * WkstaInfo100 and reads its domain name. It then releases the block with NetApiBufferFree.
 */
using System;
using System.Security.Cryptography;
using System.Runtime.Versioning;
using System.Runtime.InteropServices;

namespace Pellavo.Data.Rules
{
    public static class NativeMethods
    {
        [DllImport("user32.dll")]
        public static extern bool SetProcessDPIAware();

        // This function loads a DLL library into memory...
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr LoadLibrary(string dllToLoad);

        // This function get the address of a function...
        [DllImport("kernel32.dll")]
        public static extern IntPtr GetProcAddress(IntPtr hModule , string procedureName);

        // This function frees/unloads the DLL library from memory...
        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(IntPtr hModule);

        // This function verifies that the strong name signature...
        [DllImport("mscoree.dll", CharSet = CharSet.Unicode)]
        public static extern bool StrongNameSignatureVerificationEx(string wszFilePath, bool fForceVerification, ref bool pfWasVerified);

        [DllImport("Netapi32.dll", CharSet = CharSet.Auto, SetLastError = false)]
        static extern Int32 NetWkstaGetInfo(string servername, Int32 level, out IntPtr bufptr);

        [DllImport("Netapi32.dll", SetLastError = false)]
        static extern Int32 NetApiBufferFree(IntPtr Buffer);

        /// <summary>
        /// The fields must keep this order and these types so that sequential layout matches the
        /// level-100 block the API returns. The strings are read as wide-character pointers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        sealed class WkstaInfo100
        {
            public Int32 platform_id;
            [MarshalAs(UnmanagedType.LPWStr)]
            public String computer_name;
            [MarshalAs(UnmanagedType.LPWStr)]
            public String lan_group;
            public Int32 ver_major;
            public Int32 ver_minor;
        }

        public static string GetMachineNetBiosDomain()
        {
            IntPtr buff = IntPtr.Zero;
            // A null server name asks about the local machine. Any nonzero return code is thrown
            // as a Win32Exception before the buffer is read.
            Int32 rc = NetWkstaGetInfo(null, 100, out buff);
            if (rc != 0)
                throw new System.ComponentModel.Win32Exception(rc);
            // PtrToStructure copies the strings into managed memory, so lan_group stays valid
            // after the buffer is freed below.
            WkstaInfo100 stinfo = (WkstaInfo100)Marshal.PtrToStructure(buff, typeof(WkstaInfo100));
            String domainName = stinfo.lan_group;
            NetApiBufferFree(buff);
            return domainName;
        }

    }
}
