// Stand-in for a hidden string table (the obfuscator's StringLookup): it decodes nothing.
// Each lookup returns a placeholder of its own name and the key, e.g. ci(-645948305) = "cin645948305".
public static class StringLookup
{
    public static string ak(int key) { return Placeholder.Of("ak", key); }
    public static string ai(int key) { return Placeholder.Of("ai", key); }
    public static string ci(int key) { return Placeholder.Of("ci", key); }
    public static string Get(int key) { return Placeholder.Of("Get", key); }
    public static string cm(int key) { return Placeholder.Of("cm", key); }
    public static string cb(int key) { return Placeholder.Of("cb", key); }
}
