/*
 * Renames column headers from a map file of "old|new" lines. ChangeHeaders finds the map file,
 * reads its pairs into HeaderInfo items, then swaps each header that exactly matches an old name,
 * changing the caller's array in place and returning it.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Pellavo.Data.Import.Core {
    public class ColumnHeader {
        /// <summary>
        /// 단순 정적 클래스 인스틴스 생성 방지
        /// </summary>
        private ColumnHeader() {
        }

        public static string[] ChangeHeaders(string headerMapFile, string impFile, string[] headers) {
            List<HeaderInfo> info = new List<HeaderInfo>();

            // A bare name such as "map.txt" has an empty directory part, so it is looked up beside
            // the import file.
            if (Path.GetDirectoryName(headerMapFile) == string.Empty) {
                headerMapFile = Path.Combine(Path.GetDirectoryName(impFile), headerMapFile);
            }

            string[] lines = File.ReadAllLines(headerMapFile);
            foreach (string line in lines) {
                string[] nameValue = line.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                // Lines that do not split into exactly two non-empty parts are skipped, so "a|b|c"
                // is ignored but "a||b" still maps a to b.
                if (nameValue.Length == 2) {
                    info.Add(new HeaderInfo(nameValue[0].Trim(), nameValue[1].Trim()));
                }
            }

            for (int i = 0; i < headers.Length; i++) {
                // Find returns the first match, so for duplicate old names the earliest line wins;
                // the match is case-sensitive and headers are not trimmed.
                HeaderInfo headerInfo = info.Find(delegate(HeaderInfo item) {
                    return item.OldHeader == headers[i];
                });

                if (headerInfo != null) {
                    headers[i] = headerInfo.NewHeader;
                }
            }

            return headers;
        }

        /// <summary>
        /// Holds one old-to-new header pair from the map file.
        /// </summary>
        internal class HeaderInfo {
            internal HeaderInfo(string oldHeader, string newHeader) {
                OldHeader = oldHeader;
                NewHeader = newHeader;
            }

            internal string OldHeader {
                get;
                set;
            }

            internal string NewHeader {
                get;
                set;
            }
        }
    }
}
