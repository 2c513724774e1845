// Stand-in for a hidden string table (the obfuscator's Locales): it decodes nothing.
// Each lookup returns a placeholder of its own name and the key, e.g. SvcGetMessage(12) = "SvcGetMessage12".
namespace Pellavo.Data.Common
{
    public static class Locales
    {
        public static string SvcGetMessage(int key) { return Placeholder.Of("SvcGetMessage", key); }
    }
}
