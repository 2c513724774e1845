/*
 * Prepares an order-label report. The constructor builds the SQL text from six fixed fragments,
 * four mapped source table names and the current user's collection ID, then subscribes a handler
 * to the base class's MergeStart event. That handler rewrites every row of the first result table.
 * It picks single-language values, blanks a genus equal to its author and fills default texts. It
 * also joins team, institute, project and URL values into one long field. The unit column's
 * converted value is copied into the lines column, and the unit column is then dropped.
 */
using System;
using System.Data;
using System.Collections.Generic;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Report.Core
{
    public class LblOrder003 : DbReportBase
    {
        public LblOrder003(DbSettings dbSettings, ILookupDataSet lookupDataSet) : base(dbSettings, lookupDataSet)
        {
            // Each name passes through dbSettings.TableMapping, so the query reads whichever
            // tables the settings map these keys to; the results are spliced in the fixed order
            // order, accession, taxon, team.
            string srcOrder = SqlBuilder.GetSourceTable(TX.T("Schema.tOrder"), dbSettings.TableMapping);
            string srcAccession = SqlBuilder.GetSourceTable(TX.T("Schema.tAccession"), dbSettings.TableMapping);
            string srcTaxon = SqlBuilder.GetSourceTable(TX.T("Schema.tTaxon"), dbSettings.TableMapping);
            string srcTeam = SqlBuilder.GetSourceTable(TX.T("Schema.tTeam"), dbSettings.TableMapping);

            // The explicit cast throws InvalidCastException if the lookup returns another data set
            // type; dsUC supplies both the collection ID spliced into the query and the name
            // stored in ReportCollection.
            UserCredDataSet dsUC = (UserCredDataSet)LookupDataSet.GetDataSet(TX.T("UserTag.LabelOrderList003"));

            SqlQuery =
                TX.T("Report.viw_LabelOrderList003.Query.FirstPart") + srcOrder +
                TX.T("Report.viw_LabelOrderList003.Query.SecondPart") + srcAccession +
                TX.T("Report.viw_LabelOrderList003.Query.ThirdPart") + srcTaxon +
                TX.T("Report.viw_LabelOrderList003.Query.FourthPart") + srcTeam +
                TX.T("Report.viw_LabelOrderList003.Query.FifthPart") + UserCredDataSetRules.CollID(dsUC).ToString() +
                TX.T("Report.viw_LabelOrderList003.Query.SixthPart");

            FieldHeader = true;
            ReportCollection = UserCredDataSetRules.CollName(dsUC);

            // Nothing is rewritten at construction; the row processing waits until the base class
            // raises MergeStart.
            this.MergeStart += LblOrder003_MergeStart;
        }

        private void LblOrder003_MergeStart(object sender, EventArgs e)
        {
            if (this.DataSet == null)
                return;

            string cultKey = TX.T("Label.locale");

            DataTable tbl = this.DataSet.Tables[0];
            string teamLinks, pro, hom, linktokyo, linktokyocd, url2;

            // Columns are resolved once by name before the loop, so every key here must name a
            // column of the query result.
            DataColumn colTaxonomyGenus = tbl.Columns[TX.T("Label.tConvTaxonomyGenus")];
            DataColumn colTaxonomyGenusAuthor = tbl.Columns[TX.T("Label.AlternativeGenusAuthor")];
            DataColumn colTaxonomySpecies = tbl.Columns[TX.T("Label.tTaxonomySpecies")];
            DataColumn colCol1SpareNumbers = tbl.Columns[TX.T("Label.tCol1SpareNumbersOnLabel")];
            DataColumn colCol2SampStat = tbl.Columns[TX.T("Label.tCol2SampStatOnLabel")];
            DataColumn colLines = tbl.Columns[TX.T("Label.tLinesOnLabel")];
            DataColumn colInstCode = tbl.Columns[TX.T("Label.tInstCodeOnLabel")];
            DataColumn colInstCode1 = tbl.Columns[TX.T("Label.tInstCodeOnLabel1")];
            DataColumn colInstCode2 = tbl.Columns[TX.T("Label.tInstCodeOnLabel2")];
            DataColumn colOtherHolderName = tbl.Columns[TX.T("Label.tOtherHolderNameOnLabel")];
            DataColumn colCollCode = tbl.Columns[TX.T("Label.tCollCodeOnLabel")];
            DataColumn colTeamID = tbl.Columns[TX.T("Label.tTeamIDOnLabel")];
            DataColumn colTeamName1 = tbl.Columns[TX.T("Label.tTeamName1")];
            DataColumn colTeamName2 = tbl.Columns[TX.T("Label.tTeamName2")];
            DataColumn colEMail = tbl.Columns[TX.T("Label.tEMail")];
            DataColumn colInstCodeTeamId = tbl.Columns[TX.T("Label.tInstCodeTeamID")];
            DataColumn colURL = tbl.Columns[TX.T("Label.tURL")];
            DataColumn colAccSizeUnit = tbl.Columns[TX.T("Label.tAccSizeUnitOnLabel")];

            foreach (DataRow row in tbl.Rows)
            {
                // BeginEdit defers change events and constraint checks until EndEdit, so all the
                // writes below count as one edit of the row.
                row.BeginEdit();
                // Runs first so every later read sees the single-language text for the
                // Label.locale language rather than a packed multi-language value; it does nothing
                // when multi-language is off.
                ReportUtility.UseDefaultLanguageValues(row, cultKey);

                // Omita l'indicazione del genere se uguale a quella presente dell'autore
                string genus = Field.ToString(row[colTaxonomyGenus]);
                string tAuthor = Field.ToString(row[colTaxonomyGenusAuthor]);
                // string.Equals compares ordinally and is case-sensitive, so a genus differing
                // from the author only in case is kept.
                if (genus.Equals(tAuthor))
                {
                    row[colTaxonomyGenus] = string.Empty;
                }

                // Fix data
                row[colLines] = Misc.ToISODate(Field.ToString(row[colAccSizeUnit]));

                // Fix nome taxon (alcuni dati non completi)
                string taxonName = Field.ToString(row[colTaxonomySpecies]);
                // Both placeholder texts are removed wherever they appear in the species value,
                // not only when they make up the whole value.
                row[colTaxonomySpecies] = taxonName.Replace(TX.T("Label.TaxonName.GenusNotDefined"), string.Empty).Replace(TX.T("Label.DataNA"), string.Empty);

                #region Costruisci il testo dei links

                // Each non-empty part is appended followed by the ValueSep text, in the order team
                // name 1, team name 2, e-mail, institute/collection code, project link, home page,
                // institute team ID.
                teamLinks = string.Empty;

                pro = Field.ToString(row[colTeamName1]);
                if (pro.Length > 0)
                {
                    teamLinks = pro + TX.T("Label.ValueSep");
                }

                // Valore convertito in data ISO
                hom = Field.ToString(row[colTeamName2]);
                // The converted date is also written back, so the team name 2 column itself ends
                // up in ISO form.
                if (hom.Length > 0)
                {
                    hom = Misc.ToISODate(hom);
                    row[colTeamName2] = hom;
                    teamLinks = teamLinks + hom + TX.T("Label.ValueSep");
                }

                url2 = Field.ToString(row[colEMail]);
                if (url2.Length > 0)
                {
                    teamLinks = teamLinks + url2 + TX.T("Label.ValueSep");
                }


                // pro still holds team name 1 here, so the institute and collection code link is
                // added only for rows without one; pro is reassigned just after.
                if (pro.Length == 0)
                {
                    // Codice istituto e codice collezione
                    linktokyo = Field.ToString(row[colInstCode]);
                    linktokyocd = Field.ToString(row[colCollCode]);
                    if (linktokyo.Length > 0 || linktokyocd.Length > 0)
                    {
                        url2 = string.Empty;
                        if (linktokyo.Length > 0)
                        {
                            url2 = url2 + linktokyo + TX.T("Label.Slash");
                        }
                        if (linktokyocd.Length > 0)
                        {
                            url2 = url2 + linktokyocd + TX.T("Label.Slash");
                        }
                        url2 = url2.Substring(0, url2.Length - 2);
                        if (!url2.EndsWith(TX.T("Label.Dot")))
                        {
                            url2 += TX.T("Label.Dot");
                        }
                        teamLinks = teamLinks + TX.T("Label.LinkCode.b") + url2 + TX.T("Label.LinkCode.e");
                    }
                }

                // Links ai progetti
                pro = Field.ToString(row[colTeamID]);
                if (pro.Length > 0)
                {
                    teamLinks = teamLinks + TX.T("Label.ProjectLink") + pro + TX.T("Label.ValueSep");
                }

                // Links esterni aggiuntivi
                pro = Field.ToString(row[colURL]);
                if (pro.Length > 0)
                {
                    teamLinks = teamLinks + TX.T("Label.HomePage") + pro + TX.T("Label.ValueSep");
                }

                // After this last part the text is stored with TrimEnd, which strips trailing
                // white space only, so the final ValueSep stays unless it ends in white space.
                pro = Field.ToString(row[colInstCodeTeamId]);
                if (pro.Length > 0)
                {
                    teamLinks = teamLinks + pro + TX.T("Label.ValueSep");
                }

                // Scrive i links nel campo lungo
                row[colOtherHolderName] = teamLinks.TrimEnd();
                #endregion

                pro = Field.ToString(row[colCol1SpareNumbers]);
                if (pro.Length == 0)
                {
                    row[colCol1SpareNumbers] = TX.T("Label.SpareNumbers");
                }

                pro = Field.ToString(row[colInstCode1]);
                if (pro.Length == 0)
                {
                    row[colInstCode1] = TX.T("Label.InstCode");
                }

                pro = Field.ToString(row[colCol2SampStat]);
                // Any sample status other than the COL_RECEIP text, including an empty one, sets
                // institute code 2 to the ShowBox text; a matching row keeps its queried value.
                if (pro != TX.T("Label.SampStat.COL_RECEIP"))
                {
                    row[colInstCode2] = TX.T("Label.ShowBox");
                }

                row.EndEdit();
            }

            // Dropped only after the loop, once every row has copied its ISO-converted unit value
            // into the lines column.
            tbl.Columns.Remove(colAccSizeUnit);
        }
    }
}
