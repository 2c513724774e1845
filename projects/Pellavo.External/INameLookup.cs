/*
 * Contract for a name lookup service: two Lookup overloads resolve a group or a taxon name into
 * NameResult matches, and two helpers build the search strings they take.
 */
using System.Collections.Generic;

namespace Pellavo.External
{
    public interface INameLookup
    {
        List<NameResult> Lookup(Pellavo.Data.Common.CodeDataSet dsCode, string groupName, string groupRank, string dataSources);
        List<NameResult> Lookup(Pellavo.Data.Common.CodeDataSet dsCode, string taxonName, string dataSources);
        string CreateTaxonMatchName(string genus, string species, string speciesAuthor, string infraType, string infraSpecies, string infraAuthor);
        string CreateGroupMatchName(string groupName, string groupAuthor);
    }
}
