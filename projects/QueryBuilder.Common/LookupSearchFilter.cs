/*
 * Lookup filter kinds: None is 0, the others 1 to 3.
 */
namespace QueryBuilder.Common
{
    public enum LookupSearchFilter
    {
        None = 0,
        TaxonName,
        MultiLike,
        Bullet
    }

}
