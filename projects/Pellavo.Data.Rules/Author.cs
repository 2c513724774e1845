/*
 * Normalizes and checks the author text of a name. Validate first rewrites the text with a fixed
 * chain of substring replacements and splits it into tokens. It then looks each token up in the
 * author table and swaps in the stored abbreviation, or wraps unmatched tokens in the two markers
 * that RemoveMarks later strips. Finally it applies a second fixed replacement chain. IsValid
 * judges an epithet together with its authors, and ToProperCase supplies the case adjustment that
 * Validate may apply to unmatched tokens.
 */
namespace Pellavo.Data.Rules
{
    using System;
    using System.Globalization;
    using System.Text;
    using Caltevan.Data.Access;
    using Caltevan.Data.Rules;
    using Pellavo.Data.Common;

    /// <summary>
    /// Reglas para colaboradores / autores.
    /// </summary>
    public static partial class Author
    {
        /// <summary>
        /// Valida los autores de la expresión.
        /// </summary>
        /// <param name="dbSettings">Los dbSettings a utilizar.</param>
        /// <param name="expression">La expresión a evaluar.</param>
        /// <returns>Datos correctos.</returns>
        public static string Validate(DbSettings dbSettings, object expression)
        {
            // Passes adjustCase as false, so authors not found in the database keep the case they
            // were typed in.
            return Validate(dbSettings, expression, false);
        }

