/*
 * Loads the library's localized strings once, in the static constructor, from the resource set
 * named after this class's full name in its own assembly. Fields for a missing name are null, and
 * a missing resource set makes the first access to any field throw a TypeInitializationException.
 */
using System.Data;
using System.Windows.Forms;
using System.Resources;

namespace Caltevan.Windows.Forms
{
    internal class Resource
    {
        internal static readonly string APPEXCEPTTXT;
        internal static readonly string APPEXCEPTINFO;
        internal static readonly string APPEXCEPTCAPTION;
        internal static readonly string APPEXCEPTMSG;

        internal static readonly string SYSNAME;

        internal static readonly string ERRPROVIDER;
        internal static readonly string ERRORINFO;

		internal static readonly string PAGE;
		internal static readonly string PAGEINTRO;
		internal static readonly string PAGEOUTRO;

		static Resource()
        {
            // The base name must match the embedded resource's full name,
            // "Caltevan.Windows.Forms.Resource", or GetString throws
            // MissingManifestResourceException.
            ResourceManager r = new ResourceManager(typeof(Resource).FullName, typeof(Resource).Assembly);
            APPEXCEPTTXT = r.GetString(@"APPEXCEPTTXT");
            APPEXCEPTINFO = r.GetString(@"APPEXCEPTINFO");
            APPEXCEPTCAPTION = r.GetString(@"APPEXCEPTCAPTION");
            APPEXCEPTMSG = r.GetString(@"APPEXCEPTMSG");

            SYSNAME = r.GetString(@"SYSNAME");

            ERRPROVIDER = r.GetString(@"ERRPROVIDER");
            ERRORINFO = r.GetString(@"ERRORINFO");
			
			PAGE = r.GetString(@"PAGE");
			PAGEINTRO = r.GetString(@"PAGEINTRO");
			PAGEOUTRO = r.GetString(@"PAGEOUTRO");
        }
    }
}
