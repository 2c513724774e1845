/*
 * Supplies the table and column names that the inherited id generator is configured with: a main
 * store, tGlobalValue keyed by enmKey with the value in valIntValue, and a sub store, tImage keyed
 * by enmKey and valIdField.
 */
namespace Pellavo.Data.Rules
{
    public class IdGen : Caltevan.Data.Rules.IdGen
    {
        public IdGen()
        {
        }
        public override string IdTable
        {
            get { return "tGlobalValue"; }
        }

        public override string IdKey
        {
            get { return "enmKey"; }
        }

        public override string IdValue
        {
            get { return "valIntValue"; }
        }

        /// <summary>
        /// The sub store names are separate overrides, so they can differ from the main store's.
        /// </summary>
        public override string IdTableSub
        {
            get { return "tImage"; }
        }

        public override string IdKeySub1
        {
            get { return "enmKey"; }
        }

        public override string IdKeySub2
        {
            get { return "valIdField"; }
        }

        public override string IdValueSub
        {
            get { return "valIntValue"; }
        }
    }

}
