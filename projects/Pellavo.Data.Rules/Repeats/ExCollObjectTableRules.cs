/*
 * Validates and normalises rows of an ex-collection object table before they are stored. Each
 * code/ID pair is resolved against lookup tables, defaults and plot-derived values are filled in,
 * and problems are recorded as column errors rather than thrown. Table-level Validate must run
 * first: it sets whether provenance may be null, raises SyncTable, then passes each row to
 * row-level Validate. Row-level Validate raises SyncRow and runs a fixed sequence of checks. The
 * two uniqueness checks query the database only when the update kind is HasSome and the relevant
 * columns have changed.
 */
namespace Pellavo.Data.Rules{
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using System;
using System.Collections.Generic;
using System.Data;


/// <summary>
/// Rules for one table type; the casts in both Validate overloads require the table and rows passed
/// in to be the generated ExCollObjectTable types.
/// </summary>
public class ExCollObjectTableRules:
DataTableRules
{
/// <summary>
/// Backing field for SyncTable, kept so Validate can raise the event directly; null while nobody is
/// subscribed.
/// </summary>
private TableRulesSyncTableEventHandler syncTableHandler;
/// <summary>
/// Backing field for SyncRow, raised once per row that survives the deleted-state check.
/// </summary>
private TableRulesSyncRowEventHandler syncRowHandler;
/// <summary>
/// Allocates new ExItemID values for rows that arrive without a usable one; one generator is shared
/// by all rows this instance validates.
/// </summary>
private IdGen idGen = new IdGen();

//NOTES: Constructor
public ExCollObjectTableRules()
{
}


//NOTES: Public Events
public override event TableRulesSyncTableEventHandler SyncTable
{
// Delegate.Combine with a null field returns the added delegate, so the first subscriber needs no
// special case; Remove returns null once the last one is gone.
add{syncTableHandler = (TableRulesSyncTableEventHandler)System.Delegate.Combine(syncTableHandler, value);}
remove{syncTableHandler = (TableRulesSyncTableEventHandler)System.Delegate.Remove(syncTableHandler, value);}
}


public override event TableRulesSyncRowEventHandler SyncRow
{
// Same explicit accessor pattern as SyncTable, so the row handler lives in a field this class can
// test and invoke.
add{syncRowHandler = (TableRulesSyncRowEventHandler)System.Delegate.Combine(syncRowHandler, value);}
remove{syncRowHandler = (TableRulesSyncRowEventHandler)System.Delegate.Remove(syncRowHandler, value);}
}


//NOTES: Public Methods
public override void FormatSeek(DataRow rwBase)
{
}


/// <summary>
/// Entry point for a whole table: it fixes table-wide column settings, notifies SyncTable
/// subscribers, then validates every row in turn.
/// </summary>
public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
{
Pellavo.Data.Common.ExCollObjectTable dt = (Pellavo.Data.Common.ExCollObjectTable)dtBase;
Pellavo.Data.Common.UserCredDataSet dsUserCred = (Pellavo.Data.Common.UserCredDataSet)lookupDataSet.GetDataSet("UserCredDataSet");
Pellavo.Data.Common.CodeDataSet dsCode = (Pellavo.Data.Common.CodeDataSet)lookupDataSet.GetDataSet("CodeDataSet");
// The collection type comes from the current user's collection. Provenance becomes required only
// for CollType.Living; for any other type the column allows DBNull. Row validation later reads
// this flag, so it must be set before the row loop.
CollType t = CollectionTableRules.GetCollType(dsCode.CollectionTable, UserCredDataSetRules.CollID(dsUserCred));
dt.ColProvenanceID.AllowDBNull = !(t == CollType.Living);

if (syncTableHandler != null)
{
// Raised once, before any row is validated, so subscribers can adjust the whole table first.
syncTableHandler(dtBase, new System.EventArgs());
}

// dt.Count is re-read on every pass, so the bound shrinks when a row detaches.
for (int iCounter = 0; iCounter < dt.Count; iCounter++)
{
DataRow rwCurrent = dt[iCounter];
this.Validate(dbSettings, rwCurrent, lookupDataSet);

// A row detached during validation leaves the table, so the next row now sits at the same index.
if (rwCurrent.RowState == DataRowState.Detached)
{
iCounter--;
}
}
}


/// <summary>
/// Validates one row in place: it fills IDs and defaults, resolves lookups, and sets column errors.
/// It returns early for rows that need no checking.
/// </summary>
public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
{
Pellavo.Data.Common.ExCollObjectTableRow rw = (Pellavo.Data.Common.ExCollObjectTableRow)rwBase;

// Errors from an earlier pass are removed so only problems found in this pass remain on the row.
if (rw.HasErrors)
{
rw.ClearErrors();
}

// Commits any pending edit so RowState and the current values reflect what the user typed before
// they are checked.
rw.EndEdit();

if (rw.RowState == DataRowState.Deleted)
{
return;
}

// A SyncRow subscriber may change, delete or detach the row, which is why the state is checked
// again afterwards.
if (syncRowHandler != null)
{
syncRowHandler(rw, new System.EventArgs());
}

if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
{
return;
}

// Unchanged rows have nothing new to validate and keep whatever values they already hold.
if (rw.RowState == DataRowState.Unchanged)
{
return;
}

Pellavo.Data.Common.UserCredDataSet dsUserCred = (Pellavo.Data.Common.UserCredDataSet)lookupDataSet.GetDataSet("UserCredDataSet");
Pellavo.Data.Common.CodeDataSet dsCode = (Pellavo.Data.Common.CodeDataSet)lookupDataSet.GetDataSet("CodeDataSet");
Pellavo.Data.Common.CodeListTableRow rwItem;
UserCredDataSetRules.CollID(dsUserCred);

// A null or negative ExItemID is treated as not yet assigned; for example, -1 is replaced by the
// next value from idGen for this table.
if (System.Convert.IsDBNull(rw.ValExItemID) || System.Convert.ToInt32(rw.ValExItemID) < 0)
{
rw.ValExItemID = this.idGen.NextId(dbSettings, rw.Table);
}

if (System.Convert.IsDBNull(rw.ValExItemStatus))
{
rw.ValExItemStatus = ExItemStatusType.None;
}

if (System.Convert.IsDBNull(rw.ValExUpdKind))
{
rw.ValExUpdKind = ExUpdKindType.None;
}

// An invalid update kind only flags the column; validation continues, so further errors can
// accumulate on the row.
if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValObjectID))
{
rw.SetColumnError(rw.Table.ColExUpdKind, DataTableRules.ValueInvalidText());
}

if (rw.ValExUpdKind.Equals(ExUpdKindType.HasNone))
{
//NOTES: No changes required, so no reason to valiate the data.
return;
}

// These normalisation calls run before any lookup below, so each code/ID pair is checked in the
// state these helpers leave it.
EmptyField.SetToNullIfNotIdExists(rw, rw.Table.ColDetTypeText, rw.Table.ColDetTypeID);
EmptyField.SetToNullIfNotIdExists(rw, rw.Table.ColAccTypeCode, rw.Table.ColAccTypeID);
EmptyField.SetToNullIfNotIdExists(rw, rw.Table.ColContactCode, rw.Table.ColContactID);
EmptyField.SetToNullIfNotIdExists(rw, rw.Table.ColProjectCode, rw.Table.ColProjectID);
EmptyField.SetToNullIfNotIdExists(rw, rw.Table.ColDonorTypeCode, rw.Table.ColDonorTypeID);
EmptyField.SetToNullIfNotIdExists(rw, rw.Table.ColProvenanceCode, rw.Table.ColProvenanceID);
EmptyField.SetToNullIfNotIdExists(rw, rw.Table.ColPropHistCode, rw.Table.ColPropHistID);
EmptyField.SetToNullIfNotIdExists(rw, rw.Table.ColMatTypeCode, rw.Table.ColMatTypeID);
EmptyField.SetToNullIfNotIdExists(rw, rw.Table.ColLifeStageCode, rw.Table.ColLifeStageID);
EmptyField.SetToNullIfNotIdExists(rw, rw.Table.ColSexTypeCode, rw.Table.ColSexTypeID);
EmptyField.SetToNullIfNotIdExists(rw, rw.Table.ColRestrictCode, rw.Table.ColRestrictID);
EmptyField.SetToNullIfNotIdExists(rw, rw.Table.ColDetLevelCode, rw.Table.ColDetLevelID);
EmptyField.SetToNullIfNotIdExists(rw, rw.Table.ColAgeCode, rw.Table.ColAgeID);
EmptyField.SetToNullIfNotIdExists(rw, rw.Table.ColCollMethodCode, rw.Table.ColCollMethodID);
EmptyField.SetToNullIfNotIdExists(rw, rw.Table.ColCollTeamAbbrev, rw.Table.ColCollTeamID);
EmptyField.SetToNullIfNotIdExists(rw, rw.Table.ColDetTeamAbbrev, rw.Table.ColDetTeamID);
EmptyField.SetToNullIfNeverApplicable(rw);

// Every code lookup below is scoped by rw.ValCollID, so the collection must be set before them.
rw.ValCollID = UserCredDataSetRules.CollID(dsUserCred);

if (!Field.HasValue(rw.ValTaxonID))
{
rw.SetColumnError(rw.Table.ColTaxonID, DataTableRules.ValueMissingText());
}

// Shared pattern for code/ID pairs: the text or code wins over the ID when both are present. On a
// match both fields are rewritten from the code row so they agree. On a miss the error goes on the
// text column and both values stay as entered.
if (Field.HasValue(rw.ValDetTypeText) || Field.HasValue(rw.ValDetTypeID))
{
rwItem = null;

if (Field.HasValue(rw.ValDetTypeText))
{
rwItem = CodeDataSetRules.GetCodeRowByCode(dsCode, rw.ValCollID, rw.ValDetTypeText, CodeListType.DetType);
}
else
{
rwItem = CodeDataSetRules.GetCodeRowByID(dsCode, rw.ValCollID, rw.ValDetTypeID, CodeListType.DetType);
}

if (rwItem != null)
{
rw.ValDetTypeID = rwItem.ValCodeID;
rw.ValDetTypeText = rwItem.ValCodeValue;
}
else
{
rw.SetColumnError(rw.Table.ColDetTypeText, DataTableRules.ValueInvalidText());
}
}

if (Field.HasValue(rw.ValAccYear))
{
// The year must pass Misc.IsInt and its text must be exactly four characters; a three-digit value
// fails on length even when it is a valid integer.
if (!Misc.IsInt(rw.ValAccYear.ToString()) || rw.ValAccYear.ToString().Length != 4)
{
rw.SetColumnError(rw.Table.ColAccYear, DataTableRules.ValueInvalidText());
}
}

// A duplicate accession number is reported as DUPLICATEVALUE on that column; the check may query
// the database.
if (!IsUniqueAccNoCons(dbSettings, rw, dsCode))
{
rw.SetColumnError(rw.Table.ColAccNoCons, Resources.DUPLICATEVALUE);
}

if (Field.HasValue(rw.ValAccUuid) && !UuidConvert.IsValid(Field.ToString(rw.ValAccUuid)))
{
rw.SetColumnError(rw.Table.ColAccUuid, DataTableRules.ValueInvalidText());
}

if (Field.HasValue(rw.ValAccTypeCode) || Field.HasValue(rw.ValAccTypeID))
{
rwItem = null;

if (Field.HasValue(rw.ValAccTypeCode))
{
rwItem = CodeDataSetRules.GetCodeRowByCode(dsCode, rw.ValCollID, rw.ValAccTypeCode, CodeListType.AccessionType);
}
else
{
rwItem = CodeDataSetRules.GetCodeRowByID(dsCode, rw.ValCollID, rw.ValAccTypeID, CodeListType.AccessionType);
}

if (rwItem != null)
{
rw.ValAccTypeID = rwItem.ValCodeID;
rw.ValAccTypeCode = rwItem.ValCodeValue;
}
else
{
rw.SetColumnError(rw.Table.ColAccTypeCode, DataTableRules.ValueInvalidText());
}
}

// A linked plot supplies location and project, which always overwrite the row's values. Habitat,
// aspect, slope, collector and collection date are copied only where the row has none. This runs
// before the project and team checks below, so values taken from the plot are then resolved or
// overridden there.
if (Field.HasValue(rw.ValPlotID))
{
// A positive plot ID is looked up in the database through a fresh PlotDataSet. Zero or negative
// IDs are looked for among plots held in the same job dataset.
if (System.Convert.ToInt32(rw.ValPlotID) > 0)
{
Pellavo.Data.Common.PlotDataSet dsPlot = new Pellavo.Data.Common.PlotDataSet();
Pellavo.Data.Common.PlotTableRow rwPlot = dsPlot.PlotTable.NewRow();

if (DataTableRules.LookupData(dbSettings, dsPlot.PlotTable, rw.ValPlotID, rwPlot))
{
rw.ValLocID = rwPlot.ValLocID;
rw.ValProjectID = rwPlot.ValProjectID;

if (!Field.HasValue(rw.ValHabitat))
{
rw.ValHabitat = rwPlot.ValHabitat;
}

if (!Field.HasValue(rw.ValAspect))
{
rw.ValAspect = rwPlot.ValAspect;
}

if (!Field.HasValue(rw.ValSlope))
{
rw.ValSlope = rwPlot.ValSlope;
}

if (!Field.HasValue(rw.ValCollector))
{
rw.ValCollector = rwPlot.ValCollector;
}

if (!Field.HasValue(rw.ValCollDate))
{
rw.ValCollDate = rwPlot.ValCollDate;
}
}
}
else
{
// Assumes the row's table belongs to an ExJobDataSet; the parent plot is matched on the string
// forms of JobID and PlotID.
Pellavo.Data.Common.ExPlotTableRow rwParent = DataTableRules.FindRowByField(((Pellavo.Data.Common.ExJobDataSet)rw.Table.DataSet).ExPlotTable, new DataColumn[]{((Pellavo.Data.Common.ExJobDataSet)rw.Table.DataSet).ExPlotTable.ColJobID, ((Pellavo.Data.Common.ExJobDataSet)rw.Table.DataSet).ExPlotTable.ColPlotID}, new string[]{Field.ToString(rw.ValJobID), Field.ToString(rw.ValPlotID)}) as Pellavo.Data.Common.ExPlotTableRow;

if (rwParent != null)
{
rw.ValLocID = rwParent.ValLocID;
rw.ValProjectID = rwParent.ValProjectID;

if (!Field.HasValue(rw.ValHabitat))
{
rw.ValHabitat = rwParent.ValHabitat;
}

if (!Field.HasValue(rw.ValAspect))
{
rw.ValAspect = rwParent.ValAspect;
}

if (!Field.HasValue(rw.ValSlope))
{
rw.ValSlope = rwParent.ValSlope;
}

if (!Field.HasValue(rw.ValCollector))
{
rw.ValCollector = rwParent.ValCollector;
}

if (!Field.HasValue(rw.ValCollDate))
{
rw.ValCollDate = rwParent.ValCollDate;
}
}
}
}

if (Field.HasValue(rw.ValContactCode) || Field.HasValue(rw.ValContactID))
{
Pellavo.Data.Common.ExtContactTable tb = dsCode.ExtContactTable;
Pellavo.Data.Common.ExtContactTableRow rwContact = null;

if (Field.HasValue(rw.ValContactCode))
{
rwContact = (Pellavo.Data.Common.ExtContactTableRow)DataTableRules.FindRowByField(tb, tb.ColContactCode, Field.ToString(rw.ValContactCode));
}
else
{
rwContact = tb.FindByContactID(System.Convert.ToInt32(rw.ValContactID));
}

if (rwContact != null)
{
rw.ValContactID = rwContact.ValContactID;
rw.ValContactCode = rwContact.ValContactCode;
}
else
{
rw.SetColumnError(rw.Table.ColContactCode, DataTableRules.ValueInvalidText());
}
}

// Projects may be multiple: codes are held '|'-separated and IDs ','-separated, and each side is
// rebuilt from the other.
if (Field.HasValue(rw.ValProjectCode) || Field.HasValue(rw.ValProjectID))
{
Pellavo.Data.Common.ProjectTable tb = dsCode.ProjectTable;
Pellavo.Data.Common.ProjectTableRow rwProject = null;

if (Field.HasValue(rw.ValProjectCode))
{
// Codes are split on '|' and trimmed. For example, " A | B ", where A has ID 3 and B has ID 7,
// yields the ID string "3,7". One unknown code flags the column, empties the result and stops, so
// ProjectID is left unchanged.
string[] arr = Field.ToString(rw.ValProjectCode).Split(new char[]{'|'}, System.StringSplitOptions.RemoveEmptyEntries);
string val = string.Empty;

foreach (string item in arr)
{
rwProject = (Pellavo.Data.Common.ProjectTableRow)DataTableRules.FindRowByField(tb, tb.ColProjectCode, item.Trim());

if (rwProject != null)
{
if (val.Length > 0)
{
val += ",";
}

val += Field.ToString(rwProject.ValProjectID);
}
else
{
rw.SetColumnError(rw.Table.ColProjectCode, DataTableRules.ValueInvalidText());
val = string.Empty;
break;
}
}

if (val.Length > 0)
{
rw.ValProjectID = val;
}
}
else
{
// The reverse direction: "3,7" becomes "A|B". IDs not found in the project table are dropped
// without an error. Each item goes through Convert.ToInt32, so the ID string must hold integers.
// If nothing resolves, the code field is left as it was.
string[] arr = Field.ToString(rw.ValProjectID).Split(new char[]{','}, System.StringSplitOptions.RemoveEmptyEntries);
string val = string.Empty;

foreach (string item in arr)
{
rwProject = tb.FindByProjectID(System.Convert.ToInt32(item));

if (rwProject != null)
{
if (val.Length > 0)
{
val += "|";
}

val += Field.ToString(rwProject.ValProjectCode);
}
}

if (val.Length > 0)
{
rw.ValProjectCode = val;
}
}
}

if (Field.HasValue(rw.ValDonorTypeCode) || Field.HasValue(rw.ValDonorTypeID))
{
rwItem = null;

if (Field.HasValue(rw.ValDonorTypeCode))
{
rwItem = CodeDataSetRules.GetCodeRowByCode(dsCode, rw.ValCollID, rw.ValDonorTypeCode, CodeListType.DonorType);
}
else
{
rwItem = CodeDataSetRules.GetCodeRowByID(dsCode, rw.ValCollID, rw.ValDonorTypeID, CodeListType.DonorType);
}

if (rwItem != null)
{
rw.ValDonorTypeID = rwItem.ValCodeID;
rw.ValDonorTypeCode = rwItem.ValCodeValue;
}
else
{
rw.SetColumnError(rw.Table.ColDonorTypeCode, DataTableRules.ValueInvalidText());
}
}

if (Field.HasValue(rw.ValProvenanceCode) || Field.HasValue(rw.ValProvenanceID))
{
rwItem = null;

if (Field.HasValue(rw.ValProvenanceCode))
{
rwItem = CodeDataSetRules.GetCodeRowByCode(dsCode, rw.ValCollID, rw.ValProvenanceCode, CodeListType.Provenance);
}
else
{
rwItem = CodeDataSetRules.GetCodeRowByID(dsCode, rw.ValCollID, rw.ValProvenanceID, CodeListType.Provenance);
}

if (rwItem != null)
{
rw.ValProvenanceID = rwItem.ValCodeID;
rw.ValProvenanceCode = rwItem.ValCodeValue;
}
else
{
rw.SetColumnError(rw.Table.ColProvenanceCode, DataTableRules.ValueInvalidText());
}
}

// Provenance is required only when table Validate disallowed DBNull (Living collections). The
// missing-value error is skipped when an invalid-code error is already set, so that message is not
// replaced.
if (!rw.Table.ColProvenanceID.AllowDBNull && !Field.HasValue(rw.ValProvenanceID) && rw.GetColumnError(rw.Table.ColProvenanceCode).Length == 0)
{
rw.SetColumnError(rw.Table.ColProvenanceCode, DataTableRules.ValueMissingText());
}

if (Field.HasValue(rw.ValPropHistCode) || Field.HasValue(rw.ValPropHistID))
{
rwItem = null;

if (Field.HasValue(rw.ValPropHistCode))
{
rwItem = CodeDataSetRules.GetCodeRowByCode(dsCode, rw.ValCollID, rw.ValPropHistCode, CodeListType.PropHist);
}
else
{
rwItem = CodeDataSetRules.GetCodeRowByID(dsCode, rw.ValCollID, rw.ValPropHistID, CodeListType.PropHist);
}

if (rwItem != null)
{
rw.ValPropHistID = rwItem.ValCodeID;
rw.ValPropHistCode = rwItem.ValCodeValue;
}
else
{
rw.SetColumnError(rw.Table.ColPropHistCode, DataTableRules.ValueInvalidText());
}
}

// Empty population numbers are normalised to DBNull before the uniqueness check reads them.
if (!Field.HasValue(rw.ValPopNo))
{
rw.ValPopNo = System.Convert.DBNull;
}

if (!Field.HasValue(rw.ValPopSpecNo))
{
rw.ValPopSpecNo = System.Convert.DBNull;
}

// Population number and specimen number are checked as a pair, so both columns are flagged on a
// clash.
if (!IsUniquePopNo(dbSettings, rw))
{
rw.SetColumnError(rw.Table.ColPopNo, Resources.DUPLICATEVALUE);
rw.SetColumnError(rw.Table.ColPopSpecNo, Resources.DUPLICATEVALUE);
}

// A resolved collecting team also replaces Collector with the team's individual names, overriding
// any collector copied from the plot above.
if (Field.HasValue(rw.ValCollTeamAbbrev) || Field.HasValue(rw.ValCollTeamID))
{
Pellavo.Data.Common.TeamTable tb = dsCode.TeamTable;
Pellavo.Data.Common.TeamTableRow rwCollTeam = null;

if (Field.HasValue(rw.ValCollTeamAbbrev))
{
rwCollTeam = (Pellavo.Data.Common.TeamTableRow)DataTableRules.FindRowByField(tb, tb.ColAbbrev, Field.ToString(rw.ValCollTeamAbbrev));
}
else
{
rwCollTeam = tb.FindByTeamID(System.Convert.ToInt32(rw.ValCollTeamID));
}

if (rwCollTeam != null)
{
rw.ValCollTeamID = rwCollTeam.ValTeamID;
rw.ValCollTeamAbbrev = rwCollTeam.ValAbbrev;
rw.ValCollector = rwCollTeam.ValIndNames;
}
else
{
rw.SetColumnError(rw.Table.ColCollTeamAbbrev, DataTableRules.ValueInvalidText());
}
}

// Collection dates may be partial; validity is decided by DatePartial, and an empty value is
// passed to it as-is.
if (!DatePartial.IsValid(rw.ValCollDate))
{
rw.SetColumnError(rw.Table.ColCollDate, DataTableRules.ValueInvalidText());
}

if (!DatePartial.IsValid(rw.ValCollDateEnd))
{
rw.SetColumnError(rw.Table.ColCollDateEnd, DataTableRules.ValueInvalidText());
}

if (Field.HasValue(rw.ValMatTypeCode) || Field.HasValue(rw.ValMatTypeID))
{
rwItem = null;

if (Field.HasValue(rw.ValMatTypeCode))
{
rwItem = CodeDataSetRules.GetCodeRowByCode(dsCode, rw.ValCollID, rw.ValMatTypeCode, CodeListType.MaterialType);
}
else
{
rwItem = CodeDataSetRules.GetCodeRowByID(dsCode, rw.ValCollID, rw.ValMatTypeID, CodeListType.MaterialType);
}

if (rwItem != null)
{
rw.ValMatTypeID = rwItem.ValCodeID;
rw.ValMatTypeCode = rwItem.ValCodeValue;
}
else
{
rw.SetColumnError(rw.Table.ColMatTypeCode, DataTableRules.ValueInvalidText());
}
}

if (Field.HasValue(rw.ValCollMethodCode) || Field.HasValue(rw.ValCollMethodID))
{
rwItem = null;

if (Field.HasValue(rw.ValCollMethodCode))
{
rwItem = CodeDataSetRules.GetCodeRowByCode(dsCode, rw.ValCollID, rw.ValCollMethodCode, CodeListType.CollMethod);
}
else
{
rwItem = CodeDataSetRules.GetCodeRowByID(dsCode, rw.ValCollID, rw.ValCollMethodID, CodeListType.CollMethod);
}

if (rwItem != null)
{
rw.ValCollMethodID = rwItem.ValCodeID;
rw.ValCollMethodCode = rwItem.ValCodeValue;
}
else
{
rw.SetColumnError(rw.Table.ColCollMethodCode, DataTableRules.ValueInvalidText());
}
}

if (Field.HasValue(rw.ValLifeStageCode) || Field.HasValue(rw.ValLifeStageID))
{
rwItem = null;

if (Field.HasValue(rw.ValLifeStageCode))
{
rwItem = CodeDataSetRules.GetCodeRowByCode(dsCode, rw.ValCollID, rw.ValLifeStageCode, CodeListType.LifeStage);
}
else
{
rwItem = CodeDataSetRules.GetCodeRowByID(dsCode, rw.ValCollID, rw.ValLifeStageID, CodeListType.LifeStage);
}

if (rwItem != null)
{
rw.ValLifeStageID = rwItem.ValCodeID;
rw.ValLifeStageCode = rwItem.ValCodeValue;
}
else
{
rw.SetColumnError(rw.Table.ColLifeStageCode, DataTableRules.ValueInvalidText());
}
}

if (Field.HasValue(rw.ValAgeCode) || Field.HasValue(rw.ValAgeID))
{
rwItem = null;

if (Field.HasValue(rw.ValAgeCode))
{
rwItem = CodeDataSetRules.GetCodeRowByCode(dsCode, rw.ValCollID, rw.ValAgeCode, CodeListType.Age);
}
else
{
rwItem = CodeDataSetRules.GetCodeRowByID(dsCode, rw.ValCollID, rw.ValAgeID, CodeListType.Age);
}

if (rwItem != null)
{
rw.ValAgeID = rwItem.ValCodeID;
rw.ValAgeCode = rwItem.ValCodeValue;
}
else
{
rw.SetColumnError(rw.Table.ColAgeCode, DataTableRules.ValueInvalidText());
}
}

if (Field.HasValue(rw.ValSexTypeCode) || Field.HasValue(rw.ValSexTypeID))
{
rwItem = null;

if (Field.HasValue(rw.ValSexTypeCode))
{
rwItem = CodeDataSetRules.GetCodeRowByCode(dsCode, rw.ValCollID, rw.ValSexTypeCode, CodeListType.SexType);
}
else
{
rwItem = CodeDataSetRules.GetCodeRowByID(dsCode, rw.ValCollID, rw.ValSexTypeID, CodeListType.SexType);
}

if (rwItem != null)
{
rw.ValSexTypeID = rwItem.ValCodeID;
rw.ValSexTypeCode = rwItem.ValCodeValue;
}
else
{
rw.SetColumnError(rw.Table.ColSexTypeCode, DataTableRules.ValueInvalidText());
}
}

if (!DatePartial.IsValid(rw.ValReceivedDate))
{
rw.SetColumnError(rw.Table.ColReceivedDate, DataTableRules.ValueInvalidText());
}

if (Field.HasValue(rw.ValIpenNumber) && !IPENnumber.IsValid(dsCode, Field.ToString(rw.ValIpenNumber)))
{
rw.SetColumnError(rw.Table.ColIpenNumber, DataTableRules.ValueInvalidText());
}

if (Field.HasValue(rw.ValRestrictCode) || Field.HasValue(rw.ValRestrictID))
{
Pellavo.Data.Common.RestrictionTable tb = dsCode.RestrictionTable;
Pellavo.Data.Common.RestrictionTableRow rwRestrict = null;

if (Field.HasValue(rw.ValRestrictCode))
{
rwRestrict = (Pellavo.Data.Common.RestrictionTableRow)DataTableRules.FindRowByField(tb, tb.ColRestrictCode, Field.ToString(rw.ValRestrictCode));
}
else
{
rwRestrict = tb.FindByRestrictID(System.Convert.ToInt32(rw.ValRestrictID));
}

if (rwRestrict != null)
{
rw.ValRestrictID = rwRestrict.ValRestrictID;
rw.ValRestrictCode = rwRestrict.ValRestrictCode;
}
else
{
rw.SetColumnError(rw.Table.ColRestrictCode, DataTableRules.ValueInvalidText());
}
}

// Determination date falls back to the collection date, which by now may have come from the plot.
// The result is then validated like the other partial dates.
if (!Field.HasValue(rw.ValDetDate))
{
rw.ValDetDate = rw.ValCollDate;
}

if (!DatePartial.IsValid(rw.ValDetDate))
{
rw.SetColumnError(rw.Table.ColDetDate, DataTableRules.ValueInvalidText());
}

if (Field.HasValue(rw.ValDetLevelCode) || Field.HasValue(rw.ValDetLevelID))
{
rwItem = null;

if (Field.HasValue(rw.ValDetLevelCode))
{
rwItem = CodeDataSetRules.GetCodeRowByCode(dsCode, rw.ValCollID, rw.ValDetLevelCode, CodeListType.DetLevel);
}
else
{
rwItem = CodeDataSetRules.GetCodeRowByID(dsCode, rw.ValCollID, rw.ValDetLevelID, CodeListType.DetLevel);
}

if (rwItem != null)
{
rw.ValDetLevelID = rwItem.ValCodeID;
rw.ValDetLevelCode = rwItem.ValCodeValue;
}
else
{
rw.SetColumnError(rw.Table.ColDetLevelCode, DataTableRules.ValueInvalidText());
}
}

// A resolved determination team overwrites DetPerson with the team's individual names.
if (Field.HasValue(rw.ValDetTeamAbbrev) || Field.HasValue(rw.ValDetTeamID))
{
Pellavo.Data.Common.TeamTable tb = dsCode.TeamTable;
Pellavo.Data.Common.TeamTableRow rwDetTeam = null;

if (Field.HasValue(rw.ValDetTeamAbbrev))
{
rwDetTeam = (Pellavo.Data.Common.TeamTableRow)DataTableRules.FindRowByField(tb, tb.ColAbbrev, Field.ToString(rw.ValDetTeamAbbrev));
}
else
{
rwDetTeam = tb.FindByTeamID(System.Convert.ToInt32(rw.ValDetTeamID));
}

if (rwDetTeam != null)
{
rw.ValDetTeamID = rwDetTeam.ValTeamID;
rw.ValDetTeamAbbrev = rwDetTeam.ValAbbrev;
rw.ValDetPerson = rwDetTeam.ValIndNames;
}
else
{
rw.SetColumnError(rw.Table.ColDetTeamAbbrev, DataTableRules.ValueInvalidText());
}
}

// Runs after team resolution, so DetPerson falls back to Collector only when no team supplied a
// name.
if (!Field.HasValue(rw.ValDetPerson))
{
rw.ValDetPerson = rw.ValCollector;
}

// Base post-processing runs last, after all values and errors for this row are settled.
base.PostValidate(rw);
}


