// Stand-in for a hidden string table (the obfuscator's __.SH, read by index): it decodes nothing.
// Each lookup returns a placeholder of its own name and the key, e.g. SH[12] = "SH12".
namespace Pellavo.Data.Rules
{
    public static class __
    {
        public static readonly Table SH = new Table();

        public sealed class Table
        {
            public string this[int key] { get { return Placeholder.Of("SH", key); } }
        }
    }
}
