/*
 * Shows email account rows in a grid and lets the user send a test message through the SMTP
 * settings of the selected row. Only rows for the logged-in user or rows marked '*' are shown. The
 * constructor builds the controls and hooks the test-mail button editor. OnLoad then rebinds the
 * data, applies the user filter and enables the form's actions. A click on the test column's
 * button reads the focused row, decrypts its stored password, sends a mail to the row's own sender
 * address, and reports the outcome in the message panel.
 */
using System;
using System.Windows.Forms;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace WinApp.Forms
{
	/// <summary>
	/// Summary description for EMailAccountForm.
	/// </summary>
	public class EMailAccountForm : BaseGridForm
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraGrid.Columns.GridColumn colServerID;
		private DevExpress.XtraGrid.Columns.GridColumn colUserName;
		private DevExpress.XtraGrid.Columns.GridColumn colServerName;
		private DevExpress.XtraGrid.Columns.GridColumn colSMTPServer;
		private DevExpress.XtraGrid.Columns.GridColumn colSMTPPort;
		private DevExpress.XtraGrid.Columns.GridColumn colSenderEMail;
		private DevExpress.XtraGrid.Columns.GridColumn colSenderName;
		private DevExpress.XtraGrid.Columns.GridColumn colLoginName;
		private DevExpress.XtraGrid.Columns.GridColumn colLoginPassword;
		private DevExpress.XtraGrid.Columns.GridColumn colUseSSL;
        private DevExpress.XtraGrid.Columns.GridColumn colValTestMail;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository1;
        private RepositoryItemInputEdit repMaxLen255;
        private RepositoryItemInputEdit repitIMaxLen25;
        private RepositoryItemInputEdit repItPasswordEditor;
        private DevExpress.XtraGrid.Columns.GridColumn colValAccessInformation;
        /// <summary>
        /// Button-only editor in the colValTestMail column; its ButtonClick is what sends the test
        /// mail.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repLinkSchedulerinformation;

        /// <summary>
        /// Constructor
        /// </summary>
        public EMailAccountForm()
        {
            InitializeComponent();

            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, components);

            // Wired after InitializeComponent, because the editor instance is only created there.
            repLinkSchedulerinformation.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(moRepLink_ButtonClick);
		}
		
		#region Methods

		// Display text of decodedPassword column
		
		private void repositoryItemTextEdit3_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
		{
			// Empty values keep their default display text; only a present value is decrypted for
			// display.
			if( Caltevan.Data.Rules.Field.HasValue(e.Value ) )
				e.DisplayText = Pellavo.Data.Rules.EMailAccountTableRules.DecryptText( e.Value );
		}
		#endregion
		
		#region Overrides

		// Init Data
		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad( e );

            // The data source is rebound before the bindings are reset and the filter is set, so
            // that the filter applies to the rebound list.
            Caltevan.Windows.Forms.DataBinding.RebindBindingSource(components, dsCode);

			bsCode.ResetBindings(false);

			// Single quotes are doubled for the filter expression: a user O'Neil gives 'O''Neil',
			// so the quote does not end the literal early.
			string userID = Pellavo.Data.Rules.UserCredDataSetRules.UserInit(
				Pellavo.Data.Rules.StaticDataSet.UserCred).Replace("'", "''");

			bsCode.Filter = dsCode.EMailAccountTable.ColUserName.ColumnName + "='" + userID + "' " +
				"OR " +		dsCode.EMailAccountTable.ColUserName.ColumnName + "='*'";

			gridView.RefreshData();

			this.EnableActions = true; // to active buttons actions				
		}
		#endregion

		#region Buttons
		
		/// <summary>
		/// Sends email test message.
		/// </summary>
		private void moRepLink_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
            this.ShowMessage();
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

			try
			{
                // Commits any value still being typed in a cell, so the row read next includes it.
                gridView.PostEditor();
				EMailAccountTableRow moEmailAccountRow = gridView.GetDataRow( gridView.FocusedRowHandle ) as EMailAccountTableRow;
				// Returns when the focused row is not an EMailAccountTableRow; the finally block
				// still restores the cursor.
				if( ( moEmailAccountRow == null ) )
				{                            
					return;
				}

				MailParam moMailParam = new MailParam();
				moMailParam.ServerHost = Field.ToString( moEmailAccountRow.ValSMTPServer );
				// An empty port falls back to 25, and an empty SSL flag falls back to false.
				moMailParam.ServerPort = Field.HasValue( moEmailAccountRow.ValSMTPPort ) ?  Convert.ToInt32( moEmailAccountRow.ValSMTPPort ) : 25;
				moMailParam.UseSSL = Field.HasValue( moEmailAccountRow.ValUseSSL ) ?  Convert.ToBoolean( moEmailAccountRow.ValUseSSL ) : false;
				moMailParam.LoginName = Field.ToString( moEmailAccountRow.ValLoginName );
				moMailParam.LoginPassword = EMailAccountTableRules.DecryptText( moEmailAccountRow.ValLoginPassword );
				moMailParam.SendFrom = Field.ToString( moEmailAccountRow.ValSenderEMail );
				moMailParam.SendFromName = Field.ToString( moEmailAccountRow.ValSenderName );
				// The recipient is the sender address, so the test mail goes back to the
				// configured account itself.
				moMailParam.SendTo = Field.ToString( moEmailAccountRow.ValSenderEMail );
                moMailParam.Subject = SysConfig.Value.SystemName + " - E-Mail Test";
				moMailParam.Message = "E-Mail Test";

				Mail.SendMail( moMailParam );
                this.ShowMessage(PanelMessageType.Info, Strings.MAILSENDOK);
			}
			catch ( System.Exception exc )
			{
				// Any failure, including Convert on a non-numeric port, is shown as an error with
				// the full exception text.
				this.ShowMessage( PanelMessageType.Error, Strings.MAILSENDERROR, exc.ToString() );
			}
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }
		#endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && components != null)
            {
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EMailAccountForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.colServerID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colServerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSMTPServer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repitIMaxLen25 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.colSMTPPort = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSenderEMail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSenderName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repMaxLen255 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.colLoginName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLoginPassword = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repItPasswordEditor = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.colUseSSL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repLinkSchedulerinformation = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colValTestMail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.persistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.colValAccessInformation = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.headerPanel1.SuspendLayout();
            this.pnlMain2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repitIMaxLen25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMaxLen255)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItPasswordEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLinkSchedulerinformation)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSubHeading
            // 
            resources.ApplyResources(this.lblSubHeading, "lblSubHeading");
            // 
            // lblHeading
            // 
            resources.ApplyResources(this.lblHeading, "lblHeading");
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.bsCode;
            this.gridControl.ExternalRepository = this.persistentRepository1;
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
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colServerID,
            this.colUserName,
            this.colSenderName,
            this.colSenderEMail,
            this.colServerName,
            this.colSMTPServer,
            this.colSMTPPort,
            this.colLoginName,
            this.colLoginPassword,
            this.colUseSSL,
            this.colValAccessInformation,
            this.colValTestMail});
            this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsDetail.EnableMasterViewMode = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // bsCode
            // 
            this.bsCode.DataMember = "EMailAccount";
            this.bsCode.DataSource = this.dsCode;
            // 
            // colServerID
            // 
            this.colServerID.FieldName = "Code";
            this.colServerID.Name = "colServerID";
            // 
            // colUserName
            // 
            this.colUserName.FieldName = "ValUserName";
            this.colUserName.Name = "colUserName";
            // 
            // colServerName
            // 
            this.colServerName.FieldName = "ValServerName";
            this.colServerName.Name = "colServerName";
            resources.ApplyResources(this.colServerName, "colServerName");
            // 
            // colSMTPServer
            // 
            this.colSMTPServer.ColumnEdit = this.repitIMaxLen25;
            this.colSMTPServer.FieldName = "ValSMTPServer";
            this.colSMTPServer.Name = "colSMTPServer";
            resources.ApplyResources(this.colSMTPServer, "colSMTPServer");
            // 
            // repitIMaxLen25
            // 
            this.repitIMaxLen25.InputData = Caltevan.XtraEditors.InputData.All;
            this.repitIMaxLen25.Name = "repitIMaxLen25";
            // 
            // colSMTPPort
            // 
            this.colSMTPPort.FieldName = "ValSMTPPort";
            this.colSMTPPort.Name = "colSMTPPort";
            resources.ApplyResources(this.colSMTPPort, "colSMTPPort");
            // 
            // colLoginName
            // 
            resources.ApplyResources(this.colLoginName, "colLoginName");
            this.colLoginName.FieldName = "ValLoginName";
            this.colLoginName.Name = "colLoginName";
            // 
            // colLoginPassword
            // 
            resources.ApplyResources(this.colLoginPassword, "colLoginPassword");
            this.colLoginPassword.ColumnEdit = this.repItPasswordEditor;
            this.colLoginPassword.FieldName = "ValLoginPassword";
            this.colLoginPassword.Name = "colLoginPassword";
            // 
            // repItPasswordEditor
            // 
            this.repItPasswordEditor.Name = "repItPasswordEditor";
            this.repItPasswordEditor.PasswordChar = '●';
            // 
            // colSenderName
            // 
            resources.ApplyResources(this.colSenderName, "colSenderName");
            this.colSenderName.ColumnEdit = this.repMaxLen255;
            this.colSenderName.FieldName = "ValSenderName";
            this.colSenderName.Name = "colSenderName";
            // 
            // repMaxLen255
            // 
            this.repMaxLen255.InputData = Caltevan.XtraEditors.InputData.All;
            this.repMaxLen255.Name = "repMaxLen255";
            // 
            // colSenderEMail
            // 
            resources.ApplyResources(this.colSenderEMail, "colSenderEMail");
            this.colSenderEMail.FieldName = "ValSenderEMail";
            this.colSenderEMail.Name = "colSenderEMail";
            // 
            // colUseSSL
            // 
            this.colUseSSL.FieldName = "ValUseSSL";
            this.colUseSSL.Name = "colUseSSL";
            // 
            // colValAccessInformation
            // 
            this.colValAccessInformation.FieldName = "ValAccessInformation";
            this.colValAccessInformation.Name = "colValAccessInformation";
            // 
            // persistentRepository1
            // 
            this.persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repMaxLen255,
            this.repitIMaxLen25,
            this.repItPasswordEditor,
            this.repLinkSchedulerinformation});
            // 
            // repLinkSchedulerinformation
            // 
            resources.ApplyResources(this.repLinkSchedulerinformation, "repLinkSchedulerinformation");
            this.repLinkSchedulerinformation.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repLinkSchedulerinformation.Buttons"))), resources.GetString("repLinkSchedulerinformation.Buttons1"), ((int)(resources.GetObject("repLinkSchedulerinformation.Buttons2"))), ((bool)(resources.GetObject("repLinkSchedulerinformation.Buttons3"))), ((bool)(resources.GetObject("repLinkSchedulerinformation.Buttons4"))), ((bool)(resources.GetObject("repLinkSchedulerinformation.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repLinkSchedulerinformation.Buttons6"))), ((System.Drawing.Image)(ImageResources.MailButtonImage())), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("repLinkSchedulerinformation.Buttons8"), null, null, ((bool)(resources.GetObject("repLinkSchedulerinformation.Buttons9"))))});
            this.repLinkSchedulerinformation.Name = "repLinkSchedulerinformation";
            this.repLinkSchedulerinformation.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // colValTestMail
            // 
            resources.ApplyResources(this.colValTestMail, "colValTestMail");
            this.colValTestMail.ColumnEdit = this.repLinkSchedulerinformation;
            this.colValTestMail.Name = "colValTestMail";
            this.colValTestMail.OptionsColumn.AllowMove = false;
            this.colValTestMail.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colValTestMail.OptionsColumn.ReadOnly = true;
            this.colValTestMail.OptionsColumn.ShowInCustomizationForm = false;
            this.colValTestMail.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            // 
            // EMailAccountForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EMailAccountForm";
            this.Controls.SetChildIndex(this.pnlMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.headerPanel1.ResumeLayout(false);
            this.pnlMain2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repitIMaxLen25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMaxLen255)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItPasswordEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLinkSchedulerinformation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion       
	}
}
