// Stand-in for a hidden string table (the obfuscator's ResourceKeys): it decodes nothing.
// Each lookup returns a placeholder of its own name and the key, e.g. bnk(12) = "bnk12".
namespace Pellavo.Data.Rules
{
    public static class ResourceKeys
    {
        public static string bnk(int key) { return Placeholder.Of("bnk", key); }
        public static string GetString(int key) { return Placeholder.Of("GetString", key); }
    }
}
