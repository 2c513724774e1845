/*
 * Builds search strings from taxon or group name parts and resolves them against a remote name
 * resolver that answers in JSON, turning each kept match into a NameResult. Both Lookup methods
 * fill the shared query template and pass it to GetNames. GetNames fetches and deserializes the
 * response, drops fuzzy matches and matches outside a cardinality range, and adjusts ids through
 * CorrectRecordIds. When a match points to a different current record, GetNames makes a second
 * request for that current name and adds the accepted entry ahead of the match. ParseTaxonName
 * then splits each canonical name into its parts and picks out the family.
 */
using System;
using System.Collections.Generic;
using Pellavo.Data.Rules;

namespace Pellavo.External
{
    public class GlobalNames : INameLookup
    {
        /// <summary>
        /// Query template with four placeholders: the escaped name, the data source ids, and the
        /// resolve-once and best-match-only flags; both Lookup methods pass "true" for both flags.
        /// </summary>
        private string url = "http://resolver.globalnames.org/name_resolvers.json?names={0}&data_source_ids={1}&resolve_once={2}&best_match_only={3}";
        public GlobalNames()
        {
        }

        /// <summary>
        /// Joins the non-empty parts with single spaces in the order genus, species, species
        /// author, infra type, infra name, infra author, and returns null unless genus and species
        /// both have values. For example "Zea", "mays", "L.", "subsp.", "mays", "Iltis" gives "Zea
        /// mays L. subsp. mays", because the infra author is dropped when the infra name equals the
        /// species.
        /// </summary>
        public string CreateTaxonMatchName(string genus, string species, string speciesAuthor, string infraType, string infraName, string infraAuthor)
        {
            string name;

            if (!Caltevan.Data.Rules.Field.HasValue(genus) || !Caltevan.Data.Rules.Field.HasValue(species))
            {
                return null;
            }

            // The comparison uses the raw values, before Hybrid.BaseName is applied below, so a
            // species and infra name that only become equal after that reduction keep the infra
            // author.
            if (Caltevan.Data.Rules.Field.ToString(species) == Caltevan.Data.Rules.Field.ToString(infraName))
            {
                infraAuthor = null;
            }

            // The three name parts are reduced with Hybrid.BaseName and normalized through
            // Field.ToString; the authors and infra type are appended as given.
            genus = Caltevan.Data.Rules.Field.ToString(Pellavo.Data.Rules.Hybrid.BaseName(genus));
            species = Caltevan.Data.Rules.Field.ToString(Pellavo.Data.Rules.Hybrid.BaseName(species));
            infraName = Caltevan.Data.Rules.Field.ToString(Pellavo.Data.Rules.Hybrid.BaseName(infraName));

            name = genus;

            if (Caltevan.Data.Rules.Field.HasValue(species))
            {
                name += " " + species;
            }

            if (Caltevan.Data.Rules.Field.HasValue(speciesAuthor))
            {
                name += " " + speciesAuthor;
            }

            if (Caltevan.Data.Rules.Field.HasValue(infraType))
            {
                name += " " + infraType;
            }

            if (Caltevan.Data.Rules.Field.HasValue(infraName))
            {
                name += " " + infraName;
            }

            if (Caltevan.Data.Rules.Field.HasValue(infraAuthor))
            {
                name += " " + infraAuthor;
            }

            return name;
        }

        /// <summary>
        /// Returns null when there is no group name; otherwise the group name, followed by a space
        /// and the author when one is given.
        /// </summary>
        public string CreateGroupMatchName(string groupName, string groupAuthor)
        {
            string name;

            if (!Caltevan.Data.Rules.Field.HasValue(groupName))
            {
                return null;
            }

            name = groupName;

            if (Caltevan.Data.Rules.Field.HasValue(groupAuthor))
            {
                name += " " + groupAuthor;
            }

            return name;
        }

        /// <summary>
        /// A null name returns null without a request; GetNames then keeps only results whose
        /// matchedCardinality is exactly 1.
        /// </summary>
        public List<NameResult> Lookup(Pellavo.Data.Common.CodeDataSet dsCode, string groupName, string groupRank, string dataSources)
        {
            if (groupName == null)
            {
                return null;
            }

            // The name is URL escaped before it is inserted into the query string. Both flags are set
            // to resolve once and return the best match only.
            string query = string.Format(url, Uri.EscapeDataString(groupName), dataSources, "true", "true");

            return GetNames(dsCode, query, 1, 1, groupRank, dataSources);
        }

