// Stand-in for a hidden string table (the obfuscator's ResourceStrings): it decodes nothing.
// Each lookup returns a placeholder of its own name and the key, e.g. cj(12) = "cj12".
public static class ResourceStrings
{
    public static string GetString(int key) { return Placeholder.Of("GetString", key); }
    public static string cj(int key) { return Placeholder.Of("cj", key); }
}
