// Stand-in for a hidden string table (the obfuscator's resourceMan, read by CollFeatureExplView):
// it decodes nothing. Each lookup returns a placeholder of its own name and the key,
// e.g. GetString(-12) = "GetStringn12".
namespace Pellavo.Data.Common
{
    public static class resourceMan
    {
        public static string GetString(int key) { return Placeholder.Of("GetString", key); }
    }
}
