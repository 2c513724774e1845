// Stand-in for a hidden string table (the obfuscator's LocalizedText): it decodes nothing.
// Each lookup returns a placeholder of its own name and the key, e.g. cm(-12) = "cmn12".
public static class LocalizedText
{
    public static string cm(int key) { return Placeholder.Of("cm", key); }
    public static string Get(int key) { return Placeholder.Of("Get", key); }
}
