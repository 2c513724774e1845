using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyCompany("Pellavo, s.r.o.")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCopyright("Copyright © 2001-2010")]
[assembly: AssemblyCulture("")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyFileVersion("4.7.2.0")]
[assembly: AssemblyInformationalVersion("4.7.2.0")]
[assembly: AssemblyProduct("Pellavo Iris")]
[assembly: AssemblyTitle("Pellavo Iris")]
[assembly: AssemblyVersion("4.7.2.0")]
[assembly: ComVisible(false)]

[assembly: NeutralResourcesLanguage("cs-CZ")]
