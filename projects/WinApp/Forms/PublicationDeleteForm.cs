/*
 * Shows a dialog for deleting one publication record. A caller passes the record id to SetItemId,
 * which looks the row up, asks the rules object whether deletion is allowed and stores the answer
 * in deleteState. UpdateDeleteDisplay then uses deleteState to set the message, colours and which
 * controls are enabled. When deletion is blocked, the radio group and lookup editor offer an
 * alternative choice, read back through NewItemId. The buttons and Escape only set DialogResult,
 * leaving the outcome to the caller.
 */
using System;
using System.Windows.Forms;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using DevExpress.XtraEditors.Controls;

namespace WinApp.Forms
{
    public class PublicationDeleteForm : BaseForm
    {
        /// <summary>
        /// Values stored in deleteState by DataBindData; 0 means no row was found or no load has
        /// run, and it falls to the default branch of UpdateDeleteDisplay.
        /// </summary>
        private const int DELETESTATE_YES = 1;
        private const int DELETESTATE_NO = 2;

        /// <summary>
        /// Values compared with radioGroup.EditValue through Equals, so only a boxed int with the
        /// same value matches.
        /// </summary>
        private static class DeleteReplaceValue
        {
            public const int Delete = -1;
            public const int None = 0;
            public const int Replace = 1;
        }

        private int deleteState;
        private HeaderPanel titlePanel;
        private System.Windows.Forms.Label msgArea;
        private Caltevan.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.Label deleteInArea;
        private System.Windows.Forms.Label msgNameLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button deleteButton;
        private DevExpress.XtraEditors.MemoEdit msgNameText;
        private System.Windows.Forms.Label msgYes;
        private System.Windows.Forms.Label msgNo;
        private Caltevan.XtraEditors.LookDynEdit deleteIdEdit;
        private Caltevan.Windows.Forms.ActionList actionList;
        private Caltevan.Windows.Forms.Action actDelete;
        private CodeDataSet cds;
        private System.Windows.Forms.BindingSource cbs;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.ToolStripStatusLabel messageLabel;
        private Caltevan.Windows.Forms.Panel mainPanel;
        private DevExpress.XtraEditors.RadioGroup radioGroup;
        private System.ComponentModel.IContainer components;
        private readonly PublicationDataSetRules rules = new PublicationDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);