        /// <summary>
        /// Uses the same template and flags as the group lookup, but GetNames keeps results with
        /// matchedCardinality from 2 through 9.
        /// </summary>
        public List<NameResult> Lookup(Pellavo.Data.Common.CodeDataSet dsCode, string taxonName, string dataSources)
        {
            if (taxonName == null)
            {
                return null;
            }

            string query = string.Format(url, Uri.EscapeDataString(taxonName), dataSources, "true", "true");

            return GetNames(dsCode, query, 2, 9, null, dataSources);
        }

        /// <summary>
        /// Returns null on an empty query, a missing or empty response, or JSON that deserializes
        /// to null; otherwise returns a list that is empty when every match is filtered out.
        /// Results keep the resolver's order, except that an accepted name fetched for a match is
        /// added just before that match.
        /// </summary>
        private List<NameResult> GetNames(Pellavo.Data.Common.CodeDataSet dsCode, string url, int minCardinality, int maxCardinality, string rank, string dataSources)
        {
            if (url.Length == 0)
            {
                return null;
            }

            string jsonResult = Pellavo.Data.Rules.WebUtility.WebRequestGet(url);

            if (jsonResult == null || jsonResult.Length == 0)
            {
                return null;
            }

            TaxonResult taxonResult;
            TaxonResult acceptedResult;
            NameResult name1;
            NameResult name2;
            List<NameResult> results = new List<NameResult>();

            TaxResult resultObj = Newtonsoft.Json.JsonConvert.DeserializeObject<TaxResult>(jsonResult);

            if (resultObj == null)
            {
                return null;
            }

            string[] rankList;
            string jsonResult2;
            string[] ranks;
            TaxResult resultObj2;

            foreach (var tName in resultObj.names)
            {
                if (tName == null || tName.results == null)
                {
                    continue;
                }

                foreach (var tResult in tName.results)
                {
                    taxonResult = tResult;
                    // Fuzzy matches are skipped here and again for the accepted-name lookup below,
                    // so only other match types reach the results.
                    if (taxonResult.matchType == "Fuzzy")
                    {
                        continue;  //don't always want or get "Fuzzy" names!!!!
                    }
                    // minCardinality and maxCardinality come from the calling Lookup: 1 to 1 for
                    // groups, 2 to 9 for taxa.
                    if (taxonResult.matchedCardinality < minCardinality || taxonResult.matchedCardinality > maxCardinality)
                    {
                        continue;
                    }

                    // Runs before any field is copied, so the NameResult gets the adjusted source
                    // title, ids and outlink; it changes the deserialized object in place.
                    CorrectRecordIds(taxonResult);

                    name1 = new NameResult();
                    // The author is what remains of the matched name once the full canonical form
                    // is removed, e.g. matchedName "Zea mays L." with canonical "Zea mays" gives
                    // "L.".
                    name1.Author = taxonResult.matchedName.Replace(taxonResult.matchedCanonicalFull, string.Empty).Trim();
                    name1.NameSource = taxonResult.dataSourceTitleShort;
                    // Status is set in steps, each later rule overriding the earlier ones:
                    // isSynonym picks Synonym or Accepted, an empty currentRecordId forces
                    // Accepted, and data source 167 forces Erroneous_or_missing.
                    name1.NameStatus = taxonResult.isSynonym ? (int)NameStatusType.Synonym : (int)NameStatusType.Accepted;
                    if (taxonResult.currentRecordId.Length == 0)
                    {
                        name1.NameStatus = (int)NameStatusType.Accepted; //never a synonym
                    }

                    if (taxonResult.dataSourceId == 167)
                    {
                        name1.NameStatus = (int)NameStatusType.Erroneous_or_missing;
                    }

                    if (taxonResult.classificationRanks != null)
                    {
                        // The rank is the last non-empty entry of the pipe-separated rank list,
                        // e.g. "kingdom|family|genus|species" gives "species"; ParseTaxonName may
                        // later replace it.
                        rankList = taxonResult.classificationRanks.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                        if (rankList.Length > 0)
                        {
                            name1.Rank = rankList[rankList.Length - 1].ToLower();  //converting to lower because compare are all lower elsewhere in code
                        }
                    }

                    name1.RecordId = taxonResult.recordId;
                    // This match's parent is its current record, while the accepted entry built
                    // below points to itself.
                    name1.ParentRecordId = taxonResult.currentRecordId;
                    name1.RecordLink = taxonResult.outlink;
                    name1.TaxonName = taxonResult.matchedCanonicalFull;
                    name1.CanonicalSimple = taxonResult.matchedCanonicalSimple;
                    name1.ClassificationPath = taxonResult.classificationPath;
                    name1.ClassificationRanks = taxonResult.classificationRanks;
                    // Use is 1 only for a match built while the list is still empty, marking the
                    // first kept result as the default; name2 copies this flag.
                    name1.Use = results.Count == 0 ? 1 : 0;

                    ParseTaxonName(name1);

                    // The second request is made only when the match points to another current
                    // record and no entry whose RecordId equals that current record is already in
                    // the list.
                    if (taxonResult.currentRecordId.Length > 0 && taxonResult.recordId != taxonResult.currentRecordId &&
                        !results.Exists(delegate (NameResult n) { return n.RecordId == taxonResult.currentRecordId; }))
                    {

                        //Get NameResult from Accepted name
                        jsonResult2 = Pellavo.Data.Rules.WebUtility.WebRequestGet(string.Format(this.url, Uri.EscapeDataString(taxonResult.currentName ?? string.Empty), dataSources, "true", "true"));
                        // When the accepted-name request returns nothing, fails the checks below,
                        // or is fuzzy or out of range, continue moves on to the next match, so
                        // name1 is not added either.
                        if (jsonResult2 == null || jsonResult2.Length == 0)
                        {
                            continue;
                        }
                        resultObj2 = Newtonsoft.Json.JsonConvert.DeserializeObject<TaxResult>(jsonResult2);

                        if (resultObj2 == null || resultObj2.names == null || resultObj2.names.Length == 0 || resultObj2.names[0] == null || resultObj2.names[0].results == null || resultObj2.names[0].results.Length == 0)
                        {
                            continue;
                        }

                        // Only the first result of the first name in the second response is used
                        // as the accepted entry.
                        acceptedResult = resultObj2.names[0].results[0];
                        if (acceptedResult.matchType == "Fuzzy")
                        {
                            continue;  //don't always want or get "Fuzzy" names!!!!
                        }
                        if (acceptedResult.matchedCardinality < minCardinality || acceptedResult.matchedCardinality > maxCardinality)
                        {
                            continue;
                        }

                        CorrectRecordIds(acceptedResult);

                        name2 = new NameResult();
                        name2.Author = acceptedResult.matchedName.Replace(acceptedResult.matchedCanonicalFull, string.Empty).Trim();
                        name2.NameSource = acceptedResult.dataSourceTitleShort;
                        name2.NameStatus = acceptedResult.isSynonym ? (int)NameStatusType.Synonym : (int)NameStatusType.Accepted;
                        if (acceptedResult.currentRecordId.Length == 0)
                        {
                            name2.NameStatus = (int)NameStatusType.Accepted; //never a synonym
                        }

                        if (acceptedResult.dataSourceId == 167)
                        {
                            name2.NameStatus = (int)NameStatusType.Erroneous_or_missing;
                        }

                        if (acceptedResult.classificationRanks != null)
                        {
                            ranks = acceptedResult.classificationRanks.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                            if (ranks.Length > 0)
                            {
                                name2.Rank = ranks[ranks.Length - 1].ToLower();  //converting to lower because compare are all lower elsewhere in code
                            }
                        }

                        name2.RecordId = acceptedResult.recordId;
                        // The accepted entry is its own parent, so both ids hold the same value.
                        name2.ParentRecordId = name2.RecordId;
                        name2.RecordLink = acceptedResult.outlink;
                        name2.TaxonName = acceptedResult.matchedCanonicalFull;
                        name2.CanonicalSimple = acceptedResult.matchedCanonicalSimple;
                        name2.ClassificationPath = acceptedResult.classificationPath;
                        name2.ClassificationRanks = acceptedResult.classificationRanks;
                        name2.Use = name1.Use;  //default name

                        ParseTaxonName(name2);

                        results.Add(name2);
                    }

                    // name1 comes after its accepted entry and is added only if no entry with the
                    // same RecordId is present, so a record id appears at most once in the list.
                    if (!results.Exists(delegate (NameResult n) { return n.RecordId == taxonResult.recordId; }))
                    {
                        results.Add(name1);
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Fills Genus, Species, InfraType1 and InfraName1 by position from the tab-separated
        /// output of TaxonNameParser.Parse. Because empty entries are removed, an empty middle
        /// field moves the later fields down one position.
        /// </summary>
        private void ParseTaxonName(NameResult tname)
        {
            //genus, species, infraspeciestype, infraspecie1

            string sep = " ";
            string[] names = Pellavo.Data.Rules.TaxonNameParser.Parse(tname.TaxonName, sep).Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);

            if (names.Length > 0)
            {
                tname.Genus = names[0];
            }

            if (names.Length > 1)
            {
                tname.Species = names[1];
            }

            if (names.Length > 2)
            {
                tname.InfraType1 = names[2];
            }

            if (names.Length > 3)
            {
                tname.InfraName1 = names[3];
            }

            // The parsed infra type overrides the classification rank: "var." gives variety,
            // "subsp." gives subspecies, and no infra type with a species gives species; any other
            // value keeps the earlier rank.
            if (tname.InfraType1 == "var.")
            {
                tname.Rank = "variety";
            }
            else if (tname.InfraType1 == "subsp.")
            {
                tname.Rank = "subspecies";
            }
            else if (string.IsNullOrEmpty(tname.InfraType1) && !string.IsNullOrEmpty(tname.Species))
            {
                tname.Rank = "species";
            }

            string[] ranks = tname.ClassificationRanks != null ? tname.ClassificationRanks.Split(new char[] { '|' }) : null;
            string[] path = tname.ClassificationPath != null ? tname.ClassificationPath.Split(new char[] { '|' }) : null;

            // The family is read only when the rank and path lists have the same length, taking
            // the path entry at the index of the first "family" rank; e.g. ranks
            // "kingdom|family|genus" with path "Plantae|Poaceae|Zea" gives Poaceae.
            if (ranks != null && path != null && ranks.Length > 0 && ranks.Length == path.Length)
            {
                for (int i = 0; i < ranks.Length; i++)
                {
                    if (ranks[i] == "family")
                    {
                        tname.Family = path[i];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adjusts a result in place before it is copied: a null outlink becomes empty so later
        /// string calls on it work, and two data source ids get special handling.
        /// </summary>
        private void CorrectRecordIds(TaxonResult result)
        {
            if (result.outlink == null)
            {
                result.outlink = string.Empty;
            }

            // For this source only the short title is replaced, and the early return leaves the
            // ids and outlink unchanged.
            if (result.dataSourceId == 197)
            {
                //data source should be GRIN-Global
                result.dataSourceTitleShort = "GRIN-Global";
                return;
            }
            else if (result.dataSourceId == 196)
            {
                //Remove the _0 suffix I add in taxon rule for grin-global taxon_key uniqueness
                result.recordId = result.recordId.Replace("_0", string.Empty);
                // String.Replace removes every occurrence of "_0" in each value, not only a
                // trailing one.
                result.currentRecordId = result.currentRecordId.Replace("_0", string.Empty);
                result.outlink = result.outlink.Replace("_0", string.Empty);
            }
        }
    }

    /// <summary>
    /// Record returned to callers of Lookup; NameStatus holds a NameStatusType value cast to int,
    /// and Use is 1 for the default entry and 0 otherwise.
    /// </summary>
    public class NameResult
    {
        public int NameStatus { get; set; }
        public string TaxonName { get; set; }
        public string Author { get; set; }
        public string Rank { get; set; }
        public string NameSource { get; set; }
        public string RecordId { get; set; }
        public string ParentRecordId { get; set; }
        public string RecordLink { get; set; }
        public string CanonicalSimple { get; set; }
        public string ClassificationPath { get; set; }
        public string ClassificationRanks { get; set; }
        public string Family { get; set; }
        public string Genus { get; set; }
        public string Species { get; set; }
        public string InfraType1 { get; set; }
        public string InfraName1 { get; set; }
        public int Use { get; set; }
    }

    /// <summary>
    /// Shape of the resolver's JSON response as read by Newtonsoft.Json: one TaxonName per queried
    /// name, each holding its list of matches; property names follow the JSON keys.
    /// </summary>
    public class TaxResult
    {
        public TaxonName[] names { get; set; }
    }

    public class TaxonName
    {
        public TaxonResult[] results { get; set; }
    }

    /// <summary>
    /// One match from the resolver. GetNames derives the author by removing matchedCanonicalFull
    /// from matchedName, and it treats an empty currentRecordId as an accepted name.
    /// </summary>
    public class TaxonResult
    {
        public int dataSourceId { get; set; }
        public string dataSourceTitleShort { get; set; }
        public string recordId { get; set; }
        public string outlink { get; set; }
        public float sortScore { get; set; }
        public string matchedName { get; set; }
        public int matchedCardinality { get; set; }
        public string matchedCanonicalSimple { get; set; }
        public string matchedCanonicalFull { get; set; }
        public string currentRecordId { get; set; }
        public string currentName { get; set; }
        public int currentCardinality { get; set; }
        public string currentCanonicalSimple { get; set; }
        public string currentCanonicalFull { get; set; }
        public bool isSynonym { get; set; }
        public string classificationPath { get; set; }
        public string classificationRanks { get; set; }
        public string matchType { get; set; }
    }

}
