using System.Collections.Generic;

namespace Pellavo.Report.Core
{
    /// <summary>
    /// Fixed texts of the label and order reports, looked up by key: separators and label texts
    /// ("Label.*"), the column names of the label data ("Label.t*"), the source tables
    /// ("Schema.*"), the lookup data the label reports read ("UserTag.*") and the parts of the
    /// label order list query ("Report.*"). An unknown key gives the key itself.
    /// </summary>
    public static class TX
    {
        private static readonly Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { "Label.ValueSep", "; " },
            { "Label.LangSep", "." },
            { "Label.Dot", "." },
            { "Label.Slash", "/ " },
            { "Label.LinkCode.b", "[" },
            { "Label.LinkCode.e", "]" },
            { "Label.ProjectLink", "Project: " },
            { "Label.HomePage", "Homepage: " },
            { "Label.DataNA", "n/a" },
            { "Label.TaxonName.GenusNotDefined", "gen. indet." },
            { "Label.SpareNumbers", "-" },
            { "Label.InstCode", "-" },
            { "Label.ShowBox", "X" },
            { "Label.SampStat.COL_RECEIP", "COL_RECEIP" },
            { "Label.locale", "en" },

            { "Label.tID", "ID" },
            { "Label.tConvTaxonomyGenus", "ConvTaxonomyGenus" },
            { "Label.AlternativeGenusAuthor", "AlternativeGenusAuthor" },
            { "Label.tTaxonomySpecies", "TaxonomySpecies" },
            { "Label.tCol1SpareNumbersOnLabel", "Col1SpareNumbersOnLabel" },
            { "Label.tCol2SampStatOnLabel", "Col2SampStatOnLabel" },
            { "Label.tLinesOnLabel", "LinesOnLabel" },
            { "Label.tInstCodeOnLabel", "InstCodeOnLabel" },
            { "Label.tInstCodeOnLabel1", "InstCodeOnLabel1" },
            { "Label.tInstCodeOnLabel2", "InstCodeOnLabel2" },
            { "Label.tOtherHolderNameOnLabel", "OtherHolderNameOnLabel" },
            { "Label.tCollCodeOnLabel", "CollCodeOnLabel" },
            { "Label.tTeamIDOnLabel", "TeamIDOnLabel" },
            { "Label.tTeamName1", "TeamName1" },
            { "Label.tTeamName2", "TeamName2" },
            { "Label.tEMail", "EMail" },
            { "Label.tInstCodeTeamID", "InstCodeTeamID" },
            { "Label.tURL", "URL" },
            { "Label.tAccSizeUnitOnLabel", "AccSizeUnitOnLabel" },

            { "Schema.tOrder", "OrderSlip" },
            { "Schema.tAccession", "CollObject" },
            { "Schema.tTaxon", "TaxonName" },
            { "Schema.tTeam", "Team" },
            { "UserTag.LabelOrderList003", "UserCredDataSet" },

            // The label order list: the accessions of the collection with the orders of their
            // contact, their taxon name and their collecting team.
            { "Report.viw_LabelOrderList003.Query.FirstPart",
                "SELECT O.OrderNoFull AS OrderNo, A.AccNoFull AS AccNoFull, " +
                "T.ValTaxonName AS ConvTaxonomyGenus, T.ValSpeciesAuthor AS AlternativeGenusAuthor, " +
                "T.ValTaxonNameFull AS TaxonomySpecies, A.PopNo AS Col1SpareNumbersOnLabel, " +
                "A.Purpose AS Col2SampStatOnLabel, '' AS LinesOnLabel, A.OriginRef AS InstCodeOnLabel, " +
                "'' AS InstCodeOnLabel1, '' AS InstCodeOnLabel2, '' AS OtherHolderNameOnLabel, " +
                "A.AccNoCons AS CollCodeOnLabel, M.Abbrev AS TeamIDOnLabel, M.Name AS TeamName1, " +
                "A.CollDate AS TeamName2, '' AS EMail, M.IndNames AS InstCodeTeamID, '' AS URL, " +
                "A.ReceivedDate AS AccSizeUnitOnLabel FROM " },
            { "Report.viw_LabelOrderList003.Query.SecondPart", " O INNER JOIN " },
            { "Report.viw_LabelOrderList003.Query.ThirdPart", " A ON A.ContactID = O.ContactID INNER JOIN " },
            { "Report.viw_LabelOrderList003.Query.FourthPart", " T ON T.ValTaxonID = A.TaxonID LEFT OUTER JOIN " },
            { "Report.viw_LabelOrderList003.Query.FifthPart", " M ON M.TeamID = A.CollTeamID WHERE A.CollID = " },
            { "Report.viw_LabelOrderList003.Query.SixthPart", " ORDER BY O.OrderNoFull, A.AccNoFull" },
        };

        public static string T(string key)
        {
            string text;
            return texts.TryGetValue(key, out text) ? text : key;
        }
    }
}
