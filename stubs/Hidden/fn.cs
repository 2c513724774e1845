// Stand-in for a hidden string table (the obfuscator's fn): it decodes nothing.
// Each lookup returns a placeholder of its own name and the key, e.g. bhn(12) = "bhn12".
namespace Pellavo.Data.Rules
{
    public static class fn
    {
        public static string bhn(int key) { return Placeholder.Of("bhn", key); }
    }
}
