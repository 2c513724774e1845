/*
 * Finds one row of a CodeDataSet's code list table by code value or code ID, optionally also by
 * item type, and always restricted to one code list type. Each finder builds matching arrays of
 * columns and string values, with the code list type converted to its integer text. It passes them
 * to DataTableRules.FindRowByField and hands the result to FilterByCollection. That returns the
 * row only when the row's collection ID appears in the caller's comma-separated collection list. A
 * missing row and a row from another collection both yield null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Data;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

internal sealed class CodeListLookup { public CodeListLookup(){}
internal static CodeListTableRow FindByCodeValue(CodeDataSet dataSet, object collIds, object codeValue, CodeListType codeListType) {
		 CodeListTable table = dataSet.CodeListTable; return FilterByCollection(DataTableRules.FindRowByField(table, new DataColumn[] { table.ColCodeValue, table.ColCodeListTypeID }, new string[] { Field.ToString(codeValue), Convert.ToInt32(codeListType).ToString() }) as CodeListTableRow, collIds); } internal static CodeListTableRow FindByCodeValueAndItemType(CodeDataSet dataSet, object collIds, object codeValue, object itemType, CodeListType codeListType) {
		 CodeListTable table = dataSet.CodeListTable; return FilterByCollection(DataTableRules.FindRowByField(table, new DataColumn[] { table.ColCodeValue, table.ColItemTypeID, table.ColCodeListTypeID }, new string[] { Field.ToString(codeValue), Field.ToString(itemType), Convert.ToInt32(codeListType).ToString() }) as CodeListTableRow, collIds); } internal static CodeListTableRow FindByCodeId(CodeDataSet dataSet, object collIds, object codeId, CodeListType codeListType) {
		 CodeListTable table = dataSet.CodeListTable; return FilterByCollection(DataTableRules.FindRowByField(table, new DataColumn[] { table.ColCodeID, table.ColCodeListTypeID }, new string[] { Field.ToString(codeId), Convert.ToInt32(codeListType).ToString() }) as CodeListTableRow, collIds); } internal static CodeListTableRow FindByCodeIdAndItemType(CodeDataSet dataSet, object collIds, object codeId, object itemType, CodeListType codeListType) {
		CodeListTable table = dataSet.CodeListTable; return FilterByCollection(DataTableRules.FindRowByField(table, new DataColumn[] { table.ColCodeID, table.ColItemTypeID, table.ColCodeListTypeID }, new string[] { Field.ToString(codeId), Field.ToString(itemType), Convert.ToInt32(codeListType).ToString() }) as CodeListTableRow, collIds); } internal static CodeListTableRow FilterByCollection(CodeListTableRow row, object collIds) {

		if (row == null) return null;

		// Both sides are wrapped in commas so only whole entries match. With collIds "3,7", a row
		// of collection 7 tests ",3,7," for ",7," and is kept, while collection 17 looks for
		// ",17," and is dropped. Entries written with spaces, such as "3, 7", do not match.
		if (!("," + (collIds == null ? null : collIds.ToString()) + ",").Contains("," + (row.ValCollID == null ? null : row.ValCollID.ToString()) + ",")) return null;

		return row;

	} }
