/*
 * Breaks a free-text taxon name into a fixed row of sixteen fields joined by a caller-chosen
 * separator, and Headers gives sixteen labels in the same order. Parse normalizes the text with
 * character swaps, Hybrid.TranslateName and case-insensitive regex rewrites. It then splits the
 * text into parts, takes the first part as the local name and routes each later part by its
 * leading token into user, hybrid, formatted or misc slots. PickUpNomenCode rejoins the tail
 * tokens of a part for those slots.
 */
namespace Pellavo.Data.Rules
{
  using System;
  using System.Text.RegularExpressions;

  public static class TaxonNameParser
  {
    public static string Parse(string taxonname, string sep)
    {
      // Null or empty input yields an empty string rather than a row of empty separated fields.
      if (string.IsNullOrEmpty(taxonname))
        return string.Empty;

      string nametemp;
      string namelocal = string.Empty;
      string misc = string.Empty;
      string namerest = string.Empty;
      string usr1 = string.Empty;
      string usr1_code = string.Empty;
      string usr1_rank = string.Empty;
      string usr2 = string.Empty;
      string usr2_code = string.Empty;
      string usr2_rank = string.Empty;
      string hybrid = string.Empty;
      string authur = string.Empty;
      string agentur = string.Empty;
      string formatted = string.Empty;
      string synonymy_primary = string.Empty;
      string synonymy_other = string.Empty;
      string nameflagged = string.Empty;

      int i = 0;
      // Tabs become spaces, and one token is swapped for the token that each part is later split
      // on, so both split alike.
      nametemp = taxonname.Replace('\t', ' ').Replace(gl.btf(611157323), gl.btf(611157328)).Trim();
      nametemp = Pellavo.Data.Rules.Hybrid.TranslateName(nametemp).ToString();

      // A matching prefix, compared case-insensitively, loses its first two characters and gets
      // another token in front; each check looks at the start only.
      if (nametemp.StartsWith(gl.btf(611169817), System.StringComparison.OrdinalIgnoreCase))
        nametemp = nametemp.Remove(0, 2).Insert(0, gl.btf(611184357));
      if (nametemp.StartsWith(gl.btf(611184362), System.StringComparison.OrdinalIgnoreCase))
        nametemp = nametemp.Remove(0, 2).Insert(0, gl.btf(611184371));

      // Each group of rewrites maps several patterns to one shared replacement, so different
      // inputs end up as the same text before parts are matched.
      nametemp = System.Text.RegularExpressions.Regex.Replace(nametemp, gl.btf(611184376), gl.btf(611184269), RegexOptions.IgnoreCase);
      nametemp = System.Text.RegularExpressions.Regex.Replace(nametemp, gl.btf(611184285), gl.btf(611184269), RegexOptions.IgnoreCase);
      nametemp = System.Text.RegularExpressions.Regex.Replace(nametemp, gl.btf(611184289), gl.btf(611184269), RegexOptions.IgnoreCase);
      nametemp = System.Text.RegularExpressions.Regex.Replace(nametemp, gl.btf(611184304), gl.btf(611184269), RegexOptions.IgnoreCase);
      nametemp = System.Text.RegularExpressions.Regex.Replace(nametemp, gl.btf(611183938), gl.btf(611183959), RegexOptions.IgnoreCase);
      nametemp = System.Text.RegularExpressions.Regex.Replace(nametemp, gl.btf(611183961), gl.btf(611183959), RegexOptions.IgnoreCase);
      nametemp = System.Text.RegularExpressions.Regex.Replace(nametemp, gl.btf(611183981), gl.btf(611183959), RegexOptions.IgnoreCase);
      nametemp = System.Text.RegularExpressions.Regex.Replace(nametemp, gl.btf(611183984), gl.btf(611183959), RegexOptions.IgnoreCase);
      nametemp = System.Text.RegularExpressions.Regex.Replace(nametemp, gl.btf(611183878), gl.btf(611183885), RegexOptions.IgnoreCase);
      nametemp = System.Text.RegularExpressions.Regex.Replace(nametemp, gl.btf(611183889), gl.btf(611183885), RegexOptions.IgnoreCase);
      nametemp = System.Text.RegularExpressions.Regex.Replace(nametemp, gl.btf(611183911), gl.btf(611183914), RegexOptions.IgnoreCase);
      nametemp = System.Text.RegularExpressions.Regex.Replace(nametemp, gl.btf(611183934), gl.btf(611184066), RegexOptions.IgnoreCase);
      nametemp = System.Text.RegularExpressions.Regex.Replace(nametemp, gl.btf(611184087), gl.btf(611184066), RegexOptions.IgnoreCase);
      // Grave, acute and curly single quotes are all folded into a plain apostrophe.
      nametemp = nametemp.Replace('`', '\'');
      nametemp = nametemp.Replace('´', '\'');
      nametemp = nametemp.Replace('‘', '\'');
      nametemp = nametemp.Replace('’', '\'');
      nametemp = nametemp.Replace(gl.btf(611184090), gl.btf(611184099));
      nametemp = nametemp.Replace(gl.btf(611184118), gl.btf(611184127));
      nametemp = nametemp.Replace(gl.btf(611166053), gl.btf(611184002));

      int comma_ix = nametemp.IndexOf(gl.btf(611157328));
      int sep_ix = nametemp.IndexOf(gl.btf(611156249));

      // The first comma_ix token becomes the part separator only if it sits after position 0 and
      // either comes before the first separator or no separator sits at a positive index: with
      // comma_ix 5 and sep_ix -1 it is replaced, but with comma_ix 7 and sep_ix 3 it is not.
      if (comma_ix > 0 && (comma_ix < sep_ix || sep_ix <= 0))
      {
        nametemp = nametemp.Substring(0, comma_ix) + gl.btf(611156249) + nametemp.Substring(comma_ix + 1);
      }
      nametemp = nametemp.Replace(gl.btf(611169890), gl.btf(611184009));
      nametemp = nametemp.Replace(gl.btf(611169817), gl.btf(611184357));

      // Empty entries are dropped, so runs of separators create no empty parts and do not shift
      // the index.
      string[] parts = nametemp.Split(gl.btf(611156249).ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

      while (i < parts.Length)
      {
        if (i == 0)
        {
          // Part 0 is always the local name, with each ¤ replaced by a space.
          namelocal = parts[i].Replace('¤', ' ').Trim();
          i++;
          continue;
        }
        string[] partVar = parts[i].Trim().Split(gl.btf(611157328).ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        // The leading token is kept only when the part has at least two tokens; a one-token part
        // gets an empty partVar0.
        string partVar0 = partVar.Length > 1 ? partVar[0] : string.Empty;

        // This marker fills only the first user slot and overwrites it if it recurs; as the second
        // part, it instead flags the whole normalized name.
        if (partVar0 == gl.btf(611184031))
        {
          if (i < 2)
          {
            nameflagged = gl.btf(611183691) + nametemp;
          }
          else
          {
            usr1 = partVar0;
            usr1_code = partVar[1].ToLowerInvariant().Trim();
            usr1_rank = PickUpNomenCode(partVar, 2);
          }
        }
        else if (partVar0 == gl.btf(611184032))
        {
          // As the second part this marker flags the name; later occurrences fill the first free
          // user slot, then the second, and once both are taken they overwrite hybrid, authur and
          // agentur.
          if (i < 2)
          {
            nameflagged = gl.btf(611183717) + nametemp;
          }
          else if (usr1.Length == 0)
          {
            usr1 = partVar0;
            usr1_code = partVar[1].ToLowerInvariant().Trim();
            usr1_rank = PickUpNomenCode(partVar, 2);
          }
          else if (usr2.Length == 0)
          {
            usr2 = partVar0;
            usr2_code = partVar[1].ToLowerInvariant().Trim();
            usr2_rank = PickUpNomenCode(partVar, 2);
          }
          else
          {
            hybrid = partVar0;
            authur = partVar[1].ToLowerInvariant().Trim();
            agentur = PickUpNomenCode(partVar, 2);
          }
        }
        else if (partVar0 == gl.btf(611184055))
        {
          if (i < 2)
          {
            nameflagged = gl.btf(611183729) + nametemp;
          }
          else if (usr1.Length == 0)
          {
            usr1 = partVar0;
            usr1_code = partVar[1].ToLowerInvariant().Trim();
            usr1_rank = PickUpNomenCode(partVar, 2);
          }
          else if (usr2.Length == 0)
          {
            usr2 = partVar0;
            usr2_code = partVar[1].ToLowerInvariant().Trim();
            usr2_rank = PickUpNomenCode(partVar, 2);
          }
          else
          {
            hybrid = partVar0;
            authur = partVar[1].ToLowerInvariant().Trim();
            agentur = PickUpNomenCode(partVar, 2);
          }
        }
        else if (partVar0 == gl.btf(611184060))
        {
          // This marker is never flagged by position, and it takes its code from the third token
          // on, skipping the second, before filling user slots in the same order.
          if (usr1.Length == 0)
          {
            usr1 = partVar0;
            usr1_code = PickUpNomenCode(partVar, 2);
          }
          else if (usr2.Length == 0)
          {
            usr2 = partVar0;
            usr2_code = PickUpNomenCode(partVar, 2);
          }
          else
          {
            hybrid = partVar0;
            authur = PickUpNomenCode(partVar, 2);
          }
        }
        else if (partVar0 == gl.btf(611183685))
        {
          // These formatted branches replace formatted outright, except the last one, which
          // appends to whatever an earlier part set.
          formatted = gl.btf(611158575) + PickUpNomenCode(partVar, 1) + gl.btf(611158575);
        }
        else if (partVar0 == gl.btf(611158575))
        {
          formatted = gl.btf(611158575) + PickUpNomenCode(partVar, 1);
        }
        else if (partVar0 == gl.btf(611160146))
        {
          formatted = gl.btf(611160146) + PickUpNomenCode(partVar, 1);
        }
        else if (partVar0 == gl.btf(611165780))
        {
          formatted = formatted + gl.btf(611166053) + PickUpNomenCode(partVar, 1);
          formatted = formatted.Trim();
        }
        else if (i == 1)
        {
          // An unmarked second part gives misc from its first token, lower-cased and with two
          // fixed remappings, and namerest from the remaining tokens; unmarked parts after the
          // second are ignored.
          misc = (partVar.Length > 0 ? partVar[0] : string.Empty).Replace('¤', ' ').ToLowerInvariant().Trim();
          if (misc == gl.btf(611183631))
            misc = gl.btf(611183636);

          if (misc == gl.btf(611169861))
            misc = gl.btf(611169874);

          namerest = PickUpNomenCode(partVar, 1);
        }

        i++;
      }

      // The sixteen values are joined in the same order as the labels from Headers, so a change to
      // one needs the same change to the other.
      return namelocal + sep + misc + sep + namerest + sep + usr1 + sep + usr1_code + sep + usr1_rank + sep + usr2 + sep + usr2_code + sep + usr2_rank + sep + hybrid + sep + authur + sep + agentur + sep + formatted + sep + synonymy_primary + sep + synonymy_other + sep + nameflagged;
    }



    /// <summary>
    /// Returns labels only, with no trailing separator, in the same shape as a Parse result.
    /// </summary>
    public static string Headers(string sep)
    {
      return gl.btf(611183642) + sep +
             gl.btf(611183662) + sep +
             gl.btf(611183664) + sep +
             gl.btf(611183820) + sep +
             gl.btf(611183837) + sep +
             gl.btf(611183850) + sep +
             gl.btf(611183865) + sep +
             gl.btf(611183766) + sep +
             gl.btf(611183783) + sep +
             gl.btf(611183794) + sep +
             gl.btf(611181379) + sep +
             gl.btf(611181392) + sep +
             gl.btf(611181423) + sep +
             gl.btf(611181438) + sep +
             gl.btf(611181322) + sep +
             gl.btf(611181338);
    }

    /// <summary>
    /// Joins msg from index i to the end, adding the split token after each element, then trims
    /// whitespace; an index at or past the end, such as i 2 on a two-token part, gives an empty
    /// string.
    /// </summary>
    private static string PickUpNomenCode(string[] msg, int i)
    {
      string nomen_code_ = string.Empty;
      while (i < msg.Length)
      {
        nomen_code_ += msg[i] + gl.btf(611157328);
        i++;
      }
      return nomen_code_.Trim();
    }
  }
}
