/*
 * Renames the column headers of an import file using a map file of old|new pairs. ChangeHeaders
 * resolves the map file's path, turns each valid line into a HeaderMapping, then replaces each
 * header that exactly matches a mapping's source name with its target name.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Pellavo.Data.Import.Core
{
	/// <summary>
    /// to chage header of import file.
    /// </summary>
    public class ColumnHeader
    {
        /// <summary>
        /// The class exposes only a static method; the private constructor stops instances being
        /// created.
        /// </summary>
        private ColumnHeader()
        {
        }

        public static string[] ChangeHeaders(string headerMapFile, string impFile, string[] headers)
        {
            // No copy is made: the caller's array is renamed in place and that same array is
            // returned.
            string[] returnHeaders = headers;
            List<HeaderMapping> changes = new List<HeaderMapping>();
            // A bare name such as "map.txt" is resolved in the import file's directory.
            if(Path.GetDirectoryName(headerMapFile) == string.Empty)
                headerMapFile = Path.Combine(Path.GetDirectoryName(impFile), headerMapFile);

            foreach(string line in File.ReadAllLines(headerMapFile))
            {
                // "Old | New" gives two parts, each trimmed below; a line with any other count of
                // non-empty parts, such as "A|B|C" or a blank line, is skipped.
                string[] chg = line.Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries);
                if(chg.Length == 2)
                {
                    changes.Add(new HeaderMapping(chg[0].Trim(), chg[1].Trim()));
                }
            }

            for(int i = 0;i < returnHeaders.Length;i++)
            {
                // Matching is exact and case-sensitive against the untrimmed header; if a name is
                // mapped twice, the first mapping in the file wins.
                HeaderMapping chg = changes.Find(delegate(HeaderMapping ch) {return ch.GetSourceHeader() == returnHeaders[i];});
                if(chg != null)
                    returnHeaders[i] = chg.GetTargetHeader();
            }

            return returnHeaders;
        }

        internal sealed class HeaderMapping
        {
            private string _oldColName;
            private string _newColName;

            internal HeaderMapping(string oldColName, string newColName)
            {
                this.SetSourceHeader(oldColName);
                this.SetTargetHeader(newColName);
            }

            internal string GetSourceHeader()
            {
                return _oldColName;
            }

            internal void SetSourceHeader(string value)
            {
                _oldColName = value;
            }

            internal string GetTargetHeader()
            {
                return _newColName;
            }

            internal void SetTargetHeader(string value)
            {
                _newColName = value;
            }
        }
    }
}
