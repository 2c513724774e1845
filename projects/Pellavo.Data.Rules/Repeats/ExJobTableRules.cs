/*
 * Row and table validation for the ExJob table. Table validation raises SyncTable and then
 * validates each row in order. Each row receives a newly generated ID before SyncRow is fired for
 * it. Static helpers check whether an update kind fits the presence of a primary key and whether a
 * row's item status is valid.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;


namespace Pellavo.Data.Rules
{
	public class ExJobTableRules : DataTableRules
    {
        private IdGen idGen = new IdGen();

		// Default select (stub)
		public override void FormatSeek(DataRow rwBase)
		{
		}


        /// <summary>
        /// Generische Validierungsroutine für eine Tabelle.
        /// </summary>
        /// <param name="dbSettings">Datenbankeinstellung</param>
        /// <param name="dtBase">Die Tabelle</param>
        /// <param name="lookupDataSet">Fremdschlüsseltabellen, die für die Validierung benötigt werder</param>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            ExJobTable dt = (ExJobTable)dtBase;

            // Subscribers are notified before any row is validated; with no subscriber the event
            // is skipped.
            if (SyncTable != null)
                SyncTable(dtBase, new EventArgs());
            
            // Einzellistenvalidierung
            for (int pos = 0; pos < dt.Count; pos++)
                Validate(dbSettings, dt[pos], lookupDataSet);
        }


		// Validate single row
		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
            ExJobTableRow rw = (ExJobTableRow)rwBase;
            // One new ID is requested per row under the row's table name. Each validation call
            // assigns a fresh ID, so validating a row again replaces its previous ID.
            DataTable t = dbSettings.IdGen.GetNewIds(rw.Table.TableName, 1);
            rw.ID = Convert.ToInt32(t.Rows[0]["NewID"]);
            
            FireEvent_SyncRow(rw);
        }

        /// <summary>
        /// Erstellt eine Statusbeschreibung für die Validierung
        /// </summary>
        internal static String GetRowLabel(ExJobTableRow rw)
        {
            return string.Empty;
        }

        public static bool IsUpdateKindValid(object updatekind, object primkey, bool nullAddPK)
        {
            ExUpdKindType updKind = (ExUpdKindType)(int)updatekind;
            // A primary key counts as missing when it is DBNull or negative, so -1 counts as
            // missing and 0 counts as present.
            bool isNoPrimkey = (Convert.IsDBNull(primkey) || Convert.ToInt32(primkey) < 0);

            // Bei Update sollte ein Primärschlüsselwert existieren
            if (updKind == ExUpdKindType.Update)
            {
                if (isNoPrimkey)
                    return false;
            }

            // Bei Löschen sollte ein Primärschlüsselwert existieren
            if (updKind == ExUpdKindType.Delete)
            {
                if (isNoPrimkey)
                    return false;
            }

            // Bei Hinzufügen sollte kein Primärschlüsselwert existieren
            if (updKind == ExUpdKindType.Add)
            {
                // An add with an existing key is rejected unless nullAddPK allows it.
                if (!isNoPrimkey && !nullAddPK)
                    return false;
            }

            // Update kinds other than update, delete and add are always accepted.
            return true;
        }

        public static bool IsUpdateKindValid(object updatekind, object primkey)
        {
            // The two-argument overload never allows a key on an add.
            return IsUpdateKindValid(updatekind, primkey, false);
        }

        public static bool IsValid(ExJobTableRow rw)
        {
            // A row counts as valid only when its item status equals the integer value of
            // ValidateType.True.
            return (rw.ValExItemStatus == (int)ValidateType.True);
        }

        # region Events
        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;
        
        #endregion
	}
}
