using System.ComponentModel;
using System.Xml.Serialization;

namespace QueryBuilder.Common
{
    public enum LookupSearchFilter
    {
        None = 0,
        /// <summary>
        /// Members without values continue from None: TaxonName 1, MultiLike 2, Bullet 3.
        /// </summary>
        TaxonName,
        MultiLike,
        Bullet,

        // Name the callers use for the member above; saved conditions use the member above.
        [XmlIgnore, Browsable(false)] ExactMatch = None,
    }

}
