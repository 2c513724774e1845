#region Using Directives

#region PellavoData

using Pellavo.Data.Access;
using Pellavo.Data.Common;

#endregion

#region AsterService

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

#endregion

using System;
using System.Data;

#endregion

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Summary description for ExJobTableRules.
    /// </summary>
    public class ExJobTableRules : DataTableRules
    {
        private IdGen idGen = new IdGen();

        #region Abstract methods

        public override event TableRulesSyncTableEventHandler SyncTable;

        public override event TableRulesSyncRowEventHandler SyncRow;

        #endregion

        #region Virtual methods

        public override void FormatSeek(DataRow rwBase)
        {
        }

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            ExJobTable dt = (ExJobTable)dtBase;

            #region Pre validation

            if (SyncTable != null)
            {
                SyncTable(dtBase, new EventArgs());
            }

            #endregion

            // Validate collection engineering
            for (int i = 0; i < dt.Count; i++)
            {
                Validate(dbSettings, dt[i], lookupDataSet);
            }
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            ExJobTableRow rw = (ExJobTableRow)rwBase;
            if (Convert.IsDBNull(rw.ValJobID) || Convert.ToInt32(rw.ValJobID) < 0) rw.ValJobID = idGen.NextId(dbSettings, rw.Table);
        }

        #endregion

        #region Admin methods

        internal static string Label(ExJobTableRow rw)
        {
            return null;
        }

        /// <summary>
        /// Determines whether the row is valid.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if ok; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsValid(ExJobTableRow rw)
        {
            return true;
        }

        private static string LogLabel(ExJobTableRow rw)
        {
            string s;

            if (!(rw.ValExName is DBNull))
            {
                s = "\"" + rw.ValExName + "\"";
            }
            else
            {
                s = "#" + rw.ValExJobID;
            }

            return s;
        }

        /// <summary>
        /// Determines whether update kind is valid.
        /// </summary>
        /// <param name="updatekind">The update kind.</param>
        /// <param name="primkey">The prim key.</param>
        /// <param name="nullAddPK">If true, no change of primary key after add is allowed.</param>
        /// <returns>
        ///   <c>true</c> if update type is valid; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsUpdateKindValid(object updatekind, object primkey, bool nullAddPK)
        {
            ExUpdKindType updKind = (ExUpdKindType)(int)updatekind;

            bool nullPK = Convert.IsDBNull(primkey) || Convert.ToInt32(primkey) < 0;

            if (updKind == ExUpdKindType.Update)
            {
                if (nullPK) return false;
            }

            if (updKind == ExUpdKindType.Delete)
            {
                if (nullPK) return false;
            }

            if (updKind == ExUpdKindType.Add)
            {
                if (!nullPK && !nullAddPK) return false;
            }
            return true;
        }

        /// <summary>
        /// Determines whether the update kind is valid.
        /// </summary>
        /// <param name="updatekind">The update kind.</param>
        /// <param name="primkey">The prim key.</param>
        /// <returns>
        ///   <c>true</c> if update kind is valid; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsUpdateKindValid(object updatekind, object primkey)
        {
            return IsUpdateKindValid(updatekind, primkey, false);
        }

        #endregion

    }
}