        /// <summary>
        /// Valida los autores de la expresión.
        /// </summary>
        /// <param name="dbSettings">Los dbSettings a utilizar.</param>
        /// <param name="expression">La expresión a evaluar.</param>
        /// <param name="adjustCase">Si está en true aplica mayúsculas / minúsculas correctas a autores no encontrados en el sistema.</param>
        /// <returns>Datos correctos.</returns>
        public static string Validate(DbSettings dbSettings, object expression, bool adjustCase)
        {
            // Text that is empty after trimming is returned at once, with no database query.
            string rslt = Field.ToString(expression).Trim();
            if (rslt.Length == 0)
            {
                return rslt;
            }

            StringBuilder sb = new StringBuilder();
            // The text is padded on both sides with Authorship_1Sep before any replacement, so
            // patterns that include this separator also match at the start and end; the padding is
            // removed again near the end.
            sb.Append(Authorship_1Sep + rslt + Authorship_1Sep);
            // These replacements run in the order written, and each one acts on the output of the
            // ones before it; reordering them can change which patterns still match.
            sb.Replace(Authorship_ParRightAut, Authorship_RightPar);
            sb.Replace(Authorship_97, Authorship_LeftBracket);
            sb.Replace(Authorship_65, Authorship_63);
            sb.Replace(Authorship_91, Authorship_RightPar);
            sb.Replace(Authorship_92, Authorship_LeftBracket);
            sb.Replace(Authorship_WithAut, Authorship_98);
            sb.Replace(Authorship_61, Authorship_26);
            sb.Replace(Authorship_ParRight, Authorship_ParLeft);
            sb.Replace(Authorship_BracketRight, Authorship_BracketLeft);
            sb.Replace(Authorship_43, Authorship_LeftParWith);
            sb.Replace(Authorship_60, Authorship_46);
            sb.Replace(Authorship_RightParITC, Authorship_64);
            sb.Replace(Authorship_RightBracketITC, Authorship_99);
            sb.Replace(Authorship_100, Authorship_66);
            sb.Replace(Authorship_LeftParITC, Authorship_Empty);
            sb.Replace(Authorship_WhiteSpace, Authorship_66);
            sb.Replace(Authorship_59, Authorship_Empty);
            sb.Replace(Authorship_67, string.Empty);
            sb.Replace(Authorship_62, string.Empty);
            sb.Replace(Authorship_24, Authorship_68);
            sb.Replace(Authorship_RightQuotesAut, Authorship_101);
            sb.Replace(Authorship_10, Authorship_69);
            sb.Replace(Authorship_10_IF, Authorship_1Sep);
            sb.Replace(Authorship_23, Authorship_1Sep);
            sb.Replace(Authorship_49_EJ, Authorship_InDot).Replace(Authorship_102, Authorship_InDot);
            sb.Replace(Authorship_ApudMark, Authorship_103).Replace(Authorship_104, Authorship_103);
            sb.Replace(Authorship_In, Authorship_105).Replace(Authorship_106, Authorship_105);
            sb.Replace(Authorship_7, Authorship_19).Replace(Authorship_107, Authorship_19);
            sb.Replace(Authorship_79, Authorship_108).Replace(Authorship_109, Authorship_108);
            sb.Replace(Authorship_110, Authorship_108).Replace(Authorship_111, Authorship_108);
            sb.Replace(Authorship_112, Authorship_6).Replace(Authorship_113, Authorship_6);
            sb.Replace(Authorship_80, Authorship_6).Replace(Authorship_114, Authorship_6);
            sb.Replace(Authorship_86, Authorship_87).Replace(Authorship_115, Authorship_87);
            sb.Replace(Authorship_75, Authorship_72).Replace(Authorship_116, Authorship_72);
            sb.Replace(Authorship_117, Authorship_87).Replace(Authorship_118, Authorship_87);
            sb.Replace(Authorship_70, Authorship_72).Replace(Authorship_119, Authorship_72);

            // Splits on every character of WhiteSpace; consecutive separators yield empty strings,
            // which the loop skips.
            string[] parts = sb.ToString().Split(WhiteSpace.ToCharArray());
            Author01View author = new Author01View();

            foreach (string authorAbbrev in parts)
            {
                if (authorAbbrev.Length == 0)
                {
                    continue;
                }

                // Tokens that contain only the padding separator are dropped here.
                string authorWithoutExtra = authorAbbrev.Replace(Authorship_1Sep, string.Empty);
                if (authorWithoutExtra.Length == 0)
                {
                    continue;
                }

                int num;
                // Under zoological nomenclature a purely numeric token such as "1758" is left as
                // it is and never looked up.
                if (SysConfig.Value.NomenclType == NomenclType.Zoological && int.TryParse(authorWithoutExtra, out num))
                {
                    continue;
                }

                // Eliminar el cartucho de datos, la búsqueda debe ser directa tipo =
                author.Clear();

                // Buscar autor en la base de datos
                Author01ViewRow authorRow = author.NewRow();
                authorRow.ValAuthorAbbr = authorWithoutExtra;
                // The search is also limited to rows whose ValAuthorIdSub is 1.
                authorRow.ValAuthorIdSub = 1;
                // SeekDataDirect fills the cleared table, so a Count above zero means this
                // abbreviation matched.
                DataSetRules.SeekDataDirect(dbSettings, author, authorRow, null);
                if (author.Count > 0)
                {
                    authorRow = author[0];
                }
                else
                {
                    // Second attempt after replacing Authorship_LeftQuotesAut with Authorship_s_6;
                    // the final output makes the same replacement throughout.
                    authorRow.ValAuthorAbbr = authorWithoutExtra.Replace(Authorship_LeftQuotesAut, Authorship_s_6);
                    DataSetRules.SeekDataDirect(dbSettings, author, authorRow, null);
                    if (author.Count > 0)
                    {
                        authorRow = author[0];
                    }
                }

                // After a successful lookup the row is the first match; otherwise it is still the
                // search row built above, and its ID decides the branch.
                if (Field.HasValue(authorRow.ValAuthorID))
                {
                    // StringBuilder.Replace changes every occurrence of the token text in the
                    // whole builder, not only this token, so a repeated author is rewritten on its
                    // first visit.
                    sb.Replace(authorAbbrev, Field.ToString(authorRow.ValAuthorAbbr));
                }
                else
                {
                    if (adjustCase)
                    {
                        // Only the part without padding is re-cased, so any separator inside the
                        // token survives between the markers.
                        sb.Replace(authorAbbrev, Authorship_67 + authorAbbrev.Replace(authorWithoutExtra, ToProperCase(authorWithoutExtra)) + Authorship_62);
                    }
                    else
                    {
                        // The markers wrap the whole token, padding included. They are the same
                        // two strings that were removed from the input before splitting, so
                        // earlier marks are never doubled.
                        sb.Replace(authorAbbrev, Authorship_67 + authorAbbrev + Authorship_62);
                    }
                }
            }

            // These replacements tidy the text around the markers. The last two depend on their
            // order: the output of the first becomes the input of the second.
            sb.Replace(Authorship_ParRightAut + Authorship_67, Authorship_67);
            sb.Replace(Authorship_29 + Authorship_68, Authorship_62);
            sb.Replace(Authorship_56 + Authorship_67, Authorship_67);
            sb.Replace(Authorship_90 + Authorship_68, Authorship_62);
            sb.Replace(Authorship_64 + Authorship_65, Authorship_94);
            sb.Replace(Authorship_65 + Authorship_66, Authorship_10);
            sb.Replace(Authorship_10, Authorship_95);

            // Le damos formato final y correcciones
            sb.Replace(Authorship_42, Authorship_24);
            sb.Replace(Authorship_24, Authorship_96);
            // Removes the padding and every other separator added before splitting.
            sb.Replace(Authorship_1Sep, string.Empty);
            sb.Replace(Authorship_38, Authorship_93);
            sb.Replace(Authorship_LeftQuotesAut, Authorship_s_6);
            sb.Replace(Authorship_82, Authorship_ParRightAut);
            sb.Replace(Authorship_83, Authorship_WithAut);
            sb.Replace(Authorship_88, Authorship_ParRight);
            sb.Replace(Authorship_77, Authorship_73);
            sb.Replace(Authorship_55, Authorship_43);
            sb.Replace(Authorship_53, Authorship_RightParITC);
            sb.Replace(Authorship_31, Authorship_100);
            sb.Replace(Authorship_34, Authorship_ApudMark);
            sb.Replace(Authorship_52, Authorship_In);
            sb.Replace(Authorship_81, Authorship_11);
            sb.Replace(Authorship_74, Authorship_86);

            // Trims whatever spacing the replacements left at either end.
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Verifica si un epíteto / autor debe de considerarse válido.
        /// </summary>
        /// <param name="epithetabove">El epíteto superior a este.</param>
        /// <param name="epithet">El epíteto a verificar.</param>
        /// <param name="authors">Los autores actuales.</param>
        /// <returns>Si debe de considerarse válido.</returns>
        public static bool IsValid(string epithetabove, string epithet, string authors)
        {
            // Any '<' in the authors makes the pair invalid, whatever the epithet is.
            bool rslt = authors.IndexOf('<') == -1;
            // Empty authors are accepted only for an empty epithet, an epithet both starting and
            // ending with Quote, or one equal to the epithet above, for example "alba" under
            // "alba".
            if (rslt && authors.Length == 0)
            {
                rslt = (epithet.Length == 0) ||
                       (epithet.StartsWith(Quote) && epithet.EndsWith(Quote)) ||
                       (epithet == epithetabove);
            }

            return rslt;
        }

        /// <summary>
        /// Remueve marcas de autores reemplazando el texto base.
        /// </summary>
        /// <param name="author">Autor a remover marcas.</param>
        /// <returns>El autor sin marcas.</returns>
        public static string RemoveMarks(string author)
        {
            // Strips the two markers that Validate puts around authors missing from the database.
            return author
                .Replace(Authorship_67, string.Empty)
                .Replace(Authorship_62, string.Empty);
        }

        /// <summary>
        /// Gives an unmatched author its case. Two special values are checked first: one is
        /// returned uppercased and the other unchanged, both compared ignoring case.
        /// </summary>
        private static string ToProperCase(string author)
        {
            if (author.Length == 0)
            {
                return author;
            }

            if (author.Equals(Authorship_76, StringComparison.OrdinalIgnoreCase))
            {
                return author.ToUpper();
            }

            if (author.Equals(Authorship_84, StringComparison.OrdinalIgnoreCase))
            {
                return author;
            }

            // Lowercases first so title casing works on all-caps input: "SMITH" becomes "smith"
            // and then "Smith".
            string rslt = CultureInfo.InvariantCulture.TextInfo.ToTitleCase(author.ToLowerInvariant());

            // The check looks only at the ending, but Replace changes every occurrence of
            // Authorship_1 in the string.
            if (rslt.EndsWith(Authorship_1))
            {
                rslt = rslt.Replace(Authorship_1, Authorship_32);
            }

            // The text is rebuilt as Authorship_5, then the character at index 3 uppercased, then
            // everything from index 4. The length test requires at least five characters.
            if (rslt.StartsWith(Authorship_5) && (rslt.Length > 4))
            {
                rslt = Authorship_5 + rslt.Substring(3, 1).ToUpper() + rslt.Substring(4);
            }

            // For text starting with Authorship_i, three substitutions run in order, so text
            // produced by the first can be changed again by the second.
            if (rslt.StartsWith(Authorship_i))
            {
                rslt = rslt
                    .Replace(Authhorship_con1, Authhorship_cum)
                    .Replace(Authhorship_cum1, Authorship_120)
                    .Replace(Authorship_Kind, Authhorhip_Kind);
            }

            return rslt;
        }
    }
}
