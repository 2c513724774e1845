// Stand-in for a hidden string table (the obfuscator's StringResources): it decodes nothing.
// Each lookup returns a placeholder of its own name and the key, e.g. GetString(12) = "GetString12".
public static class StringResources
{
    public static string GetString(int key) { return Placeholder.Of("GetString", key); }
    public static string Get(int key) { return Placeholder.Of("Get", key); }
}
