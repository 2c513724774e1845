/*
 * Validates rows of the template table and writes stored template content to disk. Table-level
 * Validate raises SyncTable, then runs row-level Validate on each row, which assigns IDs, checks
 * the name and content, and fills the Active default. GetTemplate loads the content column from
 * the database. SaveTemplateFile uses it to write one active template, found by exact name, into a
 * directory. GetTemplateFileList gathers the names of active templates that match a wildcard
 * pattern.
 */
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Generic;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace	Pellavo.Data.Rules
{
 public	class TemplateTableRules :
		DataTableRules
 {
  /// <summary>
  /// Supplies new IDs for rows whose template ID is null or negative.
  /// </summary>
  private IdGen idg = new IdGen();

  public override event TableRulesSyncTableEventHandler SyncTable;

  public override event TableRulesSyncRowEventHandler SyncRow;

  public override void FormatSeek(
		DataRow		rwBase)
  {
  }

  public override void Validate(
		DbSettings		dbSettings,
		DataTable		dtBase,
		ILookupDataSet		lookupDataSet)
  {
   TemplateTable			tbl	=(TemplateTable)dtBase;

   if (SyncTable != null)
   {
    SyncTable(dtBase, new EventArgs());
   }

//Validate each row 
   for (int i=0; i<tbl.Count; i++)
   {
    Validate(dbSettings, tbl[i], lookupDataSet);
   }
  }

  public override void Validate(
		DbSettings		dbSettings,
		DataRow		rwBase,
		ILookupDataSet		lookupDataSet)
  {
   TemplateTableRow	rw	= (TemplateTableRow)rwBase;

//Clear all errors 
   if (rw.HasErrors) rw.ClearErrors();

//Force edit so it's validated
   rw.EndEdit();

//Skip if going to be deleted   
   if (rw.RowState == DataRowState.Deleted)
    return;      

   // SyncRow handlers run after EndEdit and may delete or detach the row, so the row state is
   // checked again below.
   if (SyncRow != null)
    SyncRow(rw, new EventArgs());

//Skip if deleted or if detached (invalid row reference).
   if (rw.RowState == DataRowState.Deleted
		|| rw.RowState == DataRowState.Detached)
    return;      

//Skip if unchanged.
   if (rw.RowState == DataRowState.Unchanged)
    return;

   // Null or negative IDs get a fresh ID from idg; zero and positive IDs are kept as they are.
   if (Convert.IsDBNull(rw.ValTemplateID)
		|| Convert.ToInt32(rw.ValTemplateID) < 0)
   {
    rw.ValTemplateID =
		idg.NextId(dbSettings, rw.Table);
   }

   // The name must carry an extension: "report" gets an error, "report.docx" passes.
   if (Path.GetExtension(Field.ToString(rw.ValTemplateName)).Length == 0)
    rw.SetColumnError(rw.Table.ColTemplateName, ValueInvalidText());

   // Content is fetched from the database only when it is not already loaded.
   if (Convert.IsDBNull(rw.ValTemplateContent))
   {
    GetTemplate(dbSettings, rw);
   }

   // If the content still lacks a value, the error is placed on the name column, not on the
   // content column.
   if (!Field.HasValue(rw.ValTemplateContent))
    rw.SetColumnError(rw.Table.ColTemplateName, ValueInvalidText());

//Set default value.
   if (Convert.IsDBNull(rw.ValActive))
    rw.ValActive = true;

//Post Validate the row. 
   PostValidate(rw);
  }

  public static void GetTemplate(
		DbSettings dbSettings,
		TemplateTableRow	rw)
  {
   DataSetAccess	access	= new DataSetAccess(dbSettings);
   try
   {
    rw = (TemplateTableRow)
		access.GetFieldData(rw, new DataColumn[] { rw.Table.ColTemplateContent });
   }
   finally
   {
    access.Dispose();
   }
  }

  public static string SaveTemplateFile(
		DbSettings dbSettings,
		string templateFile,
		string directory,
		TemplateTable tblTemplate)
  {
   if (!Field.HasValue(templateFile))
    return null;

   TemplateTableRow rwTemplate
	= FindRowByField(tblTemplate, 
		tblTemplate.ColTemplateName, templateFile) as TemplateTableRow;

   // Returns null when no row has exactly this name or when the row's Active is not true.
   if (rwTemplate == null || !rwTemplate.ValActive.Equals(true))
    return null;

   GetTemplate(dbSettings, rwTemplate);

   byte[]	arr	= (byte[])rwTemplate.ValTemplateContent;

   Directory.CreateDirectory(directory);

   string	path	= Path.Combine(
		directory, 
		Field.ToString(rwTemplate.ValTemplateName));

   FileInfo	fi	= new FileInfo(path);

   // An existing file has its attributes reset to Normal so that a read-only copy can be deleted;
   // a failed delete is ignored, and FileMode.Create below then truncates the file.
   if (fi.Exists)
   {
    try
    {
     fi.Attributes = FileAttributes.Normal;
     fi.Delete();
    }
    catch
    {
    }
   }

   FileStream	fs	= fi.Open(FileMode.Create, FileAccess.Write);
   try
   {
    fs.Write(arr, 0, arr.Length);
   }
   finally
   {
    if (fs != null)
     fs.Dispose();
   }

   fi.Attributes = FileAttributes.Normal;

   return path;
  }

  /// <summary>
  /// Appends to res, without clearing it first, the names of active rows that match the wildcard
  /// templateFile; an empty pattern adds nothing.
  /// </summary>
  public static void GetTemplateFileList(
		DbSettings dbSettings,
		string templateFile,
		TemplateTable tblTemplate,
		List<string> res)
  {
   if (!Field.HasValue(templateFile))
    return;

   foreach (TemplateTableRow rwTemplate in tblTemplate)
   {
    if	(rwTemplate.ValActive.Equals(true)
		&& Regex.IsMatch(
			Field.ToString(rwTemplate.ValTemplateName),
			GetRegex(templateFile)))
    {
    res.Add(Field.ToString(rwTemplate.ValTemplateName));
    }
   }
  }

  private static string GetRegex(string s)
  {
   // Escapes the pattern, then turns each escaped asterisk back into ".*": "inv*.docx" becomes
   // "^inv.*\.docx$", which matches "invoice.docx" but not "invoice.docx.bak".
   return @"^" + Regex.Escape(s).Replace(@"\*", @".*") + @"$";
  }

 }
}
