/*
 * Edits one scheduled task action through an options grid. The user picks a command in a combo
 * box, and ShowCommandOptions fills dtOptions with that command's option rows. Each row's value
 * comes from GetOptionValue: from the parsed saved arguments in the static parsedOptions, from the
 * Action's own fields, or from a default. On load, LoadAction reads the incoming ExecAction, and
 * for the console program ParseArguments parses its argument string with the command line parser.
 * Setting the combo value then triggers the option build, so parsedOptions must already be set.
 * Running the execute action validates the rows, and BuildAction writes Path, Arguments and
 * WorkingDirectory back into the Action before the form closes with DialogResult.Yes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32.TaskScheduler;
using Caltevan.Data.Rules;
using Pellavo.Data.Rules;
using Pellavo.Data.Common;
using CalviTix;
using Action = Caltevan.Windows.Forms.Action;
using CommandLine;
using LoggingSubOptions = CalviTix.LoggingSubOptions;
using LogonSubOptions = CalviTix.LogonSubOptions;
using ImportDataSubOptions = CalviTix.ImportDataSubOptions;
using ExportDataSubOptions = CalviTix.ExportDataSubOptions;
using QueryDataSubOptions = CalviTix.QueryDataSubOptions;
using ReportSubOptions = CalviTix.ReportSubOptions;

namespace WinApp.Forms
{
	/// <summary>
	/// Modal editor form; the caller assigns Action before showing it and reads Action back when
	/// the result is DialogResult.Yes.
	/// </summary>
	public class TaskEditorForm : Caltevan.Windows.Forms.BaseForm
	{
		/// <summary>
		/// Executable name of the console program. LoadAction compares it with Action.Path to tell
		/// console tasks from external programs, and BuildAction writes it into Action.Path.
		/// </summary>
		private string consoleProgram = string.Format(Strings.PROGRAM_CONS, SysConfig.Value.SystemCode); //コンソールプログラム名
		private CodeDataSetRules codeRules = new Pellavo.Data.Rules.CodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
		/// <summary>
		/// Verb options object from the last successful ParseArguments, or null when there are no
		/// saved arguments. While it is null, GetOptionValue falls back to defaults or the Action's
		/// fields. It is static, so every instance shares it, and OnLoad resets it to null before
		/// LoadAction runs.
		/// </summary>
		private static object parsedOptions;

		public TaskEditorForm()
		{
			this.InitializeComponent();
			Utility.ScaleEditorButton(this);
			Utility.ScaleEditorButton(this, components);

			// The Save button only sets DialogResult.No through OnCloseButtonClick; the Action is
			// built by the execute action instead.
			m_BtnSave.Click			+= this.OnCloseButtonClick;

			// Any change of command rebuilds the whole option list. A null selection empties the
			// grid, and an exception from the build is shown in the status bar with the grid
			// emptied, so no half-built option list remains.
			this.m_cboCmd.SelectedValueChanged += (e, v) =>
			{
				this.ShowMessage();
				if (this.m_cboCmd.EditValue == null)
				{
					this.dtOptions.Clear();
				}
				else
				{
					try
					{
						this.ShowCommandOptions(Field.ToString(this.m_cboCmd.EditValue));
					}
					catch (Exception ex)
					{
						this.ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Error, Strings.SETERROR, ex.ToString());
						this.dtOptions.Clear();
					}
				}
			};

			// The cell editor is chosen per row from its OptionEditor value, and the shown editor
			// gets its maximum length from the shared grid helper.
			this.gridView.CustomRowCellEdit += this.OnCustomRowCellEdit;
			this.gridView.ShownEditor       += Caltevan.XtraEditors.XtraGrid.SetGridEditorMaxlength;
			// Changing the collection in a row re-filters the report filter lookup, and parsing
			// turns the typed text into an int collection number.
			this.m_rieCollID.EditValueChanged += this.OnCollIdEditValueChanged;
			this.m_rieCollID.ParseEditValue   += this.OnCollIdParseEditValue;
			this.m_rieOutFile.ButtonPressed += this.OnOutFileButtonPressed;
			this.m_rieImportFile.ButtonPressed    += this.OnImportFileButtonPressed;
			// Browse button of the query file cell: opens a file dialog seeded with the current
			// cell text. Cancelling leaves the cell unchanged.
			this.m_rieQueryFilePath.ButtonPressed += (e, v) =>
			{
				Caltevan.XtraEditors.ButtonInputEdit inputEditor = e as Caltevan.XtraEditors.ButtonInputEdit;

				if (inputEditor == null)
				{
					return;
				}

				using (OpenFileDialog dlg = new OpenFileDialog())
				{
					//以下設定
					dlg.Title				= Strings.TASKCOMMAND_GETFILETITLE;  //タイトル
					dlg.FileName			= Field.ToString(inputEditor.EditValue); //既定のファイル名
					dlg.AddExtension		= true;									//拡張子自動付加
					dlg.DefaultExt			= ExportExecuteRules.FileExt;			//付加拡張子
					dlg.Filter				= Strings.TASK_EXPRESSQL_GEFILTER;		//ファイルフィルター
					dlg.CheckPathExists		= true;									//パスの存在チェック
					dlg.RestoreDirectory	= true;									//フォルダーを元に戻す

					if (dlg.ShowDialog(this) != DialogResult.OK)
					{
						return;
					}

					inputEditor.EditValue = dlg.FileName;
				}
			};

			this.m_rieExportFile.ButtonPressed	+= this.OnExportFileButtonPressed;
			this.m_rieWebFolder.ButtonPressed += this.OnWebFolderButtonPressed;
			// Browse button of the connection definition cell. The cell keeps single quotes and
			// the editor dialog receives double quotes; the result is converted back and
			// Strings.DSN_DESC is replaced with the system name. A null from GetUpdatedConnDef
			// leaves the cell as it was.
			this.m_rieConnDef.ButtonPressed += (e, v) =>
			{
				Caltevan.XtraEditors.ButtonInputEdit inputEditor = e as Caltevan.XtraEditors.ButtonInputEdit;
				if (inputEditor == null)
				{
					return;
				}
				using (DbConnEditorForm frmDbConnEditor = new DbConnEditorForm())
				{
					// Swap ' for " so the dialog gets the definition in the form it loads.
					frmDbConnEditor.LoadConfigDef(Field.ToString(inputEditor.EditValue).Replace('\'', '\"'));
					frmDbConnEditor.StartPosition = FormStartPosition.CenterParent;
					frmDbConnEditor.ShowDialog(this);

					string def = frmDbConnEditor.GetUpdatedConnDef();
					if (def != null)
					{
						// Swap back to single quotes before storing, matching the form the cell
						// held on entry.
						inputEditor.EditValue = def.Replace('\"', '\'').Replace(Strings.DSN_DESC, SysConfig.Value.SystemName);
					}
				}
			};

			// Browse button of the report output file cell. OverwritePrompt is off because the
			// dialog only picks a path here and nothing is written.
			this.m_rieReportOutFile.ButtonPressed += (e, v) =>
			{
				Caltevan.XtraEditors.ButtonInputEdit inputEditor = e as Caltevan.XtraEditors.ButtonInputEdit;

				if (inputEditor == null)
				{
					return;
				}

				using (SaveFileDialog dlg = new SaveFileDialog())
				{
					//以下設定
					dlg.Title				= Strings.TASKCOMMAND_SAVEFILETITLE;  //タイトル
					dlg.FileName			= Field.ToString(inputEditor.EditValue); //既定のファイル名
					dlg.AddExtension		= true;									//拡張子自動付加
					dlg.DefaultExt			= ReportRules.FileExt;					//付加拡張子
					dlg.Filter				= Strings.TASKCOMMAND_IMPORTFILTER; //ファイルフィルター
					dlg.CheckPathExists		= true;									//パスの存在チェック
					dlg.RestoreDirectory	= true;									//フォルダーを元に戻す
					dlg.OverwritePrompt		= false;								//上書き確認は不要

					if (dlg.ShowDialog(this) != DialogResult.OK)
					{
						return;
					}

					inputEditor.EditValue = dlg.FileName;
				}
			};
		}

		/// <summary>
		/// Order matters: the data bindings and filters are set up first, then the command list is
		/// filled, and only then is the saved action loaded. Loading may select a command, which
		/// builds the option rows against these bindings.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Replace the designer's dataset with the shared one and rebind every binding source,
			// so the template and filter lookups read the loaded data.
			this.dsCode = StaticDataSet.Code;
			Caltevan.Windows.Forms.DataBinding.RebindBindingSource(this.components, this.dsCode);

			int gridRowHeight = Utility.CalcGridRowHeight();
			Utility.SetGridRowHeightAll(this, gridRowHeight);
			this.gridControl.ForceInitialize();

			// Single quotes are doubled for use inside a quoted filter literal; for example ab'c
			// becomes ab''c.
			string userInit = Pellavo.Data.Rules.UserCredDataSetRules.UserInit(StaticDataSet.UserCred).Replace("'", "''");
			// Hide option rows whose group is empty; every row added by ShowCommandOptions carries
			// a group.
			this.dtOptions.DefaultView.RowFilter = this.dtOptions.ColOptionGroup.ColumnName + " <> ''";
			// Limit both template lookups to the current user's templates: report mail templates
			// for the EMailTemplate editor and task mail templates for the error mail editor.
			this.bsTemplate.Filter = this.dsCode.EMailTemplateTable.ColUserName.ColumnName + " = '" + userInit + "' AND " + this.dsCode.EMailTemplateTable.ColTemplateType?.ToString() + " = " + ((int)EMailTemplateType.Report_mail).ToString();
			this.bsErrTemplate.Filter = this.dsCode.EMailTemplateTable.ColUserName.ColumnName + " = '" + userInit + "' AND " + this.dsCode.EMailTemplateTable.ColTemplateType?.ToString() + " = " + ((int)EMailTemplateType.Task_mail).ToString();

			// Start the report filter list on the user's own collection; GetOptionValue may switch
			// it to a saved collection later.
			this.SetFilterCodeFilter(Pellavo.Data.Rules.UserCredDataSetRules.CollID(StaticDataSet.UserCred));

			// Each item's value is a TaskCommand constant, so EditValue can be compared directly
			// with those constants in ShowCommandOptions, BuildAction and ParseArguments.
			this.m_cboCmd.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(Strings.COREMASERVER, TaskCommand.UploadWebExpl));
			this.m_cboCmd.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(TaskCommand.Report, TaskCommand.Report));
			this.m_cboCmd.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(Strings.EXPORTDATA, TaskCommand.ExportData));
			this.m_cboCmd.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(Strings.IMPORTDATA, TaskCommand.ImportData));
			this.m_cboCmd.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(Strings.QUERYDATA, TaskCommand.QueryData));
			this.m_cboCmd.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(Strings.EXTERNALPROGRAM, TaskCommand.ExternalProgram));

			// Clear any parsed options left by another instance before LoadAction may set new
			// ones.
			parsedOptions = null;
			this.LoadAuthCollections();
			this.LoadAction();
		}

		/// <summary>
		/// The caller assigns it before the form loads. LoadAction reads it, and BuildAction
		/// overwrites its Path, Arguments and WorkingDirectory.
		/// </summary>
		[CLSCompliant(false)]
		public ExecAction Action { get; set; }

		/// <summary>
		/// Binds the collection lookup editor to the collections the current user may use.
		/// </summary>
		private void LoadAuthCollections()
		{
			this.dtAuthColls = Pellavo.Data.Rules.UserCredDataSetRules.GetAuthCollections(StaticDataSet.UserCred);
			this.m_rieCollID.DataSource = this.dtAuthColls;
		}

		/// <summary>
		/// Runs only for the OptionValue column and picks a repository item by the row's
		/// OptionEditor string. For example, the PASSWORD row added with Editor.Password gets the
		/// masked editor. An empty or unknown editor string falls to the plain text editor.
		/// </summary>
		private void OnCustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
			if (e.Column.FieldName == this.dtOptions.ColOptionValue.ColumnName)
			{
				TaskOptionTableRow optionRow = gridView.GetDataRow(e.RowHandle) as TaskOptionTableRow;
				if (optionRow == null)
				{
					return;
				}

				string editor = Field.ToString(optionRow.ValOptionEditor);
				switch (editor)
				{
					case ConsoleOption.Editor.LookDyn:
						e.RepositoryItem = this.m_rieCollID;
						break;
					case ConsoleOption.Editor.CheckEdit:
						e.RepositoryItem = this.m_rieExternalOutput;
						break;
					case ConsoleOption.Editor.Password:
						e.RepositoryItem = this.m_riePassword;
						break;
					case ConsoleOption.Editor.ErrMailTemplate:
						e.RepositoryItem = this.m_rieErrMailTemplate;
						break;
					case ConsoleOption.Editor.EMailTemplate:
						e.RepositoryItem = this.m_rieEMailTemplate;
						break;
					case ConsoleOption.Editor.QueryFilter:
						e.RepositoryItem = this.m_rieFilterCode;
						break;
					case ConsoleOption.Editor.OutFile:
						e.RepositoryItem = this.m_rieOutFile;
						break;
					case ConsoleOption.Editor.ImportFile:
						e.RepositoryItem = this.m_rieImportFile;
						break;
					case ConsoleOption.Editor.QueryFile:
						e.RepositoryItem = this.m_rieQueryFilePath;
						break;
					case ConsoleOption.Editor.ExportFile:
						e.RepositoryItem = this.m_rieExportFile;
						break;
					case ConsoleOption.Editor.ReportOutFile:
						e.RepositoryItem = this.m_rieReportOutFile;
						break;
					case ConsoleOption.Editor.WebFolder:
						e.RepositoryItem = this.m_rieWebFolder;
						break;
					case ConsoleOption.Editor.ConnectionDef:
						e.RepositoryItem = this.m_rieConnDef;
						break;
					case ConsoleOption.Editor.Memo:
						e.RepositoryItem = this.m_riePopUpMemoE;
						break;
					default:
						e.RepositoryItem = this.m_rieTextEdit;
						break;
				}
			}
		}

		/// <summary>
		/// Rebuilds dtOptions for one command. Commands in CommandsContainingCollId get the
		/// database, logon rows. They then get import, export and report rows for each list that
		/// contains the command, so a command in several lists gets all of those rows. QueryData
		/// and ExternalProgram are handled separately below. Exceptions propagate to the combo
		/// handler.
		/// </summary>
		private void ShowCommandOptions(string command)
		{
			this.dtOptions.Clear();

			// The current database number is the default value for the DBNO row.
			int databaseNo = Pellavo.Data.Rules.DbConfig.GetCurrentDatabaseNo();
			// BeginUpdate is paired with EndUpdate in finally, so grid painting resumes even when
			// building a row throws.
			this.gridView.BeginUpdate();
			try
			{

			if (ConsoleOption.CommandsContainingCollId.Contains(command))
			{
				int collId = Pellavo.Data.Rules.UserCredDataSetRules.CollID(StaticDataSet.UserCred);
				// GetOptionValue returns this default unchanged for the database group whenever it
				// is non-empty, so the current database wins over the saved argument.
				this.AddOption(this.dtOptions, ConsoleOption.DBNO, Strings.TASKCOMMAND_DATABASE, Strings.TASKCOMMAND_DATABASEINFO, ConsoleOption.DataType.Int, string.Empty, databaseNo, true);
				// The default collection is the logged-in user's. GetOptionValue may replace it
				// with the saved one, and it also re-filters the report filters before the
				// FILTERCODE row is added.
				this.AddOption(this.dtOptions, ConsoleOption.COLLID, Strings.TASKCOMMAND_LOGON, Strings.TASKCOMMAND_COLLIDINFO, ConsoleOption.DataType.Int, ConsoleOption.Editor.LookDyn, collId, true);
				this.AddOption(this.dtOptions, ConsoleOption.USERINIT, Strings.TASKCOMMAND_LOGON, Strings.TASKCOMMAND_USERINITINFO, ConsoleOption.DataType.Text, string.Empty, string.Empty, true);
				this.AddOption(this.dtOptions, ConsoleOption.PASSWORD, Strings.TASKCOMMAND_LOGON, Strings.TASKCOMMAND_PASSWORDINFO, ConsoleOption.DataType.Text, ConsoleOption.Editor.Password, string.Empty, true);

				if (ConsoleOption.ImportCommands.Contains(command))
				{
					this.AddOption(this.dtOptions, ConsoleOption.IMPORTFILE, Strings.TASKCOMMAND_IMPORT, Strings.TASKCOMMAND_IMPORTFILENAMEINFO, ConsoleOption.DataType.Path, ConsoleOption.Editor.ImportFile, string.Empty, true);
					this.AddOption(this.dtOptions, ConsoleOption.IMPAUTOCOMMIT, Strings.TASKCOMMAND_IMPORT, Strings.TASKCOMMAND_IMPORTAUTOCOMMITINFO, ConsoleOption.DataType.Bool, ConsoleOption.Editor.CheckEdit, ConsoleOption.BOOL_9, false);
				}

				if (ConsoleOption.ExportCommands.Contains(command))
				{
					this.AddOption(this.dtOptions, ConsoleOption.EXPORTCMDFILE, Strings.TASKCOMMAND_EXPORT, Strings.TASKCOMMAND_EXPORTCMDFILENAMEINFO, ConsoleOption.DataType.Path, ConsoleOption.Editor.QueryFile, string.Empty, true);
					this.AddOption(this.dtOptions, ConsoleOption.EXPORTFILE, Strings.TASKCOMMAND_EXPORT, Strings.TASKCOMMAND_EXPORTFILENAMEINFO, ConsoleOption.DataType.Path, ConsoleOption.Editor.ExportFile, string.Empty, true);
					this.AddOption(this.dtOptions, ConsoleOption.ZIP, Strings.TASKCOMMAND_EXPORT, Strings.TASKCOMMAND_ZIPINFO, ConsoleOption.DataType.Bool, ConsoleOption.Editor.CheckEdit, ConsoleOption.BOOL_9, false);
				}

				if (ConsoleOption.ReportCommands.Contains(command))
				{
					this.AddOption(this.dtOptions, ConsoleOption.FILTERCODE, TaskCommand.Report, Strings.TASKCOMMAND_FILTERCODEINFO, ConsoleOption.DataType.Text, ConsoleOption.Editor.QueryFilter, string.Empty, true);
					this.AddOption(this.dtOptions, ConsoleOption.OUTFILE, TaskCommand.Report, Strings.TASKCOMMAND_OUTFILENAMEINFO, ConsoleOption.DataType.Path, ConsoleOption.Editor.ReportOutFile, string.Empty, true);
					this.AddOption(this.dtOptions, ConsoleOption.ZIP, TaskCommand.Report, Strings.TASKCOMMAND_ZIPINFO, ConsoleOption.DataType.Bool, ConsoleOption.Editor.CheckEdit, ConsoleOption.BOOL_9, false);
					this.AddOption(this.dtOptions, ConsoleOption.REPORTMAIL, TaskCommand.Report, Strings.TASKCOMMAND_REPORTMAILINFO, ConsoleOption.DataType.Text, ConsoleOption.Editor.EMailTemplate, string.Empty, false);
				}
			}

			if (command == TaskCommand.QueryData)
			{
				// Query rows: connection, query text, output file and zip flag. The connection
				// value is decrypted when loaded and encrypted again in BuildAction.
				this.AddOption(this.dtOptions, ConsoleOption.CONNOTION, Strings.TASKCOMMAND_QUERY, Strings.TASKCOMMAND_DBCONINFO, ConsoleOption.DataType.Path, ConsoleOption.Editor.ConnectionDef, string.Empty, true);
				this.AddOption(this.dtOptions, ConsoleOption.QUERY, Strings.TASKCOMMAND_QUERY, Strings.TASKCOMMAND_QUERYINFO, ConsoleOption.DataType.Text, ConsoleOption.Editor.Memo, string.Empty, true);
				this.AddOption(this.dtOptions, ConsoleOption.OUTFILE, Strings.TASKCOMMAND_QUERY, Strings.TASKCOMMAND_QUERYOUTFILEINFO, ConsoleOption.DataType.Path, ConsoleOption.Editor.ExportFile, string.Empty, true);
				this.AddOption(this.dtOptions, ConsoleOption.ZIP, Strings.TASKCOMMAND_QUERY, Strings.TASKCOMMAND_ZIPINFO, ConsoleOption.DataType.Bool, ConsoleOption.Editor.CheckEdit, ConsoleOption.BOOL_9, false);
			}
			else if (command == TaskCommand.ExternalProgram)
			{
				// For an external program these three codes hold the program path, its arguments
				// and its working directory. GetOptionValue and BuildAction map them to
				// Action.Path, Arguments and WorkingDirectory.
				this.AddOption(this.dtOptions, TaskCommand.UploadWebFolder, TaskCommand.ExternalProgram, Strings.TASKCOMMAND_PROGRAMINFO, ConsoleOption.DataType.Text, string.Empty, string.Empty, true);
				this.AddOption(this.dtOptions, TaskCommand.UploadArguments, TaskCommand.ExternalProgram, Strings.TASKCOMMAND_ARGUMENTSINFO, ConsoleOption.DataType.Text, string.Empty, string.Empty, false);
				this.AddOption(this.dtOptions, TaskCommand.UploadCmpMailTempl, TaskCommand.ExternalProgram, Strings.TASKCOMMAND_WEBFOLDERINFO, ConsoleOption.DataType.Text, ConsoleOption.Editor.WebFolder, string.Empty, false);
			}

			// The view is grouped by OptionGroup, so groups are expanded to show their rows.
			this.gridView.ExpandAllGroups();
			}
			finally
			{
				this.gridView.EndUpdate();
			}
			// Focus the first row after painting resumes so editing starts at the top.
			this.gridView.FocusedRowHandle = 0;
		}

		/// <summary>
		/// Appends one option row. The stored value is resolved through GetOptionValue, so saved
		/// arguments replace the passed default. The required flag is what ValidateOptions checks
		/// later.
		/// </summary>
		private void AddOption(TaskOptionTable table, string code, string group, string text, string type, string editor, object value, bool required)
		{
			TaskOptionTableRow row = table.NewRow();
			row.ValOptionCode		= code;
			row.ValOptionGroup		= group;
			row.ValOptionText		= text;
			row.ValDataType			= type;
			row.ValOptionEditor		= editor;
			row.ValOptionValue		= this.GetOptionValue(code, value, group);
			row.ValOptionRequired	= required;
			table.AddRow(row);
		}

		/// <summary>
		/// Resolves a row's initial value in a fixed order. An external program row with nothing
		/// parsed takes its value from the Action's fields. Otherwise, with nothing parsed, or for
		/// a non-empty database value, the default is kept. The logon and logging fields come next,
		/// then fields specific to the parsed verb type. A code with no match gets an empty string.
		/// Flags come back lowercased, so a parsed CreateZip of true gives "true" for the ZIP row
		/// in place of its default.
		/// </summary>
		private object GetOptionValue(string code, object value, string group)
		{
			object obj = parsedOptions;
			if (group == TaskCommand.ExternalProgram && obj == null) {
				if (code == TaskCommand.UploadWebFolder) {
					return Field.ToString(this.Action.Path);
				}
				else if (code == TaskCommand.UploadArguments) {
					return Field.ToString(this.Action.Arguments);
				}
				else if (code == TaskCommand.UploadCmpMailTempl) {
					return Field.ToString(this.Action.WorkingDirectory);
				}
				else {
					return value;
				}
			}

			if (obj == null)
			{
				return value;
			}
			if (group == Strings.TASKCOMMAND_DATABASE && Field.ToString(value) != string.Empty)
			{
				return value;
			}
			
			// The same parsed object is read as logon options for the COLLID, USERINIT and
			// PASSWORD rows.
			LogonSubOptions logonSubOptions = obj as LogonSubOptions;
			if (code == ConsoleOption.COLLID)
			{
				// A saved collection wins and the user's own is the fallback. The report filter
				// list is re-filtered to match, because the FILTERCODE row is added after this
				// one.
				var collId = logonSubOptions.Collection.HasValue ? logonSubOptions.Collection.Value : Pellavo.Data.Rules.UserCredDataSetRules.CollID(StaticDataSet.UserCred);
				this.SetFilterCodeFilter(collId);
				return collId;
			}
			else if (code == ConsoleOption.USERINIT)
			{
				return logonSubOptions.UserInit;
			}
			else if (code == ConsoleOption.PASSWORD)
			{
				// BuildAction stores the password encrypted in the arguments, so it is decrypted
				// here for display and editing.
				return TaskCrypt.Decrypt(logonSubOptions.Password);
			}

			// The logging fields are read through the same parsed object.
			LoggingSubOptions loggingSubOption = obj as LoggingSubOptions;
			if (code == ConsoleOption.LOGFILE)
			{
				return loggingSubOption.Logfile;
			}
			else if (code == ConsoleOption.EMAILCODE)
			{
				return loggingSubOption.EMailCode;
			}

			// Type checks pick which verb's fields apply. Each verb answers only its own codes;
			// anything else falls through to the empty string.
			if (obj is ImportDataSubOptions)
			{
				ImportDataSubOptions importDataSubOptions = obj as ImportDataSubOptions;
				if (code == ConsoleOption.IMPORTFILE)
				{
					return importDataSubOptions.ImportFile;
				}
				else if (code == ConsoleOption.IMPAUTOCOMMIT)
				{
					bool autocommit = importDataSubOptions.Autocommit;
					return autocommit.ToString().ToLower();
				}
			}
			else if (obj is ExportDataSubOptions)
			{
				ExportDataSubOptions exportDataSubOptions = obj as ExportDataSubOptions;
				if (code == ConsoleOption.EXPORTCMDFILE)
				{
					return exportDataSubOptions.CmdFile;
				}
				else if (code == ConsoleOption.EXPORTFILE)
				{
					return exportDataSubOptions.ExportFile;
				}
				else if (code == ConsoleOption.ZIP)
				{
					bool createZip = exportDataSubOptions.CreateZip;
					return createZip.ToString().ToLower();
				}
			}
			else if (obj is QueryDataSubOptions)
			{
				QueryDataSubOptions queryDataSubOptions = obj as QueryDataSubOptions;
				if (code == ConsoleOption.CONNOTION)
				{
					// The connection is stored encrypted by BuildAction and is shown decrypted
					// here.
					return TaskCrypt.Decrypt(queryDataSubOptions.Connection);
				}
				else if (code == ConsoleOption.QUERY)
				{
					return queryDataSubOptions.Query;
				}
				else if (code == ConsoleOption.OUTFILE)
				{
					return queryDataSubOptions.OutFile;
				}
				else if (code == ConsoleOption.ZIP)
				{
					bool createZip = queryDataSubOptions.CreateZip;
					return createZip.ToString().ToLower();
				}
			}
			else if (obj is ReportSubOptions)
			{
				ReportSubOptions reportSubOptions = obj as ReportSubOptions;
				if (code == ConsoleOption.FILTERCODE)
				{
					return reportSubOptions.FilterCode;
				}
				else if (code == ConsoleOption.OUTFILE)
				{
					return reportSubOptions.OutFile;
				}
				else if (code == ConsoleOption.ZIP)
				{
					bool createZip = reportSubOptions.CreateZip;
					return createZip.ToString().ToLower();
				}
				else if (code == ConsoleOption.REPORTMAIL)
				{
					return reportSubOptions.ReportEMailCode;
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Writes the edited options into Action and returns whether it did. It returns false with
		/// no rows, on failed validation (with DATAERROR shown), or on an exception (with
		/// TASKCONSERROR shown). The wait cursor is restored in finally in every case.
		/// </summary>
		private bool BuildAction(string command)
		{
			if (this.dtOptions.Count == 0)
			{
				return false;
			}

			try
			{
				this.ShowMessage();
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

				if (!this.ValidateOptions(command))
				{
					this.ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Error, Strings.DATAERROR);
					return false;
				}

				// An external program copies its three rows straight into the Action without
				// building a command line.
				if (command == TaskCommand.ExternalProgram)
				{
					foreach (TaskOptionTableRow row in this.dtOptions)
					{
						string optionCode = Field.ToString(row.ValOptionCode);
						string optionValue = Field.ToString(row.ValOptionValue);

						if (optionCode == TaskCommand.UploadWebFolder)
						{
							this.Action.Path = optionValue;
						}
						else if (optionCode == TaskCommand.UploadArguments)
						{
							this.Action.Arguments = optionValue;
						}
						else if (optionCode == TaskCommand.UploadCmpMailTempl)
						{
							this.Action.WorkingDirectory = optionValue;
						}
					}
				}
				else
				{
					// The command line starts with the command value and then gets one switch per
					// non-empty option. For example, with DBNO set to 2 and ZIP checked it becomes
					// command + SEPARATOR + DBNO + SEPARATOR + 2 + SEPARATOR + ZIP.
					string argument = Field.ToString(command);
					foreach (TaskOptionTableRow row in this.dtOptions)
					{
						string dataType = Field.ToString(row.ValDataType);
						string optionCode = Field.ToString(row.ValOptionCode);
						string optionValue = Field.ToString(row.ValOptionValue);

						// Empty values add nothing, so an optional option left blank produces no
						// switch at all.
						if (optionValue.Length == 0)
						{
							continue;
						}

						// Encryption happens before quoting; GetOptionValue decrypts the same
						// value when the task is reopened.
						if (optionCode == ConsoleOption.PASSWORD)
						{
							optionValue = TaskCrypt.Encrypt(optionValue);
						}
						if (optionCode == ConsoleOption.CONNOTION)
						{
							optionValue = TaskCrypt.Encrypt(optionValue);
						}
						
						// A flag adds only its code, and only when the value is neither BOOL_9 nor
						// "false" in any letter case; for example "true" adds the switch.
						if (dataType == ConsoleOption.DataType.Bool)
						{
							if (optionValue.ToLower() != ConsoleOption.BOOL_9 && optionValue.ToLower() != bool.FalseString.ToLower())
							{
								argument += ConsoleOption.SEPARATOR + optionCode;
							}
						}
						else
						{
							// Path and Text values are wrapped in the parser's quotation mark,
							// while Int values are appended bare.
							if (dataType == ConsoleOption.DataType.Path)
							{
								optionValue = CustomCommandLineParser.QUOTATION + optionValue + CustomCommandLineParser.QUOTATION;
							}
							else if (dataType == ConsoleOption.DataType.Text)
							{
								// Newlines in text, such as a multi-line query, are replaced with
								// the separator so the arguments stay on one line.
								optionValue = CustomCommandLineParser.QUOTATION + optionValue.Replace(System.Environment.NewLine, ConsoleOption.SEPARATOR) + CustomCommandLineParser.QUOTATION;
							}

							argument += ConsoleOption.SEPARATOR + optionCode + ConsoleOption.SEPARATOR + optionValue;
						}
					}

					// A console task always runs the console program from the folder of the
					// running executable.
					this.Action.Path = this.consoleProgram;
					this.Action.Arguments = argument;
					this.Action.WorkingDirectory = Path.GetDirectoryName(Application.ExecutablePath);
				}
				return true;
			}
			catch (Exception ex)
			{
				this.ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Error, Strings.TASKCONSERROR, ex.ToString());
				return false;
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// Does nothing without an Action or with an empty path. A console program path is parsed,
		/// and the parse selects the command. Any other path selects the external program entry,
		/// and because parsedOptions is still null its rows read the Action's fields.
		/// </summary>
		private void LoadAction()
		{
			if (this.Action == null || string.IsNullOrEmpty(this.Action.Path))
			{
				return;
			}

			if (this.Action.Path == this.consoleProgram)
			{
				this.ParseArguments(this.Action.Arguments);
			}
			else
			{
				this.m_cboCmd.EditValue = TaskCommand.ExternalProgram;
			}
		}

		/// <summary>
		/// Parses a saved argument string into parsedOptions and selects the matching command.
		/// Empty arguments leave parsedOptions null. A parse failure is thrown from the fail
		/// callback, caught below, and shown in the status bar.
		/// </summary>
		private void ParseArguments(string arguments)
		{
			if (string.IsNullOrEmpty(arguments))
			{
				parsedOptions = null;
				return;
			}

			try
			{
				VerbOptions verbOptions	= new VerbOptions();
				var formatedArguments	= StringExtensions.SplitArguments(arguments);
				// Option names are matched without regard to case, and help text goes to the error
				// stream rather than the form.
				CommandLine.Parser parser = new CommandLine.Parser(arg =>
				{
					arg.HelpWriter		= Console.Error;
					arg.CaseSensitive	= false;
				});

				parser.ParseArgumentsStrict(formatedArguments, verbOptions,
					(ind, consoleOptions) =>
					{
						// Stored before the combo value is set below, because setting it fires the
						// option build that reads parsedOptions.
						parsedOptions = consoleOptions;
					},
					() =>
					{
						throw new ArgumentException(Strings.TASKCONSOPTERROR);
					}
				);

				// A parsed type with no branch here leaves the combo unchanged.
				if (parsedOptions is UploadWebExplSubOptions)
				{
					this.m_cboCmd.EditValue = TaskCommand.UploadWebExpl;
				}
				else if (parsedOptions is ReportSubOptions)
				{
					this.m_cboCmd.EditValue = TaskCommand.Report;
				}
				else if (parsedOptions is ImportDataSubOptions)
				{
					this.m_cboCmd.EditValue = TaskCommand.ImportData;
				}
				else if (parsedOptions is ExportDataSubOptions)
				{
					this.m_cboCmd.EditValue = TaskCommand.ExportData;
				}
				else if (parsedOptions is QueryDataSubOptions)
				{
					this.m_cboCmd.EditValue = TaskCommand.QueryData;
				}
			}
			catch (Exception ex)
			{
				this.ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Error, Strings.TASKCONSERROR, ex.ToString());
			}
		}

		/// <summary>
		/// Marks every required row with an empty value by a column error on OptionValue and
		/// returns false if any row has errors. Old errors are cleared first, so a row fixed since
		/// the last try no longer counts. An empty command fails at once.
		/// </summary>
		private bool ValidateOptions(string command)
		{
			if (string.IsNullOrEmpty(command))
			{
				return false;
			}

			foreach (TaskOptionTableRow row in this.dtOptions)
			{
				if (row.HasErrors)
				{
					row.ClearErrors();
				}

				if (Field.ToString(row.ValOptionValue).Length == 0 && row.ValOptionRequired.Equals(true))
				{
					row.SetColumnError(row.Table.ColOptionValue, DataTableRules.ValueMissingText());
				}
			}

			return !this.dtOptions.HasErrors;
		}

		private void ClearCommand()
		{
			this.m_cboCmd.SelectedIndex = -1;
			this.dtOptions.Clear();
			this.ShowMessage();
		}

		/// <summary>
		/// Re-filters the report filter lookup. A collection of zero or less gives "0 = 1", which
		/// matches no row. Otherwise AND binds tighter than OR inside the parentheses: for
		/// collection 5 it shows report kind filters that are public in collection 5 together with
		/// any owned by the current user.
		/// </summary>
		private void SetFilterCodeFilter(int collId)
		{
			if (collId <= 0)
			{
				this.bsReportFilter.Filter = "0 = 1";
			}
			else
			{
				string userInit = Pellavo.Data.Rules.UserCredDataSetRules.UserInit(StaticDataSet.UserCred).Replace("'", "''");

				// 使用可能なフィルタ - use=1 and (owner_init='userinit' or collid=collid and sharing=1)
				var dst = this.dsCode.ReportFilterTable;
				this.bsReportFilter.Filter = dst.ColReportKind.ColumnName + " = " + ((int)ReportKindType.Report).ToString()
					+ " AND (" + dst.ColCollID.ColumnName + " = " + collId.ToString() + " AND " + dst.ColSharing.ColumnName + " = " + ((int)ReportFilterSharing.Public).ToString()
					+ " OR " + dst.ColOwnerInit.ColumnName + " = '" + userInit + "')";
			}
		}

		private void OnCollIdParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
		{
			// If the text does not parse, the user's collection set on the line below is kept.
			int collId = Pellavo.Data.Rules.UserCredDataSetRules.CollID(StaticDataSet.UserCred);
			// On success e.Value becomes an int, so the cell stores a number rather than the typed
			// text.
			int parsedCollId;
			if (int.TryParse(Field.ToString(e.Value), out parsedCollId))
			{
				collId = parsedCollId;
			}
			e.Value = collId;
		}

		/// <summary>
		/// Keeps the report filter lookup in step with the collection chosen in the grid.
		/// </summary>
		private void OnCollIdEditValueChanged(object sender, System.EventArgs e)
		{
			Caltevan.XtraEditors.LookDynEdit lookUpEditor = sender as Caltevan.XtraEditors.LookDynEdit;

			if (lookUpEditor == null)
			{
				return;
			}
			int collId = -1;
			// TryParse writes 0 on failure, replacing the -1, and 0 still produces the empty
			// filter list.
			int.TryParse(Field.ToString(lookUpEditor.EditValue), out collId);
			this.SetFilterCodeFilter(collId);
		}

		/// <summary>
		/// Browse button for output file cells; it uses the export list extension and filter.
		/// </summary>
		private void OnOutFileButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			Caltevan.XtraEditors.ButtonInputEdit inputEditor = sender as Caltevan.XtraEditors.ButtonInputEdit;

			if (inputEditor == null)
			{
				return;
			}

			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				//以下設定
				dlg.Title				= Strings.TASKCOMMAND_SAVEFILETITLE;  //タイトル
				dlg.FileName			= Field.ToString(inputEditor.EditValue); //既定のファイル名
				dlg.AddExtension		= true;									//拡張子自動付加
				dlg.DefaultExt			= ExportListRules.FileExt;				//付加拡張子
				dlg.Filter				= Strings.TASK_EXPDATASET_GEFILTER;		//ファイルフィルター
				dlg.CheckPathExists		= true;									//パスの存在チェック
				dlg.RestoreDirectory	= true;									//フォルダーを元に戻す
				dlg.OverwritePrompt		= false;								//上書き確認は不要

				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				inputEditor.EditValue = dlg.FileName;
			}
		}

		/// <summary>
		/// Browse button for the import file cell; it uses an open dialog, so the path must exist.
		/// </summary>
		private void OnImportFileButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			Caltevan.XtraEditors.ButtonInputEdit inputEditor = sender as Caltevan.XtraEditors.ButtonInputEdit;

			if (inputEditor == null)
			{
				return;
			}

			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				//以下設定
				dlg.Title				= Strings.TASKCOMMAND_GETFILETITLE;  //タイトル
				dlg.FileName			= Field.ToString(inputEditor.EditValue); //既定のファイル名
				dlg.AddExtension		= true;									//拡張子自動付加
				dlg.DefaultExt			= ReportRules.FileExt;					//付加拡張子
				dlg.Filter				= Strings.TASK_EXPDATASET_OPFILTER;		//ファイルフィルター
				dlg.CheckPathExists		= true;									//パスの存在チェック
				dlg.RestoreDirectory	= true;									//フォルダーを元に戻す

				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				inputEditor.EditValue = dlg.FileName;
			}
		}

		/// <summary>
		/// Browse button for export file cells, which is also used for the query output file.
		/// </summary>
		private void OnExportFileButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			Caltevan.XtraEditors.ButtonInputEdit inputEditor = sender as Caltevan.XtraEditors.ButtonInputEdit;

			if (inputEditor == null)
			{
				return;
			}

			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				//以下設定
				dlg.Title				= Strings.TASKCOMMAND_SAVEFILETITLE;  //タイトル
				dlg.FileName			= Field.ToString(inputEditor.EditValue); //既定のファイル名
				dlg.AddExtension		= true;									//拡張子自動付加
				dlg.DefaultExt			= ReportRules.FileExt;					//付加拡張子
				dlg.Filter				= Strings.REPORTOUTPUT_FILTER;			//ファイルフィルター
				dlg.CheckPathExists		= true;									//パスの存在チェック
				dlg.RestoreDirectory	= true;									//フォルダーを元に戻す
				dlg.OverwritePrompt		= false;								//上書き確認は不要

				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				inputEditor.EditValue = dlg.FileName;
			}
		}

		/// <summary>
		/// Picks an existing folder for the external program's working directory row; the new
		/// folder button is hidden.
		/// </summary>
		private void OnWebFolderButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			Caltevan.XtraEditors.ButtonInputEdit inputEditor = sender as Caltevan.XtraEditors.ButtonInputEdit;

			if (inputEditor == null)
			{
				return;
			}

			using (System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog())
			{
				dialog.SelectedPath = Field.ToString(inputEditor.EditValue);
				dialog.ShowNewFolderButton = false;
				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				inputEditor.EditValue = dialog.SelectedPath;
			}
		}

		/// <summary>
		/// Setting DialogResult on a modal form closes it, here with No, so the caller leaves the
		/// Action alone.
		/// </summary>
		private void OnCloseButtonClick(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.No;
		}

		/// <summary>
		/// Escape closes the form with No and returns true so the key goes no further; every other
		/// key takes the normal path.
		/// </summary>
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			if (keyData == System.Windows.Forms.Keys.Escape)
			{
				this.DialogResult = DialogResult.No;
			}
			else
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
			return true;
		}

		/// <summary>
		/// Closes with Yes only when BuildAction succeeds; otherwise the form stays open with the
		/// message shown.
		/// </summary>
		private void OnExecute(object sender, EventArgs e)
		{
			string command = Field.ToString(this.m_cboCmd.EditValue);
			if (this.BuildAction(command))
			{
				this.DialogResult = DialogResult.Yes;
			}
		}

		/// <summary>
		/// Keeps the execute action always enabled; the checks happen in BuildAction instead.
		/// </summary>
		private void OnExecuteUpdate(object sender, EventArgs e)
		{
			((Caltevan.Windows.Forms.Action)sender).Enabled = true;
		}

		/// <summary>
		/// Sends every message to the two status bar labels, with SYSTEMERROR as the fallback text.
		/// </summary>
		public override void ShowMessage(Caltevan.Windows.Forms.PanelMessageType type, string text, string info)
		{
			this.ShowMessage(this.lblStatusMessage, this.lblStatusResult, type, text, info, Strings.SYSTEMERROR);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Caltevan.Windows.Forms.HeaderPanel pnlHeader;
		private System.Windows.Forms.Label lblTitle;
		private Caltevan.Windows.Forms.Panel m_pnlUpExpl;
		private System.Windows.Forms.StatusStrip ssStatus;
		private System.Windows.Forms.ToolStripStatusLabel lblStatusMessage;
		private System.Windows.Forms.ToolStripStatusLabel lblStatusResult;
		private Caltevan.Windows.Forms.Panel m_pnlButton;
		private Caltevan.Windows.Forms.Panel m_pnlBody;
		private System.Windows.Forms.Button m_BtnSave;
		private System.Windows.Forms.Button m_CancelBtn;
		protected DevExpress.XtraGrid.GridControl gridControl;
		protected DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private System.Windows.Forms.Label lblExecute;
		private DevExpress.XtraEditors.ImageComboBoxEdit m_cboCmd;
		/// <summary>
		/// Grid data source with one row per option, grouped by OptionGroup and filtered in OnLoad
		/// to rows with a group.
		/// </summary>
		private Pellavo.Data.Common.TaskOptionTable dtOptions;
		private DevExpress.XtraGrid.Columns.GridColumn colOptionValue;
		private DevExpress.XtraGrid.Columns.GridColumn colOptionText;
		private System.Windows.Forms.OpenFileDialog m_ofdQueryFile;
		private System.Windows.Forms.SaveFileDialog m_sdFile;
		private Caltevan.Windows.Forms.ActionList m_alList;
		private Caltevan.Windows.Forms.Panel m_pnlBodyParent;
		private Caltevan.Windows.Forms.Panel m_pnlBodyChild;
		private DevExpress.XtraGrid.Columns.GridColumn colItemNo;
		/// <summary>
		/// Holds the editors that OnCustomRowCellEdit assigns per cell.
		/// </summary>
		private DevExpress.XtraEditors.Repository.PersistentRepository m_repPersistent;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit m_rieExternalOutput;
		private Caltevan.XtraEditors.RepositoryItemInputEdit m_rieTextEdit;
		private Caltevan.XtraEditors.RepositoryItemInputEdit m_riePassword;
		protected Pellavo.Data.Common.CodeDataSet dsCode;
		private System.Windows.Forms.BindingSource bsTemplate;
		private System.Windows.Forms.BindingSource bsErrTemplate;
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit m_rieErrMailTemplate;
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit m_rieEMailTemplate;
		/// <summary>
		/// Report filter lookup source, re-filtered by SetFilterCodeFilter whenever the collection
		/// changes.
		/// </summary>
		private System.Windows.Forms.BindingSource bsReportFilter;
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit m_rieFilterCode;
		private Caltevan.XtraEditors.RepositoryItemButtonInputEdit m_rieOutFile;
		private Caltevan.XtraEditors.RepositoryItemButtonInputEdit m_rieImportFile;
		private Caltevan.XtraEditors.RepositoryItemButtonInputEdit m_rieReportOutFile;
		private Caltevan.Windows.Forms.Action act2_Execute;
		/// <summary>
		/// Replaced in LoadAuthCollections with the user's authorized collections and bound to
		/// m_rieCollID.
		/// </summary>
		private Pellavo.Data.Common.UserRole02View dtAuthColls;
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit m_rieCollID;
		private System.Windows.Forms.BindingSource bsAuthColls;
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxecBasic;
		private Caltevan.XtraEditors.RepositoryItemButtonInputEdit m_rieQueryFilePath;
		private Caltevan.XtraEditors.RepositoryItemButtonInputEdit m_rieExportFile;
		private Caltevan.XtraEditors.RepositoryItemButtonInputEdit m_rieWebFolder;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit m_riePopUpMemoE;
		private Caltevan.XtraEditors.RepositoryItemButtonInputEdit m_rieConnDef;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container disposes everything created with it, including the binding sources,
			// the action list and the error provider.
			if( disposing )
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskEditorForm));
			this.pnlHeader = new Caltevan.Windows.Forms.HeaderPanel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.m_pnlUpExpl = new Caltevan.Windows.Forms.Panel();
			this.m_cboCmd = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.lblExecute = new System.Windows.Forms.Label();
			this.ssStatus = new System.Windows.Forms.StatusStrip();
			this.lblStatusMessage = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblStatusResult = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_pnlButton = new Caltevan.Windows.Forms.Panel();
			this.m_BtnSave = new System.Windows.Forms.Button();
			this.m_CancelBtn = new System.Windows.Forms.Button();
			this.m_pnlBody = new Caltevan.Windows.Forms.Panel();
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.dtOptions = new Pellavo.Data.Common.TaskOptionTable();
			this.m_repPersistent = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
			this.m_rieExternalOutput = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.m_rieTextEdit = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.m_riePassword = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.m_rieErrMailTemplate = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bsErrTemplate = new System.Windows.Forms.BindingSource(this.components);
			this.dsCode = new Pellavo.Data.Common.CodeDataSet();
			this.m_rieEMailTemplate = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bsTemplate = new System.Windows.Forms.BindingSource(this.components);
			this.m_rieFilterCode = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bsReportFilter = new System.Windows.Forms.BindingSource(this.components);
			this.m_rieOutFile = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
			this.m_rieImportFile = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
			this.m_rieReportOutFile = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
			this.m_rieCollID = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bsAuthColls = new System.Windows.Forms.BindingSource(this.components);
			this.dtAuthColls = new Pellavo.Data.Common.UserRole02View();
			this.m_rieQueryFilePath = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
			this.m_rieExportFile = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
			this.m_rieWebFolder = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
			this.m_riePopUpMemoE = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			this.m_rieConnDef = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colItemNo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colOptionValue = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colOptionText = new DevExpress.XtraGrid.Columns.GridColumn();
			this.m_ofdQueryFile = new System.Windows.Forms.OpenFileDialog();
			this.m_sdFile = new System.Windows.Forms.SaveFileDialog();
			this.m_alList = new Caltevan.Windows.Forms.ActionList(this.components);
			this.act2_Execute = new Caltevan.Windows.Forms.Action(this.components);
			this.m_pnlBodyParent = new Caltevan.Windows.Forms.Panel();
			this.m_pnlBodyChild = new Caltevan.Windows.Forms.Panel();
			this.dxecBasic = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
			this.pnlHeader.SuspendLayout();
			this.m_pnlUpExpl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_cboCmd.Properties)).BeginInit();
			this.ssStatus.SuspendLayout();
			this.m_pnlButton.SuspendLayout();
			this.m_pnlBody.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtOptions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieExternalOutput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieTextEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_riePassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieErrMailTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsErrTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieEMailTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieFilterCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsReportFilter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieOutFile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieImportFile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieReportOutFile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieCollID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsAuthColls)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtAuthColls)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieQueryFilePath)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieExportFile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieWebFolder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_riePopUpMemoE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieConnDef)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			this.m_pnlBodyParent.SuspendLayout();
			this.m_pnlBodyChild.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dxecBasic)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlHeader
			// 
			this.pnlHeader.BackColor = System.Drawing.SystemColors.Window;
			this.pnlHeader.BackColor2 = System.Drawing.SystemColors.Window;
			this.pnlHeader.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.pnlHeader.Controls.Add(this.lblTitle);
			resources.ApplyResources(this.pnlHeader, "pnlHeader");
			this.pnlHeader.Name = "pnlHeader";
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblTitle, "lblTitle");
			this.lblTitle.Name = "lblTitle";
			// 
			// m_pnlUpExpl
			// 
			this.m_pnlUpExpl.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.m_pnlUpExpl.BorderSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right;
			this.m_pnlUpExpl.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.m_pnlUpExpl.Controls.Add(this.m_cboCmd);
			this.m_pnlUpExpl.Controls.Add(this.lblExecute);
			resources.ApplyResources(this.m_pnlUpExpl, "m_pnlUpExpl");
			this.m_pnlUpExpl.Name = "m_pnlUpExpl";
			// 
			// m_cboCmd
			// 
			resources.ApplyResources(this.m_cboCmd, "m_cboCmd");
			this.m_cboCmd.Name = "m_cboCmd";
			this.m_cboCmd.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("m_cboCmd.Properties.AppearanceDisabled.BackColor")));
			this.m_cboCmd.Properties.AppearanceDisabled.ForeColor = ((System.Drawing.Color)(resources.GetObject("m_cboCmd.Properties.AppearanceDisabled.ForeColor")));
			this.m_cboCmd.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.m_cboCmd.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.m_cboCmd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_cboCmd.Properties.Buttons"))))});
			// 
			// lblExecute
			// 
			resources.ApplyResources(this.lblExecute, "lblExecute");
			this.lblExecute.Name = "lblExecute";
			// 
			// ssStatus
			// 
			this.ssStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.lblStatusMessage,
			this.lblStatusResult});
			resources.ApplyResources(this.ssStatus, "ssStatus");
			this.ssStatus.Name = "ssStatus";
			// 
			// lblStatusMessage
			// 
			this.lblStatusMessage.Name = "lblStatusMessage";
			resources.ApplyResources(this.lblStatusMessage, "lblStatusMessage");
			this.lblStatusMessage.Spring = true;
			// 
			// lblStatusResult
			// 
			resources.ApplyResources(this.lblStatusResult, "lblStatusResult");
			this.lblStatusResult.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.lblStatusResult.Name = "lblStatusResult";
			// 
			// m_pnlButton
			// 
			this.m_pnlButton.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.m_pnlButton.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.m_pnlButton.Controls.Add(this.m_BtnSave);
			this.m_pnlButton.Controls.Add(this.m_CancelBtn);
			resources.ApplyResources(this.m_pnlButton, "m_pnlButton");
			this.m_pnlButton.Name = "m_pnlButton";
			// 
			// m_BtnSave
			// 
			resources.ApplyResources(this.m_BtnSave, "m_BtnSave");
			this.m_BtnSave.Name = "m_BtnSave";
			// 
			// m_CancelBtn
			// 
			this.m_alList.SetAction(this.m_CancelBtn, this.act2_Execute);
			resources.ApplyResources(this.m_CancelBtn, "m_CancelBtn");
			this.m_CancelBtn.Name = "m_CancelBtn";
			// 
			// m_pnlBody
			// 
			this.m_pnlBody.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.m_pnlBody.BorderSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
			this.m_pnlBody.Controls.Add(this.gridControl);
			resources.ApplyResources(this.m_pnlBody, "m_pnlBody");
			this.m_pnlBody.Name = "m_pnlBody";
			// 
			// gridControl
			// 
			this.gridControl.DataSource = this.dtOptions;
			resources.ApplyResources(this.gridControl, "grdOption");
			this.gridControl.ExternalRepository = this.m_repPersistent;
			this.gridControl.MainView = this.gridView;
			this.gridControl.Name = "grdOption";
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView});
			// 
			// dtOptions
			// 
			this.dtOptions.Locale = new System.Globalization.CultureInfo("ja-JP");
			this.dtOptions.PrimaryKey = new System.Data.DataColumn[0];
			this.dtOptions.TableName = "ImpExpOptions";
			// 
			// m_repPersistent
			// 
			this.m_repPersistent.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.m_rieExternalOutput,
			this.m_rieTextEdit,
			this.m_riePassword,
			this.m_rieErrMailTemplate,
			this.m_rieEMailTemplate,
			this.m_rieFilterCode,
			this.m_rieOutFile,
			this.m_rieImportFile,
			this.m_rieReportOutFile,
			this.m_rieCollID,
			this.m_rieQueryFilePath,
			this.m_rieExportFile,
			this.m_rieWebFolder,
			this.m_riePopUpMemoE,
			this.m_rieConnDef});
			// 
			// m_rieExternalOutput
			// 
			resources.ApplyResources(this.m_rieExternalOutput, "m_rieExternalOutput");
			this.m_rieExternalOutput.Name = "m_rieExternalOutput";
			this.m_rieExternalOutput.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.m_rieExternalOutput.ValueChecked = "1";
			this.m_rieExternalOutput.ValueGrayed = "9";
			this.m_rieExternalOutput.ValueUnchecked = "9";
			// 
			// m_rieTextEdit
			// 
			resources.ApplyResources(this.m_rieTextEdit, "m_rieTextEdit");
			this.m_rieTextEdit.Name = "m_rieTextEdit";
			// 
			// m_riePassword
			// 
			resources.ApplyResources(this.m_riePassword, "m_riePassword");
			this.m_riePassword.Name = "m_riePassword";
			this.m_riePassword.PasswordChar = '●';
			// 
			// m_rieErrMailTemplate
			// 
			resources.ApplyResources(this.m_rieErrMailTemplate, "m_rieErrMailTemplate");
			this.m_rieErrMailTemplate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_rieErrMailTemplate.Buttons"))))});
			this.m_rieErrMailTemplate.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("m_rieErrMailTemplate.Columns"), resources.GetString("m_rieErrMailTemplate.Columns1"), ((int)(resources.GetObject("m_rieErrMailTemplate.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("m_rieErrMailTemplate.Columns3"))), resources.GetString("m_rieErrMailTemplate.Columns4"), ((bool)(resources.GetObject("m_rieErrMailTemplate.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("m_rieErrMailTemplate.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("m_rieErrMailTemplate.Columns7")))),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("m_rieErrMailTemplate.Columns8"), resources.GetString("m_rieErrMailTemplate.Columns9"), ((int)(resources.GetObject("m_rieErrMailTemplate.Columns10"))), ((DevExpress.Utils.FormatType)(resources.GetObject("m_rieErrMailTemplate.Columns11"))), resources.GetString("m_rieErrMailTemplate.Columns12"), ((bool)(resources.GetObject("m_rieErrMailTemplate.Columns13"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("m_rieErrMailTemplate.Columns14")))),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("m_rieErrMailTemplate.Columns15"), resources.GetString("m_rieErrMailTemplate.Columns16"), ((int)(resources.GetObject("m_rieErrMailTemplate.Columns17"))), ((DevExpress.Utils.FormatType)(resources.GetObject("m_rieErrMailTemplate.Columns18"))), resources.GetString("m_rieErrMailTemplate.Columns19"), ((bool)(resources.GetObject("m_rieErrMailTemplate.Columns20"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("m_rieErrMailTemplate.Columns21"))))});
			this.m_rieErrMailTemplate.DataSource = this.bsErrTemplate;
			this.m_rieErrMailTemplate.DisplayMember = "TemplateCode";
			this.m_rieErrMailTemplate.DropDownRows = 5;
			this.m_rieErrMailTemplate.Name = "m_rieErrMailTemplate";
			this.m_rieErrMailTemplate.PopupFormMinSize = new System.Drawing.Size(700, 100);
			this.m_rieErrMailTemplate.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.m_rieErrMailTemplate.ValueMember = "TemplateCode";
			// 
			// bsErrTemplate
			// 
			this.bsErrTemplate.DataMember = "EMailTemplate";
			this.bsErrTemplate.DataSource = this.dsCode;
			// 
			// dsCode
			// 
			this.dsCode.DataSetName = "CodeDataSet";
			this.dsCode.EnforceConstraints = false;
			this.dsCode.Locale = new System.Globalization.CultureInfo("ja-JP");
			this.dsCode.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// m_rieEMailTemplate
			// 
			resources.ApplyResources(this.m_rieEMailTemplate, "m_rieEMailTemplate");
			this.m_rieEMailTemplate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_rieEMailTemplate.Buttons"))))});
			this.m_rieEMailTemplate.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("m_rieEMailTemplate.Columns"), resources.GetString("m_rieEMailTemplate.Columns1"), ((int)(resources.GetObject("m_rieEMailTemplate.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("m_rieEMailTemplate.Columns3"))), resources.GetString("m_rieEMailTemplate.Columns4"), ((bool)(resources.GetObject("m_rieEMailTemplate.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("m_rieEMailTemplate.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("m_rieEMailTemplate.Columns7")))),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("m_rieEMailTemplate.Columns8"), resources.GetString("m_rieEMailTemplate.Columns9"), ((int)(resources.GetObject("m_rieEMailTemplate.Columns10"))), ((DevExpress.Utils.FormatType)(resources.GetObject("m_rieEMailTemplate.Columns11"))), resources.GetString("m_rieEMailTemplate.Columns12"), ((bool)(resources.GetObject("m_rieEMailTemplate.Columns13"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("m_rieEMailTemplate.Columns14")))),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("m_rieEMailTemplate.Columns15"), resources.GetString("m_rieEMailTemplate.Columns16"), ((int)(resources.GetObject("m_rieEMailTemplate.Columns17"))), ((DevExpress.Utils.FormatType)(resources.GetObject("m_rieEMailTemplate.Columns18"))), resources.GetString("m_rieEMailTemplate.Columns19"), ((bool)(resources.GetObject("m_rieEMailTemplate.Columns20"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("m_rieEMailTemplate.Columns21"))))});
			this.m_rieEMailTemplate.DataSource = this.bsTemplate;
			this.m_rieEMailTemplate.DisplayMember = "TemplateCode";
			this.m_rieEMailTemplate.DropDownRows = 15;
			this.m_rieEMailTemplate.Name = "m_rieEMailTemplate";
			this.m_rieEMailTemplate.PopupFormMinSize = new System.Drawing.Size(700, 100);
			this.m_rieEMailTemplate.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.m_rieEMailTemplate.ValueMember = "TemplateCode";
			// 
			// bsTemplate
			// 
			this.bsTemplate.DataMember = "EMailTemplate";
			this.bsTemplate.DataSource = this.dsCode;
			// 
			// m_rieFilterCode
			// 
			resources.ApplyResources(this.m_rieFilterCode, "m_rieFilterCode");
			this.m_rieFilterCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_rieFilterCode.Buttons"))))});
			this.m_rieFilterCode.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("m_rieFilterCode.Columns"), resources.GetString("m_rieFilterCode.Columns1"), ((int)(resources.GetObject("m_rieFilterCode.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("m_rieFilterCode.Columns3"))), resources.GetString("m_rieFilterCode.Columns4"), ((bool)(resources.GetObject("m_rieFilterCode.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("m_rieFilterCode.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("m_rieFilterCode.Columns7")))),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("m_rieFilterCode.Columns8"), resources.GetString("m_rieFilterCode.Columns9"), ((int)(resources.GetObject("m_rieFilterCode.Columns10"))), ((DevExpress.Utils.FormatType)(resources.GetObject("m_rieFilterCode.Columns11"))), resources.GetString("m_rieFilterCode.Columns12"), ((bool)(resources.GetObject("m_rieFilterCode.Columns13"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("m_rieFilterCode.Columns14"))))});
			this.m_rieFilterCode.DataSource = this.bsReportFilter;
			this.m_rieFilterCode.DisplayMember = "FilterName";
			this.m_rieFilterCode.DropDownRows = 20;
			this.m_rieFilterCode.Name = "m_rieFilterCode";
			this.m_rieFilterCode.PopupFormMinSize = new System.Drawing.Size(400, 100);
			this.m_rieFilterCode.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.m_rieFilterCode.ValueMember = "FilterName";
			// 
			// bsReportFilter
			// 
			this.bsReportFilter.DataMember = "ReportFilter";
			this.bsReportFilter.DataSource = this.dsCode;
			// 
			// m_rieOutFile
			// 
			resources.ApplyResources(this.m_rieOutFile, "m_rieOutFile");
			this.m_rieOutFile.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.m_rieOutFile.Name = "m_rieOutFile";
			// 
			// m_rieImportFile
			// 
			resources.ApplyResources(this.m_rieImportFile, "m_rieImportFile");
			this.m_rieImportFile.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.m_rieImportFile.Name = "m_rieImportFile";
			// 
			// m_rieReportOutFile
			// 
			resources.ApplyResources(this.m_rieReportOutFile, "m_rieReportOutFile");
			this.m_rieReportOutFile.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.m_rieReportOutFile.Name = "m_rieReportOutFile";
			// 
			// m_rieCollID
			// 
			resources.ApplyResources(this.m_rieCollID, "m_rieCollID");
			this.m_rieCollID.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_rieCollID.Buttons"))))});
			this.m_rieCollID.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("m_rieCollID.Columns"), resources.GetString("m_rieCollID.Columns1"), ((int)(resources.GetObject("m_rieCollID.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("m_rieCollID.Columns3"))), resources.GetString("m_rieCollID.Columns4"), ((bool)(resources.GetObject("m_rieCollID.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("m_rieCollID.Columns6")))),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("m_rieCollID.Columns7"), resources.GetString("m_rieCollID.Columns8"), ((int)(resources.GetObject("m_rieCollID.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("m_rieCollID.Columns10"))), resources.GetString("m_rieCollID.Columns11"), ((bool)(resources.GetObject("m_rieCollID.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("m_rieCollID.Columns13")))),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("m_rieCollID.Columns14"), resources.GetString("m_rieCollID.Columns15"), ((int)(resources.GetObject("m_rieCollID.Columns16"))), ((DevExpress.Utils.FormatType)(resources.GetObject("m_rieCollID.Columns17"))), resources.GetString("m_rieCollID.Columns18"), ((bool)(resources.GetObject("m_rieCollID.Columns19"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("m_rieCollID.Columns20"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("m_rieCollID.Columns21"))))});
			this.m_rieCollID.DataSource = this.bsAuthColls;
			this.m_rieCollID.DisplayMember = "CollDispName";
			this.m_rieCollID.DropDownRows = 8;
			this.m_rieCollID.Name = "m_rieCollID";
			this.m_rieCollID.PopupFormMinSize = new System.Drawing.Size(300, 100);
			this.m_rieCollID.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.m_rieCollID.ValueMember = "CollID";
			// 
			// bsAuthColls
			// 
			this.bsAuthColls.DataSource = this.dtAuthColls;
			// 
			// dtAuthColls
			// 
			this.dtAuthColls.Locale = new System.Globalization.CultureInfo("ja-JP");
			this.dtAuthColls.TableName = "UserRole02View";
			// 
			// m_rieQueryFilePath
			// 
			resources.ApplyResources(this.m_rieQueryFilePath, "m_rieQueryFilePath");
			this.m_rieQueryFilePath.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.m_rieQueryFilePath.Name = "m_rieQueryFilePath";
			// 
			// m_rieExportFile
			// 
			resources.ApplyResources(this.m_rieExportFile, "m_rieExportFile");
			this.m_rieExportFile.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.m_rieExportFile.Name = "m_rieExportFile";
			// 
			// m_rieWebFolder
			// 
			resources.ApplyResources(this.m_rieWebFolder, "m_rieWebFolder");
			this.m_rieWebFolder.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.m_rieWebFolder.Name = "m_rieWebFolder";
			// 
			// m_riePopUpMemoE
			// 
			this.m_riePopUpMemoE.AcceptsReturn = false;
			this.m_riePopUpMemoE.AcceptsTab = false;
			resources.ApplyResources(this.m_riePopUpMemoE, "m_riePopUpMemoE");
			this.m_riePopUpMemoE.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_riePopUpMemoE.Buttons"))))});
			this.m_riePopUpMemoE.Name = "m_riePopUpMemoE";
			this.m_riePopUpMemoE.PopupFormSize = new System.Drawing.Size(400, 100);
			this.m_riePopUpMemoE.ShowIcon = false;
			// 
			// m_rieConnDef
			// 
			resources.ApplyResources(this.m_rieConnDef, "m_rieConnDef");
			this.m_rieConnDef.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.m_rieConnDef.Name = "m_rieConnDef";
			this.m_rieConnDef.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// gridView
			// 
			this.gridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.Empty.BackColor")));
			this.gridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.Empty.BackColor2")));
			this.gridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView.Appearance.Empty.GradientMode")));
			this.gridView.Appearance.Empty.Options.UseBackColor = true;
			this.gridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.GroupRow.BackColor")));
			this.gridView.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.GroupRow.BackColor2")));
			this.gridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView.Appearance.GroupRow.GradientMode")));
			this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
			this.gridView.BestFitMaxRowCount = 30;
			this.gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colItemNo,
			this.colOptionValue,
			this.colOptionText});
			this.gridView.GridControl = this.gridControl;
			this.gridView.GroupCount = 1;
			resources.ApplyResources(this.gridView, "gridView");
			this.gridView.Name = "gridView";
			this.gridView.OptionsCustomization.AllowColumnMoving = false;
			this.gridView.OptionsCustomization.AllowFilter = false;
			this.gridView.OptionsCustomization.AllowGroup = false;
			this.gridView.OptionsCustomization.AllowSort = false;
			this.gridView.OptionsDetail.EnableMasterViewMode = false;
			this.gridView.OptionsMenu.EnableColumnMenu = false;
			this.gridView.OptionsMenu.EnableFooterMenu = false;
			this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridView.OptionsNavigation.AutoFocusNewRow = true;
			this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
			new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colItemNo, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// colItemNo
			// 
			this.colItemNo.FieldName = "OptionGroup";
			resources.ApplyResources(this.colItemNo, "colItemNo");
			this.colItemNo.Name = "colItemNo";
			this.colItemNo.OptionsColumn.AllowEdit = false;
			this.colItemNo.OptionsColumn.ReadOnly = true;
			// 
			// colOptionValue
			// 
			this.colOptionValue.FieldName = "OptionValue";
			resources.ApplyResources(this.colOptionValue, "colOptionValue");
			this.colOptionValue.Name = "colOptionValue";
			this.colOptionValue.OptionsColumn.AllowEdit = true;
			this.colOptionValue.OptionsColumn.AllowFocus = true;
			this.colOptionValue.OptionsColumn.AllowMove = false;
			this.colOptionValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colOptionValue.OptionsColumn.ReadOnly = false;
			// 
			// colOptionText
			// 
			this.colOptionText.FieldName = "OptionText";
			resources.ApplyResources(this.colOptionText, "colOptionText");
			this.colOptionText.Name = "colOptionText";
			this.colOptionText.OptionsColumn.AllowMove = false;
			this.colOptionText.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			// 
			// m_ofdQueryFile
			// 
			resources.ApplyResources(this.m_ofdQueryFile, "m_ofdQueryFile");
			this.m_ofdQueryFile.RestoreDirectory = true;
			// 
			// m_sdFile
			// 
			this.m_sdFile.DefaultExt = "(Xml files(*.xml)|*.xml)";
			resources.ApplyResources(this.m_sdFile, "m_sdFile");
			this.m_sdFile.RestoreDirectory = true;
			this.m_sdFile.SupportMultiDottedExtensions = true;
			// 
			// m_alList
			// 
			this.m_alList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
			this.act2_Execute});
			this.m_alList.ImageList = null;
			this.m_alList.ShowTextOnToolBar = false;
			this.m_alList.Tag = null;
			// 
			// act2_Execute
			// 
			this.act2_Execute.Checked = false;
			this.act2_Execute.Enabled = true;
			this.act2_Execute.Hint = null;
			this.act2_Execute.Shortcut = System.Windows.Forms.Shortcut.None;
			resources.ApplyResources(this.act2_Execute, "act2_Execute");
			this.act2_Execute.Visible = true;
			this.act2_Execute.Execute += new System.EventHandler(this.OnExecute);
			this.act2_Execute.Update += new System.EventHandler(this.OnExecuteUpdate);
			// 
			// m_pnlBodyParent
			// 
			this.m_pnlBodyParent.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.m_pnlBodyParent.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.m_pnlBodyParent.Controls.Add(this.m_pnlUpExpl);
			resources.ApplyResources(this.m_pnlBodyParent, "m_pnlBodyParent");
			this.m_pnlBodyParent.Name = "m_pnlBodyParent";
			// 
			// m_pnlBodyChild
			// 
			this.m_pnlBodyChild.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.m_pnlBodyChild.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.m_pnlBodyChild.Controls.Add(this.m_pnlBody);
			resources.ApplyResources(this.m_pnlBodyChild, "m_pnlBodyChild");
			this.m_pnlBodyChild.Name = "m_pnlBodyChild";
			// 
			// dxecBasic
			// 
			this.dxecBasic.ContainerControl = this;
			// 
			// TaskEditorForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.m_pnlBodyChild);
			this.Controls.Add(this.m_pnlBodyParent);
			this.Controls.Add(this.m_pnlButton);
			this.Controls.Add(this.ssStatus);
			this.Controls.Add(this.pnlHeader);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TaskEditorForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.pnlHeader.ResumeLayout(false);
			this.m_pnlUpExpl.ResumeLayout(false);
			this.m_pnlUpExpl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_cboCmd.Properties)).EndInit();
			this.ssStatus.ResumeLayout(false);
			this.ssStatus.PerformLayout();
			this.m_pnlButton.ResumeLayout(false);
			this.m_pnlBody.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtOptions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieExternalOutput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieTextEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_riePassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieErrMailTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsErrTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieEMailTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieFilterCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsReportFilter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieOutFile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieImportFile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieReportOutFile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieCollID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsAuthColls)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtAuthColls)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieQueryFilePath)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieExportFile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieWebFolder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_riePopUpMemoE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rieConnDef)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			this.m_pnlBodyParent.ResumeLayout(false);
			this.m_pnlBodyChild.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dxecBasic)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


	}
}
