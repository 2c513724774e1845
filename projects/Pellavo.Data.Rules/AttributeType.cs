/*
 * Names three levels, taxon, accession and item, numbered from 1.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum AttributeType
    {
        Taxon = 1,
        Accession = 2,
        Item = 3,
    }
}
