/*
 * Dialog that replaces one stored field value with another across one or two database tables.
 * Callers configure it through the Set methods. SetUseLanguage comes first: it decides which of
 * the two combo boxes is live, and the fill-list and value-changing setters attach to whichever
 * combo that flag selects. OnOk builds a match expression from the current value and a replacement
 * expression from the chosen value, then hands both to DataTableRules.ReplaceFieldValues. The Ok
 * action's update handler and the mIsProcessing flag together keep Ok disabled while a replacement
 * runs or when no new value has been chosen.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Security.Permissions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Pellavo.Data.Rules;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;

namespace WinApp.Forms
{
    public class ReplaceForm : BaseForm
    {
		/// <summary>
		/// Pipe-separated table list, of which OnOk uses at most the first two entries.
		/// </summary>
		private string mTableName;
        private string mFieldName;
        /// <summary>
        /// Optional format string for the match expression built from the current value; when null,
        /// OnOk falls back to the field name, Constants.EQ and Constants.PLACEHOLDER.
        /// </summary>
        private string mNewExpr;
        /// <summary>
        /// Same as mNewExpr but for the replacement expression built from the chosen value.
        /// </summary>
        private string mKeyExpr;
        /// <summary>
        /// Base text of lbl_ControlToolTip, kept so the label can be rebuilt from scratch on each
        /// selection.
        /// </summary>
        private string mControlToolTip;
        private bool mUseLanguage = false;
        /// <summary>
        /// True only while OnOk runs; OnOkUpdate reads it to keep Ok disabled.
        /// </summary>
        private bool mIsProcessing = false;
        private IContainer components;
        private HeaderPanel hpnl_Header;
        private Label lbl_HeaderText;
        private Button btn_Cancel;
        private Button btn_Ok;
        private StatusStrip ssBarMessage;
        private ToolStripStatusLabel slbl_Message;
        private Caltevan.Windows.Forms.Panel pnl_Edits;
        private Label lbl_NewValue;
        private LangEdit lbl_Value;
        private Label lbl_ControlToolTip;
        private ActionList actsNull;
        private Caltevan.Windows.Forms.Action actsNullOk;
        private ToolStripStatusLabel slbl_Info;
        private Label lbl_OldLabel;
        private LangComboBoxEdit cbo_ValueLang;
        private ComboBoxEditEx cbo_Value;

		public ReplaceForm()
		{
			InitializeComponent();

			Utility.ScaleEditorButton( this );

            // The designer text is captured before the dot is appended, so later rebuilds start
            // from the bare text instead of stacking suffixes.
            this.mControlToolTip = this.lbl_ControlToolTip.Text;
            this.lbl_ControlToolTip.Text += Constants.DOT.ToString();
		}

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.Width += 1;
        }

        public void SetUseLanguage(bool use)
        {
            // Only one combo stays visible. In plain mode cbo_Value moves to the language combo's
            // position and the read-only value box hides its first button. Each call subscribes
            // another handler.
            this.mUseLanguage = use;
            if (this.mUseLanguage)
            {
                this.cbo_Value.Visible = false;
                this.cbo_ValueLang.SelectedValueChanged += new EventHandler(this.OnControlSelectedValueChanged);
            }
            else
            {
                if (this.lbl_Value.Properties.Buttons.Count > 0)
                    this.lbl_Value.Properties.Buttons[0].Visible = false;
                this.cbo_ValueLang.Visible = false;
                this.cbo_Value.Location = this.cbo_ValueLang.Location;
                this.cbo_Value.SelectedValueChanged += new EventHandler(this.OnComboSelectedValueChanged);
            }
        }

        public void SetTableName(string tableName)
		{
			this.mTableName = tableName;
		}

        public void SetFieldName(string fieldName)
        {
            this.mFieldName = fieldName;
        }

        public void SetNewValue(object newValue)
        {
            // Shows the value being replaced; the label gets its popup tooltip in parentheses, or
            // a dot when there is none, appended to the existing text.
            this.lbl_Value.EditValue = newValue;
            string lblNewValue = LangHelper.GetPopupToolTip(newValue);
            if (lblNewValue.Length > 0)
                this.lbl_NewValue.Text += Constants.SPACE + Constants.OPEN_PARAN + lblNewValue + Constants.CLOSE_PARAN;
            else
                this.lbl_NewValue.Text += Constants.DOT.ToString();
        }

        public void SetNewExpr(string newExpr)
        {
            this.mNewExpr = newExpr;
        }

        public void SetKeyExpr(string keyExpr)
        {
            this.mKeyExpr = keyExpr;
        }

        public void SetFillListHandler(CancelEventHandler eventHandler)
        {
            // Null handlers are ignored; the target combo depends on mUseLanguage, so
            // SetUseLanguage must already have been called.
            if (eventHandler != null)
            {
                if (this.mUseLanguage)
                    this.cbo_ValueLang.QueryPopUp += eventHandler;
                else
                    this.cbo_Value.QueryPopUp += eventHandler;
            }
        }

        public void SetValueChangingHandler(ChangingEventHandler eventHandler)
        {
            // Same selection rule as SetFillListHandler, so call it after SetUseLanguage.
            if (eventHandler != null)
            {
                if (this.mUseLanguage)
                    this.cbo_ValueLang.EditValueChanging += eventHandler;
                else
                    this.cbo_Value.EditValueChanging += eventHandler;
            }
        }

        private void OnOk(object sender, EventArgs e)
        {
            // Clears the previous status, then disables both buttons and pumps events so the wait
            // cursor and disabled buttons show before the synchronous database call.
            this.ShowMessage();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            this.mIsProcessing = true;
            this.btn_Ok.Enabled = false;
            this.btn_Cancel.Enabled = false;
            Application.DoEvents();

            // With an OLEDB connection both quoted values get a # prefix; other providers get
            // none.
            var isEvalAvail = ( DbConfig.DbSettings.ConnType == DataProviderType.OLEDB );

            var oldValuePrefix = ( isEvalAvail ? "#" : string.Empty );
            try
            {
                // Single-quote characters inside the value become the double-quote constant, then
                // the text is wrapped in single-quote constants behind the prefix; a null
                // EditValue throws here and lands in the catch.
                var oldValue = oldValuePrefix + Constants.SINGLE_QUOTE + ((this.lbl_Value.EditValue)).ToString().Replace(Constants.SINGLE_QUOTE_CHAR, Constants.DOUBLE_QUOTE_CHAR) + Constants.SINGLE_QUOTE;
                string oldExpr = ((this.mNewExpr != null) ? (this.mNewExpr) : (this.mFieldName + Constants.EQ + Constants.PLACEHOLDER));
                // String.Format puts the quoted value into the expression's format item, so a
                // custom mNewExpr needs one; unbalanced braces throw FormatException.
                oldExpr = String.Format(oldExpr, oldValue);

                var newValue = ( this.mUseLanguage ? this.cbo_ValueLang.EditValue : this.cbo_Value.EditValue );
                var newValueExpr = oldValuePrefix + Constants.SINGLE_QUOTE + newValue.ToString().Replace(Constants.SINGLE_QUOTE_CHAR, Constants.DOUBLE_QUOTE_CHAR) + Constants.SINGLE_QUOTE;
                var newKeyExpr = (this.mKeyExpr != null) ? (this.mKeyExpr) : (this.mFieldName + Constants.EQ + Constants.PLACEHOLDER);
                newKeyExpr = String.Format(newKeyExpr, newValueExpr);

                // Example: "Orders|Archive" updates both tables, "Orders||" yields one entry
                // because empty pieces are dropped, and an empty list updates nothing and reports
                // 0 rows.
                var tableNames = this.mTableName.Split( new char[]{'|'}, StringSplitOptions.RemoveEmptyEntries );
                var num = 0;
                if (tableNames.Length > 0)
                    num = DataTableRules.ReplaceFieldValues(DbConfig.DbSettings, tableNames[0], oldExpr, newKeyExpr);
                // Rows changed in the second table are not added to num, so the message counts
                // only the first table.
                if (tableNames.Length > 1)
                    DataTableRules.ReplaceFieldValues(DbConfig.DbSettings, tableNames[1], oldExpr, newKeyExpr);

                // Clearing the choice makes OnOkUpdate keep Ok disabled until a new value is
                // picked.
                if (this.mUseLanguage)
                    this.cbo_ValueLang.EditValue = null;
                else
                    this.cbo_Value.EditValue = null;

                var msg = Strings.ROWSUPDATEDFormat(num);
                this.ShowMessage(PanelMessageType.Info, msg);
                this.btn_Ok.Enabled = false;
                this.btn_Cancel.Enabled = true;
            }
            catch (Exception ex)
            {
                // After a failure only Cancel remains usable; the exception text goes to the info
                // label.
                this.btn_Ok.Enabled = false;
                this.btn_Cancel.Enabled = true;
                this.ShowMessage(PanelMessageType.Error, Strings.STOREERROR, ex.Message);
            }
            finally
            {
                // Runs on success and failure alike, releasing the flag that OnOkUpdate checks.
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                this.mIsProcessing = false;
            }
        }//End of OnOk

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter runs OnOk only when Ok is enabled and Escape closes with Cancel; both return
            // true, so the base class never sees these keys.
            if (keyData == Keys.Return)
            {
                if (this.btn_Ok.Enabled)
                    this.OnOk(null, null);
            }
            else if (keyData == Keys.Escape)
                this.DialogResult = DialogResult.Cancel;
            else
                return base.ProcessCmdKey(ref msg, keyData);

            return true;
        }

        void OnControlSelectedValueChanged(object sender, EventArgs e)
        {
            string editToolTip = LangHelper.GetPopupToolTip(this.cbo_ValueLang.EditValue);
            if (editToolTip.Length > 0)
                this.lbl_ControlToolTip.Text = mControlToolTip + Constants.SPACE + Constants.OPEN_PARAN + editToolTip + Constants.CLOSE_PARAN;
            else
                this.lbl_ControlToolTip.Text = mControlToolTip + Constants.DOT.ToString();

            if (Field.HasValue(this.cbo_ValueLang.EditValue))
                this.ShowMessage();
        }

        void OnComboSelectedValueChanged( object sender, EventArgs e )
        {
            if ( Field.HasValue(this.cbo_Value.EditValue) )
                this.ShowMessage();
        }

        void OnOkUpdate(object sender, EventArgs e)
        {
            // Update handler of actsNullOk: Ok is enabled only when nothing is processing, a new
            // value is chosen and it differs from the value being replaced.
            object newValue = ( this.mUseLanguage ? this.cbo_ValueLang.EditValue : this.cbo_Value.EditValue );
            this.btn_Ok.Enabled = !this.mIsProcessing && Field.HasValue(newValue) && !this.lbl_Value.EditValue.Equals(newValue);
        }

        public override void ShowMessage(PanelMessageType type, string text, string info)
        {
            // Routes every message to the status strip's message and info labels.
            base.ShowMessage(this.slbl_Message, this.slbl_Info, type, text, info, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Besides layout, this wires btn_Ok.Click to OnOk and actsNullOk.Update to OnOkUpdate, and
        /// makes btn_Cancel the CancelButton with DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReplaceForm));
            this.hpnl_Header = new Caltevan.Windows.Forms.HeaderPanel();
            this.lbl_OldLabel = new System.Windows.Forms.Label();
            this.lbl_HeaderText = new System.Windows.Forms.Label();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.ssBarMessage = new System.Windows.Forms.StatusStrip();
            this.slbl_Message = new System.Windows.Forms.ToolStripStatusLabel();
            this.slbl_Info = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnl_Edits = new Caltevan.Windows.Forms.Panel();
            this.cbo_Value = new Caltevan.XtraEditors.ComboBoxEditEx();
            this.cbo_ValueLang = new Caltevan.XtraEditors.LangComboBoxEdit();
            this.lbl_Value = new Caltevan.XtraEditors.LangEdit();
            this.lbl_ControlToolTip = new System.Windows.Forms.Label();
            this.lbl_NewValue = new System.Windows.Forms.Label();
            this.actsNull = new Caltevan.Windows.Forms.ActionList(this.components);
            this.actsNullOk = new Caltevan.Windows.Forms.Action(this.components);
            this.hpnl_Header.SuspendLayout();
            this.ssBarMessage.SuspendLayout();
            this.pnl_Edits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbo_Value.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbo_ValueLang.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Value.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // hpnl_Header
            // 
            this.hpnl_Header.BackColor = System.Drawing.SystemColors.Window;
            this.hpnl_Header.BackColor2 = System.Drawing.SystemColors.Window;
            this.hpnl_Header.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.hpnl_Header.Controls.Add(this.lbl_OldLabel);
            this.hpnl_Header.Controls.Add(this.lbl_HeaderText);
            resources.ApplyResources(this.hpnl_Header, "hpnl_Header");
            this.hpnl_Header.Name = "hpnl_Header";
            // 
            // lbl_OldLabel
            // 
            resources.ApplyResources(this.lbl_OldLabel, "lbl_OldLabel");
            this.lbl_OldLabel.BackColor = System.Drawing.Color.Transparent;
            this.lbl_OldLabel.Name = "lbl_OldLabel";
            // 
            // lbl_HeaderText
            // 
            resources.ApplyResources(this.lbl_HeaderText, "lbl_HeaderText");
            this.lbl_HeaderText.BackColor = System.Drawing.Color.Transparent;
            this.lbl_HeaderText.Name = "lbl_HeaderText";
            // 
            // btn_Cancel
            // 
            resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // btn_Ok
            // 
            resources.ApplyResources(this.btn_Ok, "btn_Ok");
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.OnOk);
            // 
            // ssBarMessage
            // 
            this.ssBarMessage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.slbl_Message,
            this.slbl_Info});
            resources.ApplyResources(this.ssBarMessage, "ssBarMessage");
            this.ssBarMessage.Name = "ssBarMessage";
            // 
            // slbl_Message
            // 
            this.slbl_Message.Name = "slbl_Message";
            resources.ApplyResources(this.slbl_Message, "slbl_Message");
            this.slbl_Message.Spring = true;
            // 
            // slbl_Info
            // 
            resources.ApplyResources(this.slbl_Info, "slbl_Info");
            this.slbl_Info.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.slbl_Info.Name = "slbl_Info";
            // 
            // pnl_Edits
            // 
            resources.ApplyResources(this.pnl_Edits, "pnl_Edits");
            this.pnl_Edits.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnl_Edits.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.pnl_Edits.Controls.Add(this.cbo_Value);
            this.pnl_Edits.Controls.Add(this.cbo_ValueLang);
            this.pnl_Edits.Controls.Add(this.lbl_Value);
            this.pnl_Edits.Controls.Add(this.lbl_ControlToolTip);
            this.pnl_Edits.Controls.Add(this.lbl_NewValue);
            this.pnl_Edits.Name = "pnl_Edits";
            // 
            // cbo_Value
            // 
            resources.ApplyResources(this.cbo_Value, "cbo_Value");
            this.cbo_Value.Name = "cbo_Value";
            this.cbo_Value.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbo_Value.Properties.Buttons"))))});
            this.cbo_Value.Properties.DropDownRows = 15;
            this.cbo_Value.Properties.ImmediatePopup = true;
            this.cbo_Value.Properties.PopupSizeable = true;
            this.cbo_Value.Properties.Sorted = true;
            this.cbo_Value.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // cbo_ValueLang
            // 
            resources.ApplyResources(this.cbo_ValueLang, "cbo_ValueLang");
            this.cbo_ValueLang.Name = "cbo_ValueLang";
            this.cbo_ValueLang.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbo_ValueLang.Properties.Buttons"))))});
            this.cbo_ValueLang.Properties.DropDownRows = 15;
            this.cbo_ValueLang.Properties.ImmediatePopup = true;
            this.cbo_ValueLang.Properties.PopupSizeable = true;
            this.cbo_ValueLang.Properties.SelectOnly = true;
            this.cbo_ValueLang.Properties.Sorted = true;
            // 
            // lbl_Value
            // 
            resources.ApplyResources(this.lbl_Value, "lbl_Value");
            this.lbl_Value.Name = "lbl_Value";
            this.lbl_Value.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lbl_Value.Properties.Appearance.BackColor")));
            this.lbl_Value.Properties.Appearance.Options.UseBackColor = true;
            this.lbl_Value.Properties.ReadOnly = true;
            // 
            // lbl_ControlToolTip
            // 
            resources.ApplyResources(this.lbl_ControlToolTip, "lbl_ControlToolTip");
            this.lbl_ControlToolTip.Name = "lbl_ControlToolTip";
            // 
            // lbl_NewValue
            // 
            resources.ApplyResources(this.lbl_NewValue, "lbl_NewValue");
            this.lbl_NewValue.Name = "lbl_NewValue";
            // 
            // actsNull
            // 
            this.actsNull.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.actsNullOk});
            this.actsNull.ImageList = null;
            this.actsNull.ShowTextOnToolBar = false;
            this.actsNull.Tag = null;
            // 
            // actsNullOk
            // 
            this.actsNullOk.Checked = false;
            this.actsNullOk.Enabled = true;
            this.actsNullOk.Hint = null;
            this.actsNullOk.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actsNullOk, "actsNullOk");
            this.actsNullOk.Visible = true;
            this.actsNullOk.Update += new System.EventHandler(this.OnOkUpdate);
            // 
            // ReplaceForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ControlBox = false;
            this.Controls.Add(this.pnl_Edits);
            this.Controls.Add(this.ssBarMessage);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.hpnl_Header);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReplaceForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.hpnl_Header.ResumeLayout(false);
            this.hpnl_Header.PerformLayout();
            this.ssBarMessage.ResumeLayout(false);
            this.ssBarMessage.PerformLayout();
            this.pnl_Edits.ResumeLayout(false);
            this.pnl_Edits.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbo_Value.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbo_ValueLang.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Value.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
