/*
 * Validation rules for the collection map table. The row-level Validate first handles row state
 * the same way the other table rules do: it clears errors, ends the edit, raises SyncRow and skips
 * deleted, detached or unchanged rows. It then gives the row an id if needed, fills default map
 * type, centre, zoom and marker values, and runs SetCoord to turn the centre coordinates into
 * decimal degrees. GetCollMapData goes from a collection id to that collection's map row through
 * the code dataset.
 */
using System;
using System.Diagnostics;
using System.Data;
using Pellavo.Data.Common;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;

namespace Pellavo.Data.Rules
{
    public class CollMapTableRules : DataTableRules
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IdGen m_idGen = new IdGen();

        public CollMapTableRules()
        {
        }

        #region Event Handlers

        public override event TableRulesSyncTableEventHandler SyncTable;

        public override event TableRulesSyncRowEventHandler SyncRow;

        #endregion

        public override void FormatSeek(DataRow rwBase)
        {
        }

        public override void Validate(DbSettings dbSettings,
            DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            CollMapTable dt = (CollMapTable)dtBase;
            if(SyncTable != null) SyncTable(dtBase, new System.EventArgs());
            // validate table
            for(int iCnt = 0; iCnt < dt.Count; iCnt++)
                Validate(dbSettings, dt[iCnt], lookupDataSet);
        }

        public override void Validate(DbSettings dbSettings,
            DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            CollMapTableRow rw = (CollMapTableRow)rwBase;
            // if row had an error, then clear it
            if(rw.HasErrors)
                rw.ClearErrors();
            rw.EndEdit();
            if(rw.RowState == DataRowState.Deleted) return;

            if(SyncRow != null) SyncRow(rw, new System.EventArgs());
            if(rw.RowState == DataRowState.Deleted ||
                rw.RowState == DataRowState.Detached) return;
            if(rw.RowState == DataRowState.Unchanged) return;

            // A DBNull, zero or negative id is replaced with the next id from m_idGen.
            if(Convert.IsDBNull(rw.ValCollMapID) ||
                Convert.ToInt32(rw.ValCollMapID) <= 0)
                rw.ValCollMapID = m_idGen.NextId(dbSettings, rw.Table);

            if(Convert.IsDBNull(rw.ValMapType))
                rw.ValMapType = (int)MapStyleType.TOPO;

            if(Convert.IsDBNull(rw.ValCenterX)) rw.ValCenterX = 0;
            if(Convert.IsDBNull(rw.ValCenterY)) rw.ValCenterY = 0;
            if(Convert.IsDBNull(rw.ValDefaultZoom)) rw.ValDefaultZoom = 0;
            // This check must come after the null default on the line above, because
            // Convert.ToInt32 on DBNull would throw.
            if(Convert.ToInt32(rw.ValDefaultZoom) < 0) rw.ValDefaultZoom = 0;
            if(Convert.IsDBNull(rw.ValMarkerTypeItem))
                rw.ValMarkerTypeItem = (int)MarkerType.DotGreen;
            if(Convert.IsDBNull(rw.ValMarkerTypeLoc))
                rw.ValMarkerTypeLoc = (int)MarkerType.CrossRed;
            // SetCoord runs after the centre defaults, so it sees non-null ValCenterX and
            // ValCenterY.
            SetCoord(rw);
            
            if(Convert.IsDBNull(rw.ValUseAzimDist)) rw.ValUseAzimDist = 0;

            PostValidate(rw);
        }

        /// <summary>
        /// SetCoord converts ValCenterX and ValCenterY to decimal degrees and writes ValCenterLatDD
        /// and ValCenterLongDD. It only keeps the result when the conversion recognises a format
        /// and that format agrees with the stored ValCoordFormat; otherwise it sets column errors
        /// on X and Y. Any exception leaves both DD columns null and sets the same errors.
        /// </summary>
        public static void SetCoord(CollMapTableRow rw)
        {
            double[] pos = new double[2];

            // check for exceptions
            try
            {
                // The DD columns are cleared first, so every early return below leaves them null
                // rather than holding values from an earlier centre.
                rw.ValCenterLatDD = DBNull.Value;
                rw.ValCenterLongDD = DBNull.Value;
                if(!Field.HasValue(rw.ValCenterX) ||
                    !Field.HasValue(rw.ValCenterY)) return;
                if(!Field.HasValue(rw.ValCoordFormat)) return;
                CoordFormatType nCoordType = 
                    (CoordFormatType)Convert.ToInt32(rw.ValCoordFormat);
                // The stored format is kept separately because nCoordType is passed by ref and
                // overwritten with the detected format.
                int nStoredFormat = Convert.ToInt32(rw.ValCoordFormat);

                if(Convert.IsDBNull(rw.ValGeoDatum))
                    rw.ValGeoDatum = (int)GeoDatumType.WGS84;

                // convert to decimal degrees
                pos = GeoCoord.Convert2DecDeg(
                    Field.ToString(rw.ValCoordPrefix) + " " +
                    Field.ToString(rw.ValCenterX),
                    Field.ToString(rw.ValCenterY),
                    (GeoDatumType)Convert.ToInt32(rw.ValGeoDatum),
                    ref nCoordType);

                // The detected format is written back before the check below, so ValCoordFormat
                // holds the detected value even when that check fails.
                rw.ValCoordFormat = (int)nCoordType;

                // now save decimal degrees if coordinate conversions
                // were successful
                // A stored Unknown format accepts any format the conversion detects.
                if(nCoordType != CoordFormatType.Unknown &&
                    ((int)nCoordType == nStoredFormat || nStoredFormat == (int)CoordFormatType.Unknown))
                {
                    // Take a stored format of Unknown: any detected format other than Unknown is
                    // accepted and saved here. Take a stored format A: it is accepted only if the
                    // detected format is also A; if a different format B is detected, the errors
                    // branch runs.
                    rw.ValCenterLatDD = pos[0];
                    rw.ValCenterLongDD = pos[1];
                }
                else
                {
                    rw.SetColumnError(rw.Table.ColCenterX,
                        ValueInvalidText());
                    rw.SetColumnError(rw.Table.ColCenterY,
                        ValueInvalidText());
                }
            }
            catch
            {
                // This catches exceptions from the conversion or from Convert.ToInt32 on a
                // non-numeric format or datum value.
                rw.ValCenterLatDD = DBNull.Value;
                rw.ValCenterLongDD = DBNull.Value;
                rw.SetColumnError(rw.Table.ColCenterX, ValueInvalidText());
                rw.SetColumnError(rw.Table.ColCenterY, ValueInvalidText());
            }
        }

        public static CollMapTableRow GetCollMapData(CodeDataSet dsCode,
            object collID)
        {
            // The method returns null when there is no collection row, when the collection has no
            // map id, or when FindByCollMapID finds no matching map row.
            CollectionTableRow rw = CollectionTableRules.GetCollData(
                dsCode.CollectionTable, collID);
            if(rw == null) return null;
            if(!Field.HasValue(rw.ValCollMapID)) return null;
            return dsCode.CollMapTable.FindByCollMapID(
                Convert.ToInt32(rw.ValCollMapID));
        }
    }
}
