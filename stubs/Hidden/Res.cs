// Stand-in for a hidden string table (Res, keyed by a numeric string): it decodes nothing.
// Each lookup returns a placeholder of its own name and the key, e.g. Str("20065") = "Str20065".
namespace Pellavo.Data.Common
{
    public static class Res
    {
        public static string Str(string key) { return Placeholder.Of("Str", key); }
    }
}
