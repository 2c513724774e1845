// Stand-in for a hidden string table (the obfuscator's StringTable): it decodes nothing.
// Each lookup returns a placeholder of its own name and the key, e.g. be(-12) = "ben12".
public static class StringTable
{
    public static string ar(int key) { return Placeholder.Of("ar", key); }
    public static string be(int key) { return Placeholder.Of("be", key); }
    public static string cq(int key) { return Placeholder.Of("cq", key); }
    public static string GetString(int key) { return Placeholder.Of("GetString", key); }
}
