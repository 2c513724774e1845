// Stand-in for a hidden string table (the obfuscator's Pellavo.Global.Literals, written gl):
// it decodes nothing. Each lookup returns a placeholder of its own name and the key, e.g.
// btf(12) = "btf12"; a string key keeps only its letters and digits, btf("yy") = "btfyy".
namespace Pellavo.Global
{
    public static class Literals
    {
        public static string btf(int key) { return Placeholder.Of("btf", key); }
        public static string btf(string key) { return Placeholder.Of("btf", key); }
    }
}

namespace Pellavo.Data.Rules
{
    // The same table under the name gl, for the files that write gl without the using-alias.
    public static class gl
    {
        public static string btf(int key) { return Pellavo.Global.Literals.btf(key); }
        public static string btf(string key) { return Pellavo.Global.Literals.btf(key); }
    }
}
