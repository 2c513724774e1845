// Stand-in for a hidden string table (the obfuscator's r, also reached as ldt.r): it decodes
// nothing. Each lookup returns a placeholder of its own name and the key, e.g. ct(-12) = "ctn12".
namespace Pellavo.Data.Common
{
    public static class r
    {
        public static string ct(int key) { return Placeholder.Of("ct", key); }
    }

    public static class ldt
    {
        public static class r
        {
            public static string ct(int key) { return global::Pellavo.Data.Common.r.ct(key); }
        }
    }
}