/// <summary>
/// Returns true without a query unless the update kind is HasSome and PopNo or PopSpecNo changed. A
/// new row counts as changed. Otherwise it asks CollectionAccess whether the pair is unique within
/// the row's collection.
/// </summary>
private static bool IsUniquePopNo(DbSettings cnConn, Pellavo.Data.Common.ExCollObjectTableRow rw)
{
if (!rw.ValExUpdKind.Equals(ExUpdKindType.HasSome))
{
return true;
}

bool bUnique;
if (IsDataChanged(rw, rw.Table.ColPopNo) || IsDataChanged(rw, rw.Table.ColPopSpecNo))
{
// The access object is disposed as soon as the single query returns.
using (Pellavo.Data.Access.CollectionAccess dba = new Pellavo.Data.Access.CollectionAccess(cnConn))
{
bUnique = dba.IsUniquePopNo(rw.ValCollID, 0, rw.ValPopNo, rw.ValPopSpecNo);
}
}
else
{
return true;
}

return bUnique;
}


/// <summary>
/// Same gating as IsUniquePopNo, with one extra condition: the database is queried only when the
/// collection's data says accession-number-cons is in use. Otherwise the value is accepted as
/// unique.
/// </summary>
private static bool IsUniqueAccNoCons(DbSettings cnConn, Pellavo.Data.Common.ExCollObjectTableRow rw, Pellavo.Data.Common.CodeDataSet dsCode)
{
if (!rw.ValExUpdKind.Equals(ExUpdKindType.HasSome))
{
return true;
}

Pellavo.Data.Common.CollectionTableRow collData = CollectionTableRules.GetCollData(dsCode.CollectionTable, rw.ValCollID);
bool bUnique;
if (IsDataChanged(rw, rw.Table.ColAccNoCons) && CollectionTableRules.UseAccNoCons(collData))
{
using (Pellavo.Data.Access.CollectionAccess dba = new Pellavo.Data.Access.CollectionAccess(cnConn))
{
bUnique = dba.IsUniqueAccNoCons(rw.ValCollID, 0, rw.ValAccNoCons);
}
}
else
{
return true;
}

return bUnique;
}


/// <summary>
/// A row with no Original version, such as a newly added row, always counts as changed. Otherwise
/// Field.HasChanged compares the current value with the original.
/// </summary>
private static bool IsDataChanged(DataRow rw, DataColumn col)
{
return !rw.HasVersion(DataRowVersion.Original) || Field.HasChanged(rw[col, DataRowVersion.Current], rw[col, DataRowVersion.Original]);
}
}
}
