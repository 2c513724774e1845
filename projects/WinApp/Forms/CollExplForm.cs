/*
 * A popup card editor for the rows that one key value selects from the dataset's CollExplTable.
 * ShowAsPopup stores that key in collId. OnLoad binds bsCode to the dataset, clears it, fetches
 * the rows for the key and limits editing to one row. StoreData writes the key onto a newly added
 * row before the base class saves. Twelve card fields share one image editor, whose change handler
 * shrinks, rotates and re-encodes each picked image to bytes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


namespace WinApp.Forms
{
    public class CollExplForm : BaseGridForm
    {
        /// <summary>
        /// Key from ShowAsPopup, read by the lookup in OnLoad and by StoreData; if the form is
        /// shown another way it stays null.
        /// </summary>
        private object collId;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.Views.Card.CardView cardView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository1;
        private Caltevan.XtraEditors.RepositoryItemInputEdit repositoryItemInputEdit1;
        private Caltevan.XtraEditors.RepositoryItemInputEdit repositoryItemInputEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit imageEdit1;
        private Pellavo.Data.Common.CodeDataSet _dataset;

        public CollExplForm()
        {
            InitializeComponent();
            // Fix for wrong scaling of buttons
            Utility.ScaleEditorButton(this);
            // The second call passes the components container, which holds the persistent
            // repository and its editor items.
            Utility.ScaleEditorButton(this, components);
      
            // Handle the image
            imageEdit1.ImageChanged += imageEdit1_ImageChanged;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            // Construct binding context
            DataBinding.RebindBindingSource(components, dsCode);

            // Init binding source
            bsCode.DataSource = _dataset;
            // The dataset is cleared first so rows from an earlier load do not mix with the
            // freshly fetched ones.
            bsCode.ResetBindings(false);

            // Fetch data
            _dataset.Clear();
            DataTableRules.LookupData(DbConfig.DbSettings, _dataset.CollExplTable, collId, null);

            // Allow for edit of 1 root row
            RowLimit = 1;
            // Caps input in the password-masked editor at 32 characters.
            repositoryItemInputEdit5.MaxLength = 32;
            EnableActions = true;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // The editor localizer is active only while this form is visible and is reset to null
            // when it is hidden.
            Localizer.Active = (Visible ? new EditorLocalizer() : null);
            base.OnVisibleChanged(e);
        }

        public override DataRow ShowAsPopup(IWin32Window owner, object datakey, bool returndata)
        {
            // Stored before calling the base so the key is in place for the lookup and for saving.
            collId = datakey;
            return base.ShowAsPopup(owner, datakey, returndata);

        }

        protected override bool StoreData()
        {
            // Returns false, and saves nothing, when there is no current row.
            CollExplTableRow row = CurrentRow() as CollExplTableRow;
            if (row == null)
                return false;

            // Only new rows get the key; loaded rows keep the value they already have.
            if (row.RowState == DataRowState.Added)
                row.ValCollID = collId;
            return base.StoreData();

        }

        void imageEdit1_ImageChanged(object sender, EventArgs e)
        {
            ShowMessage();
            ImageEdit ctrl = sender as ImageEdit;

            if (ctrl == null || ctrl.Image == null)
                return;

            // Setting EditValue below raises ImageChanged again; Tag holds 1 during processing so
            // that nested call returns at once.
            if (ctrl.Tag != null && ctrl.Tag.Equals(1))
                return;

            // Resize the image if bigger than 3Mpixels (~1730x1730).
            // A somewhat random limit, determined by checking the images from
            // some random Motorola mobile phone camera.
            const float minMp = 3;
            // For example, 2000x2000 gives 4.0 and is resized, while 1600x1200 gives 1.92 and is
            // kept at its size.
            float megaPixels = ctrl.Image.Width * ctrl.Image.Height / 1000000f;
            ctrl.Tag = 1;
            try
            {
                bool isRotated = false;
                string formatName = ImageHandler.GetImageType(ctrl.Image.RawFormat);
                if (megaPixels > minMp)
                {

                    // The resized copy is disposed once its bytes are written to EditValue.
                    using (Image workingImage = ImageHandler.ResizeImage(
                                ctrl.Image,
                                minMp,
                                formatName))
                    {
                        isRotated = ImageHandler.ExifRotate(workingImage);
                        ctrl.EditValue = ImageHandler.ImageToByteArray(workingImage, formatName);
                    }
                }
                else
                {
                    // Smaller images are rotated in place and stored in their own format.
                    isRotated = ImageHandler.ExifRotate(ctrl.Image);
                    ctrl.EditValue = ImageHandler.ImageToByteArray(ctrl.Image, formatName);
                }

                if (isRotated)
                    ShowMessage(PanelMessageType.Info, Strings.IMAGEROTATED);
            }
            catch (Exception ex)
            {
                Caltevan.Common.Logger.LogError(ex);
                ShowMessage(PanelMessageType.Error, Strings.IMAGEERROR, ex.ToString());
                // On failure the error is logged and shown, and the image is cleared.
                ctrl.Image = null;
            }
            finally
            {
                // Resetting Tag lets the next image change be processed.
                ctrl.Tag = string.Empty;
            }

        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the repository and the editors created with it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns 4 to 15 all edit through imageEdit1, stored as byte arrays; column 16 is
        /// read-only and cannot take focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollExplForm));
            this.cardView1 = new DevExpress.XtraGrid.Views.Card.CardView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemInputEdit1 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemInputEdit5 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.persistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this._dataset = new Pellavo.Data.Common.CodeDataSet();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.headerPanel1.SuspendLayout();
            this.pnlMain2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cardView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataset)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.bsCode;
            this.gridControl.ExternalRepository = this.persistentRepository1;
            this.gridControl.MainView = this.cardView1;
            resources.ApplyResources(this.gridControl, StringResources.GetString(116686746));
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.cardView1});
            // 
            // gridView
            // 
            this.gridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116685065))));
            this.gridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116685091))));
            this.gridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116685140))));
            this.gridView.Appearance.Empty.Options.UseBackColor = true;
            this.gridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116685195))));
            this.gridView.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116685246))));
            this.gridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116685292))));
            this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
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
            this.bsCode.DataMember = StringResources.GetString(116686756);
            this.bsCode.DataSource = this._dataset;
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, StringResources.GetString(116686773));
            // 
            // headerPanel1
            // 
            resources.ApplyResources(this.headerPanel1, StringResources.GetString(116686795));
            // 
            // pnlMain2
            // 
            resources.ApplyResources(this.pnlMain2, StringResources.GetString(116686804));
            // 
            // cardView1
            // 
            this.cardView1.Appearance.EmptySpace.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116686821))));
            this.cardView1.Appearance.EmptySpace.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116686362))));
            this.cardView1.Appearance.EmptySpace.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116686410))));
            this.cardView1.Appearance.EmptySpace.Options.UseBackColor = true;
            this.cardView1.Appearance.FieldCaption.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116686452))));
            this.cardView1.Appearance.FieldCaption.Options.UseBackColor = true;
            this.cardView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cardView1.CardInterval = 4;
            this.cardView1.CardWidth = 350;
            this.cardView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16});
            this.cardView1.FocusedCardTopFieldIndex = 0;
            this.cardView1.GridControl = this.gridControl;
            this.cardView1.Name = StringResources.GetString(116686503);
            this.cardView1.OptionsPrint.PrintCardCaption = false;
            this.cardView1.OptionsView.ShowCardCaption = false;
            this.cardView1.OptionsView.ShowCardExpandButton = false;
            this.cardView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.cardView1.OptionsView.ShowQuickCustomizeButton = false;
            this.cardView1.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            this.cardView1.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, StringResources.GetString(116686622));
            this.gridColumn1.FieldName = StringResources.GetString(116686266);
            this.gridColumn1.Name = StringResources.GetString(116686622);
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, StringResources.GetString(116686516));
            this.gridColumn2.ColumnEdit = this.repositoryItemInputEdit1;
            this.gridColumn2.FieldName = StringResources.GetString(116686533);
            this.gridColumn2.Name = StringResources.GetString(116686516);
            // 
            // repositoryItemInputEdit1
            // 
            resources.ApplyResources(this.repositoryItemInputEdit1, StringResources.GetString(116686553));
            this.repositoryItemInputEdit1.Name = StringResources.GetString(116686553);
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, StringResources.GetString(116686572));
            this.gridColumn3.ColumnEdit = this.repositoryItemInputEdit5;
            this.gridColumn3.FieldName = StringResources.GetString(116686584);
            this.gridColumn3.Name = StringResources.GetString(116686572);
            // 
            // repositoryItemInputEdit5
            // 
            resources.ApplyResources(this.repositoryItemInputEdit5, StringResources.GetString(116683019));
            this.repositoryItemInputEdit5.Name = StringResources.GetString(116683019);
            this.repositoryItemInputEdit5.PasswordChar = '●';
            // 
            // gridColumn4
            // 
            resources.ApplyResources(this.gridColumn4, StringResources.GetString(116683029));
            this.gridColumn4.ColumnEdit = this.imageEdit1;
            this.gridColumn4.FieldName = StringResources.GetString(116683044);
            this.gridColumn4.Name = StringResources.GetString(116683029);
            // 
            // imageEdit1
            // 
            resources.ApplyResources(this.imageEdit1, StringResources.GetString(116683066));
            this.imageEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116683083)))))});
            this.imageEdit1.Name = StringResources.GetString(116683066);
            this.imageEdit1.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.ByteArray;
            this.imageEdit1.PopupFormSize = new System.Drawing.Size(300, 300);
            this.imageEdit1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.imageEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // gridColumn5
            // 
            resources.ApplyResources(this.gridColumn5, StringResources.GetString(116683088));
            this.gridColumn5.ColumnEdit = this.imageEdit1;
            this.gridColumn5.FieldName = StringResources.GetString(116683107);
            this.gridColumn5.Name = StringResources.GetString(116683088);
            // 
            // gridColumn6
            // 
            resources.ApplyResources(this.gridColumn6, StringResources.GetString(116683121));
            this.gridColumn6.ColumnEdit = this.imageEdit1;
            this.gridColumn6.FieldName = StringResources.GetString(116683136);
            this.gridColumn6.Name = StringResources.GetString(116683121);
            // 
            // gridColumn7
            // 
            resources.ApplyResources(this.gridColumn7, StringResources.GetString(116683158));
            this.gridColumn7.ColumnEdit = this.imageEdit1;
            this.gridColumn7.FieldName = StringResources.GetString(116683169);
            this.gridColumn7.Name = StringResources.GetString(116683158);
            // 
            // gridColumn8
            // 
            resources.ApplyResources(this.gridColumn8, StringResources.GetString(116683191));
            this.gridColumn8.ColumnEdit = this.imageEdit1;
            this.gridColumn8.FieldName = StringResources.GetString(116683206);
            this.gridColumn8.Name = StringResources.GetString(116683191);
            // 
            // gridColumn9
            // 
            resources.ApplyResources(this.gridColumn9, StringResources.GetString(116683220));
            this.gridColumn9.ColumnEdit = this.imageEdit1;
            this.gridColumn9.FieldName = StringResources.GetString(116683239);
            this.gridColumn9.Name = StringResources.GetString(116683220);
            // 
            // gridColumn10
            // 
            resources.ApplyResources(this.gridColumn10, StringResources.GetString(116683253));
            this.gridColumn10.ColumnEdit = this.imageEdit1;
            this.gridColumn10.FieldName = StringResources.GetString(116682756);
            this.gridColumn10.Name = StringResources.GetString(116683253);
            // 
            // gridColumn11
            // 
            resources.ApplyResources(this.gridColumn11, StringResources.GetString(116682778));
            this.gridColumn11.ColumnEdit = this.imageEdit1;
            this.gridColumn11.FieldName = StringResources.GetString(116682789);
            this.gridColumn11.Name = StringResources.GetString(116682778);
            // 
            // gridColumn12
            // 
            resources.ApplyResources(this.gridColumn12, StringResources.GetString(116682811));
            this.gridColumn12.ColumnEdit = this.imageEdit1;
            this.gridColumn12.FieldName = StringResources.GetString(116682826);
            this.gridColumn12.Name = StringResources.GetString(116682811);
            // 
            // gridColumn13
            // 
            resources.ApplyResources(this.gridColumn13, StringResources.GetString(116682840));
            this.gridColumn13.ColumnEdit = this.imageEdit1;
            this.gridColumn13.FieldName = StringResources.GetString(116682859);
            this.gridColumn13.Name = StringResources.GetString(116682840);
            // 
            // gridColumn14
            // 
            resources.ApplyResources(this.gridColumn14, StringResources.GetString(116682873));
            this.gridColumn14.ColumnEdit = this.imageEdit1;
            this.gridColumn14.FieldName = StringResources.GetString(116682888);
            this.gridColumn14.Name = StringResources.GetString(116682873);
            // 
            // gridColumn15
            // 
            resources.ApplyResources(this.gridColumn15, StringResources.GetString(116682910));
            this.gridColumn15.ColumnEdit = this.imageEdit1;
            this.gridColumn15.FieldName = StringResources.GetString(116682921);
            this.gridColumn15.Name = StringResources.GetString(116682910);
            // 
            // gridColumn16
            // 
            resources.ApplyResources(this.gridColumn16, StringResources.GetString(116682943));
            this.gridColumn16.FieldName = StringResources.GetString(116682954);
            this.gridColumn16.Name = StringResources.GetString(116682943);
            this.gridColumn16.OptionsColumn.AllowEdit = false;
            this.gridColumn16.OptionsColumn.AllowFocus = false;
            this.gridColumn16.OptionsColumn.ReadOnly = true;
            // 
            // persistentRepository1
            // 
            this.persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemInputEdit1,
            this.repositoryItemInputEdit5,
            this.imageEdit1});
            // 
            // _dataset
            // 
            this._dataset.DataSetName = StringResources.GetString(116682964);
            this._dataset.EnforceConstraints = false;
            this._dataset.Locale = new System.Globalization.CultureInfo(StringResources.GetString(116682982));
            this._dataset.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // CollExplForm
            // 
            resources.ApplyResources(this, StringResources.GetString(116685006));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = StringResources.GetString(116683002);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.headerPanel1.ResumeLayout(false);
            this.pnlMain2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cardView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