        public PublicationDeleteForm()
        {
            InitializeComponent();
            Utility.ScaleEditorButton(this);

            // Swaps in the shared code data set after InitializeComponent built a local one; the
            // rebind call gets the container that owns cbs together with that set.
            cds = StaticDataSet.Code;
            Caltevan.Windows.Forms.DataBinding.RebindBindingSource(components, cds);

            // Both texts get the same substitution before UpdateDeleteDisplay copies one of them
            // into msgArea.
            msgNo.Text = msgNo.Text.Replace(StringResources.GetString(116660049), StringResources.GetString(116660074));
            msgYes.Text = msgYes.Text.Replace(StringResources.GetString(116660049), StringResources.GetString(116660074));

            // Fetches the row for the chosen id into a detached new row and shows author, year and
            // title; an empty value or a failed lookup leaves the default text.
            deleteIdEdit.CustomDisplayText += (e, a) =>
            {
                if (!Field.HasValue(a.Value)) return;
                var row = cds.PublicationTable.NewRow();
                if (DataTableRules.LookupData(DbConfig.DbSettings, cds.PublicationTable, a.Value, row))
                    a.DisplayText = PublicationItemName(row);
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PublicationDeleteForm));
            titlePanel = new HeaderPanel();
            msgArea = new System.Windows.Forms.Label();
            cancelButton = new System.Windows.Forms.Button();
            deleteButton = new System.Windows.Forms.Button();
            contentPanel = new Caltevan.Windows.Forms.Panel();
            deleteIdEdit = new Caltevan.XtraEditors.LookDynEdit();
            cbs = new System.Windows.Forms.BindingSource(components);
            cds = new CodeDataSet();
            radioGroup = new DevExpress.XtraEditors.RadioGroup();
            deleteInArea = new System.Windows.Forms.Label();
            msgNameText = new DevExpress.XtraEditors.MemoEdit();
            msgNameLabel = new System.Windows.Forms.Label();
            msgYes = new System.Windows.Forms.Label();
            msgNo = new System.Windows.Forms.Label();
            actionList = new Caltevan.Windows.Forms.ActionList(components);
            actDelete = new Caltevan.Windows.Forms.Action(components);
            statusStrip = new System.Windows.Forms.StatusStrip();
            statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            messageLabel = new System.Windows.Forms.ToolStripStatusLabel();
            mainPanel = new Caltevan.Windows.Forms.Panel();
            titlePanel.SuspendLayout();
            contentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)deleteIdEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbs).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cds).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radioGroup.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)msgNameText.Properties).BeginInit();
            statusStrip.SuspendLayout();
            mainPanel.SuspendLayout();
            SuspendLayout();
            // titlePanel
            titlePanel.BackColor = System.Drawing.SystemColors.Window;
            titlePanel.BackColor2 = System.Drawing.SystemColors.Window;
            titlePanel.BorderStyle = Border3DStyle.Adjust;
            titlePanel.Controls.Add(msgArea);
            resources.ApplyResources(titlePanel, StringResources.GetString(116666811));
            titlePanel.Name = StringResources.GetString(116666811);
            // msgArea
            resources.ApplyResources(msgArea, StringResources.GetString(116666821));
            msgArea.BackColor = System.Drawing.Color.Transparent;
            msgArea.Name = StringResources.GetString(116666821);
            // cancelButton
            resources.ApplyResources(cancelButton, StringResources.GetString(116664564));
            cancelButton.Name = StringResources.GetString(116664564);
            cancelButton.Click += cancelButton_Click;
            // deleteButton
            resources.ApplyResources(deleteButton, StringResources.GetString(116665092));
            deleteButton.Name = StringResources.GetString(116665092);
            deleteButton.Click += deleteButton_Click;
            // contentPanel
            contentPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            contentPanel.BorderStyle = Border3DStyle.Adjust;
            contentPanel.Controls.Add(deleteIdEdit);
            contentPanel.Controls.Add(radioGroup);
            contentPanel.Controls.Add(deleteInArea);
            contentPanel.Controls.Add(msgNameText);
            contentPanel.Controls.Add(msgNameLabel);
            resources.ApplyResources(contentPanel, StringResources.GetString(116672912));
            contentPanel.Name = StringResources.GetString(116672912);
            // deleteIdEdit
            resources.ApplyResources(deleteIdEdit, StringResources.GetString(116660093));
            deleteIdEdit.Name = StringResources.GetString(116660093);
            deleteIdEdit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)resources.GetObject(StringResources.GetString(116660109)))
            });
            deleteIdEdit.Properties.Columns.AddRange(new LookUpColumnInfo[]
            {
                new LookUpColumnInfo(
                    resources.GetString(StringResources.GetString(116660142)),
                    resources.GetString(StringResources.GetString(116660171)),
                    (int)resources.GetObject(StringResources.GetString(116660199)),
                    (DevExpress.Utils.FormatType)resources.GetObject(StringResources.GetString(116659715)),
                    resources.GetString(StringResources.GetString(116659775)),
                    (bool)resources.GetObject(StringResources.GetString(116659803)),
                    (DevExpress.Utils.HorzAlignment)resources.GetObject(StringResources.GetString(116659831)),
                    (DevExpress.Data.ColumnSortOrder)resources.GetObject(StringResources.GetString(116659859))),
                new LookUpColumnInfo(
                    resources.GetString(StringResources.GetString(116659919)),
                    resources.GetString(StringResources.GetString(116659947)),
                    (int)resources.GetObject(StringResources.GetString(116656391)),
                    (DevExpress.Utils.FormatType)resources.GetObject(StringResources.GetString(116656418)),
                    resources.GetString(StringResources.GetString(116656473)),
                    (bool)resources.GetObject(StringResources.GetString(116656500)),
                    (DevExpress.Utils.HorzAlignment)resources.GetObject(StringResources.GetString(116656531)),
                    (DevExpress.Data.ColumnSortOrder)resources.GetObject(StringResources.GetString(116711519))),
                new LookUpColumnInfo(
                    resources.GetString(StringResources.GetString(116711546)),
                    resources.GetString(StringResources.GetString(116711569)),
                    (int)resources.GetObject(StringResources.GetString(116711628)),
                    (DevExpress.Utils.FormatType)resources.GetObject(StringResources.GetString(116711659)),
                    resources.GetString(StringResources.GetString(116712198)),
                    (bool)resources.GetObject(StringResources.GetString(116712253)),
                    (DevExpress.Utils.HorzAlignment)resources.GetObject(StringResources.GetString(116712280)),
                    (DevExpress.Data.ColumnSortOrder)resources.GetObject(StringResources.GetString(116712311)))
            });
            deleteIdEdit.Properties.DataSource = cbs;
            deleteIdEdit.Properties.DisplayMember = StringResources.GetString(116684828);
            deleteIdEdit.Properties.DropDownRows = 16;
            deleteIdEdit.Properties.NullText = resources.GetString(StringResources.GetString(116656590));
            deleteIdEdit.Properties.PopupWidth = 600;
            deleteIdEdit.Properties.ShowDropDown = ShowDropDown.DoubleClick;
            deleteIdEdit.Properties.ValueMember = StringResources.GetString(116702318);
            // cbs
            cbs.DataMember = StringResources.GetString(116695170);
            cbs.DataSource = cds;
            // cds
            cds.DataSetName = StringResources.GetString(116682964);
            cds.EnforceConstraints = false;
            cds.Locale = new System.Globalization.CultureInfo(StringResources.GetString(116682982));
            cds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // radioGroup
            resources.ApplyResources(radioGroup, StringResources.GetString(116695212));
            radioGroup.Name = StringResources.GetString(116695212);
            radioGroup.Properties.Appearance.BackColor = (System.Drawing.Color)resources.GetObject(StringResources.GetString(116695230));
            radioGroup.Properties.Appearance.Options.UseBackColor = true;
            radioGroup.Properties.BorderStyle = BorderStyles.NoBorder;
            radioGroup.Properties.Columns = 1;
            radioGroup.Properties.Items.AddRange(new RadioGroupItem[]
            {
                new RadioGroupItem(resources.GetObject(StringResources.GetString(116695272)), resources.GetString(StringResources.GetString(116695813))),
                new RadioGroupItem(resources.GetObject(StringResources.GetString(116695841)), resources.GetString(StringResources.GetString(116695901)))
            });
            // deleteInArea
            resources.ApplyResources(deleteInArea, StringResources.GetString(116697760));
            deleteInArea.Name = StringResources.GetString(116697760);
            // msgNameText
            resources.ApplyResources(msgNameText, StringResources.GetString(116656625));
            msgNameText.Name = StringResources.GetString(116656625);
            msgNameText.Properties.AllowFocused = false;
            msgNameText.Properties.Appearance.BackColor = (System.Drawing.Color)resources.GetObject(StringResources.GetString(116656132));
            msgNameText.Properties.Appearance.Options.UseBackColor = true;
            msgNameText.Properties.AppearanceDisabled.BackColor = (System.Drawing.Color)resources.GetObject(StringResources.GetString(116656187));
            msgNameText.Properties.AppearanceDisabled.Options.UseBackColor = true;
            msgNameText.Properties.ReadOnly = true;
            msgNameText.TabStop = false;
            // msgNameLabel
            resources.ApplyResources(msgNameLabel, StringResources.GetString(116656230));
            msgNameLabel.Name = StringResources.GetString(116656230);
            // msgYes
            resources.ApplyResources(msgYes, StringResources.GetString(116656244));
            msgYes.Name = StringResources.GetString(116656244);
            // msgNo
            resources.ApplyResources(msgNo, StringResources.GetString(116656263));
            msgNo.Name = StringResources.GetString(116656263);
            // actionList
            actionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] { actDelete });
            actionList.ImageList = null;
            actionList.ShowTextOnToolBar = false;
            actionList.Tag = null;
            // actDelete
            actDelete.Checked = false;
            actDelete.Enabled = true;
            actDelete.Hint = null;
            actDelete.Shortcut = Shortcut.None;
            resources.ApplyResources(actDelete, StringResources.GetString(116656277));
            actDelete.Visible = true;
            actDelete.Update += actDelete_Update;
            // statusStrip
            statusStrip.Items.AddRange(new ToolStripItem[] { statusLabel, messageLabel });
            resources.ApplyResources(statusStrip, StringResources.GetString(116666835));
            statusStrip.Name = StringResources.GetString(116666835);
            // statusLabel
            statusLabel.Name = StringResources.GetString(116666877);
            resources.ApplyResources(statusLabel, StringResources.GetString(116666877));
            statusLabel.Spring = true;
            // messageLabel
            resources.ApplyResources(messageLabel, StringResources.GetString(116666381));
            messageLabel.BackColor = System.Drawing.SystemColors.Control;
            messageLabel.BorderSides = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Right;
            messageLabel.Name = StringResources.GetString(116666381);
            // mainPanel
            mainPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            mainPanel.BorderStyle = Border3DStyle.Adjust;
            mainPanel.Controls.Add(contentPanel);
            resources.ApplyResources(mainPanel, StringResources.GetString(116666396));
            mainPanel.Name = StringResources.GetString(116666396);
            // PublicationDeleteForm
            resources.ApplyResources(this, StringResources.GetString(116685006));
            AutoScaleMode = AutoScaleMode.Font;
            ControlBox = false;
            Controls.Add(mainPanel);
            Controls.Add(statusStrip);
            Controls.Add(cancelButton);
            Controls.Add(deleteButton);
            Controls.Add(titlePanel);
            Controls.Add(msgYes);
            Controls.Add(msgNo);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringResources.GetString(116695929);
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            titlePanel.ResumeLayout(false);
            contentPanel.ResumeLayout(false);
            contentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)deleteIdEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbs).EndInit();
            ((System.ComponentModel.ISupportInitialize)cds).EndInit();
            ((System.ComponentModel.ISupportInitialize)radioGroup.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)msgNameText.Properties).EndInit();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            mainPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes with Cancel only when the form is modal, and returning true marks the
            // key as handled; other keys go to the base handling.
            if (keyData == Keys.Escape && base.Modal)
                base.DialogResult = DialogResult.Cancel;
            else
                return base.ProcessCmdKey(ref msg, keyData);
            return true;
        }

        /// <summary>
        /// Until this runs, deleteState is 0, so each action update disables the delete button, the
        /// lookup and the radio group.
        /// </summary>
        public void SetItemId(int itemId)
        {
            DataBindData(itemId);
        }

        public object NewItemId
        {
            // Yields the lookup value only while the radio group holds None (0); with Delete or
            // Replace it yields null.
            get { return !radioGroup.EditValue.Equals(DeleteReplaceValue.None) ? null : deleteIdEdit.EditValue; }
        }

        private void DataBindData(int dataId)
        {
            // Reset first so a missing row or an exception leaves the form in the disabled default
            // state.
            deleteState = 0;
            try
            {
                var publicationRow = cds.PublicationTable.NewRow();
                if (DataTableRules.LookupData(DbConfig.DbSettings, cds.PublicationTable, dataId, publicationRow))
                {
                    // A found row gives YES (1) or NO (2) depending on the rules check; a missing
                    // row keeps 0.
                    deleteState = rules.CanDeleteData(dataId) ? DELETESTATE_YES : DELETESTATE_NO;
                    msgNameText.EditValue = PublicationItemName(publicationRow);
                }

                // Builds the list filter from the id column name, a resource string and dataId, so
                // id 42 ends the expression with 42.
                cbs.Filter = cds.PublicationTable.ColPublID.ColumnName + StringResources.GetString(116673913) + dataId;
            }
            catch (Exception ex)
            {
                Caltevan.Common.Logger.LogError(ex);
                ShowMessage(PanelMessageType.Error, Strings.GETERROR, ex.ToString());
            }
            finally
            {
                // Runs even after an exception, with applyScheme true so the message and starting
                // radio value are set once per load.
                UpdateDeleteDisplay(deleteState, true);
            }
        }

        private static string PublicationItemName(PublicationTableRow data)
        {
            return Field.ToString(data.ValAuthor) + StringResources.GetString(116695965) + Field.ToString(data.ValPublYear) + StringResources.GetString(116695965) + Field.ToString(data.ValTitleFull);
        }

        /// <summary>
        /// Called on each action update; applyScheme false keeps the user's radio choice and only
        /// recomputes enabling.
        /// </summary>
        private void actDelete_Update(object sender, EventArgs e)
        {
            UpdateDeleteDisplay(deleteState, false);
        }

        private void UpdateDeleteDisplay(int allowDelete, bool applyScheme)
        {
            switch (allowDelete)
            {
                case DELETESTATE_YES:
                    if (applyScheme)
                    {
                        msgArea.Text = msgYes.Text;
                        radioGroup.EditValue = DeleteReplaceValue.Delete;
                    }

                    deleteButton.Enabled = true;
                    deleteIdEdit.Enabled = false;
                    radioGroup.Enabled = false;
                    deleteIdEdit.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
                    titlePanel.BackColor = System.Drawing.Color.FromArgb(205, 237, 211);
                    titlePanel.BackColor2 = titlePanel.BackColor;
                    break;
                case DELETESTATE_NO:
                    if (applyScheme)
                    {
                        msgArea.Text = msgNo.Text;
                        radioGroup.Enabled = true;
                        radioGroup.EditValue = DeleteReplaceValue.None;
                    }

                    // Enabled with None plus a chosen lookup id, or with Replace; && binds tighter
                    // than ||, and Delete (-1) leaves it disabled.
                    deleteButton.Enabled = radioGroup.EditValue.Equals(DeleteReplaceValue.None) && Field.HasValue(deleteIdEdit.EditValue) || radioGroup.EditValue.Equals(DeleteReplaceValue.Replace);
                    deleteIdEdit.Enabled = radioGroup.EditValue.Equals(DeleteReplaceValue.None);
                    titlePanel.BackColor = System.Drawing.SystemColors.Info;
                    titlePanel.BackColor2 = titlePanel.BackColor;
                    break;
                default:
                    deleteButton.Enabled = false;
                    deleteIdEdit.Enabled = false;
                    radioGroup.Enabled = false;
                    deleteIdEdit.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
                    titlePanel.BackColor = System.Drawing.SystemColors.Window;
                    titlePanel.BackColor2 = System.Drawing.SystemColors.Control;
                    break;
            }
            // Keeps the label's enabled state matching the lookup editor in every branch.
            deleteInArea.Enabled = deleteIdEdit.Enabled;
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form; the caller can then read NewItemId.
            base.DialogResult = DialogResult.Yes;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.No;
        }

        /// <summary>
        /// Sends messages to the two status strip labels, with Strings.SYSTEMERROR as the last
        /// argument.
        /// </summary>
        public override void ShowMessage(PanelMessageType type, string text, string info)
        {
            ShowMessage(statusLabel, messageLabel, type, text, info, Strings.SYSTEMERROR);
        }
    }
}
