// Builds the placeholders that the stand-ins for the hidden string tables return: the lookup's
// name and its key, letters and digits only (a negative key written with "n"). It decodes
// nothing; no real text is kept anywhere in this assembly.
using System.Globalization;
using System.Text;

internal static class Placeholder
{
    internal static string Of(string name, int key)
    {
        long k = key;
        return name + (k < 0 ? "n" + (-k).ToString(CultureInfo.InvariantCulture) : k.ToString(CultureInfo.InvariantCulture));
    }

    // Keyed by a string: only its ASCII letters and digits are kept.
    internal static string Of(string name, string key)
    {
        StringBuilder sb = new StringBuilder(name);
        foreach (char c in key ?? string.Empty)
            if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9'))
                sb.Append(c);
        return sb.ToString();
    }
}
