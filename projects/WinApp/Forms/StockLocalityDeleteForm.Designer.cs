namespace WinApp.Forms {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Caltevan.Windows.Forms;
    using DevExpress.XtraEditors;

    /// <summary>
    /// 採集地削除
    /// </summary>
    public class StockLocalityDeleteForm : Caltevan.Windows.Forms.BaseForm {

        // 削除判定データルール
        private Pellavo.Data.Rules.StoreLocalityDataSetRules dataSetRules = new Pellavo.Data.Rules.StoreLocalityDataSetRules(Pellavo.Data.Rules.DbConfig.DbSettings, Pellavo.Data.Rules.StaticDataSet.LookupData);

        // 削除可能判定
        private int canDelete = 0;

        // 国際地域コード
        private object countryCode;

        // コンポーネント
        private System.ComponentModel.IContainer components;
        private Caltevan.Windows.Forms.HeaderPanel Header_Field;
        private System.Windows.Forms.Label Label_NextAction;
        private Caltevan.Windows.Forms.Panel Panel_Base;
        private System.Windows.Forms.Label Label_StockLocality;
        private System.Windows.Forms.Label Label_StockLocalityFull;
        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.Button Button_Delete;
        private DevExpress.XtraEditors.MemoEdit Memo_StockLocality;
        private System.Windows.Forms.Label Label_Success;
        private System.Windows.Forms.Label Label_Failure;
        private Caltevan.XtraEditors.LookDynEdit Edit_StockLocality;
        private Caltevan.Windows.Forms.ActionList ActionList;
        private Caltevan.Windows.Forms.Action Action_Back;
        private Pellavo.Data.Common.StoreLocalityDataSet DataSet_Base;
        private System.Windows.Forms.BindingSource BindingSource_StockLocalityTable;
        private System.Windows.Forms.StatusStrip StatusStrip_Message;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel_Main;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel_Info;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StockLocalityDeleteForm() {
            this.InitializeComponent();

            // ボタンスケーリング
            Utility.ScaleEditorButton(this);

            // コンポーネントのインスタンス作成後にボタンスケーリング
            Utility.ScaleEditorButton(this, this.components);

            // 残ったメッセージを置き換え
            this.Label_Failure.Text = this.Label_Failure.Text.Replace(Strings.DELETED, Strings.PARTDELETED);
            this.Label_Success.Text = this.Label_Success.Text.Replace(Strings.DELETED, Strings.PARTDELETED);

            // ボタンスケーリング
            Utility.ScaleEditorButton(this);

            // 採集地ルックアップテーブル処理
            this.Edit_StockLocality.Properties.FillLookUpTable += new Caltevan.XtraEditors.FillLookUpTableEventHandler(this.FillLookUpTable_StockLocality);
        }

        #region コンポーネント

        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を。それ以外の場合は false を指定</param>
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <returns>なし。</returns>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinApp.Forms.StockLocalityDeleteForm));
            // ===== フォームの基本設定 =====
            this.components = new System.ComponentModel.Container();
            // ===== ヘッダー部分の作成 ====
            this.Header_Field = new Caltevan.Windows.Forms.HeaderPanel();
            this.Label_NextAction = new System.Windows.Forms.Label();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.Button_Delete = new System.Windows.Forms.Button();
            // ===== ボディ部分の作成 ====
            this.Panel_Base = new Caltevan.Windows.Forms.Panel();
            // 採集地
            this.Edit_StockLocality = new Caltevan.XtraEditors.LookDynEdit();
            this.BindingSource_StockLocalityTable = new System.Windows.Forms.BindingSource(this.components);
            this.DataSet_Base = new Pellavo.Data.Common.StoreLocalityDataSet();
            this.Label_StockLocality = new System.Windows.Forms.Label();
            // 採集地詳細
            this.Memo_StockLocality = new DevExpress.XtraEditors.MemoEdit();
            this.Label_StockLocalityFull = new System.Windows.Forms.Label();
            this.Label_Success = new System.Windows.Forms.Label();
            this.Label_Failure = new System.Windows.Forms.Label();
            // ===== アクションリスト =====
            this.ActionList = new Caltevan.Windows.Forms.ActionList(this.components);
            this.Action_Back = new Caltevan.Windows.Forms.Action(this.components);
            // ===== ステータスバー =====
            this.StatusStrip_Message = new System.Windows.Forms.StatusStrip();
            this.ToolStripStatusLabel_Main = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripStatusLabel_Info = new System.Windows.Forms.ToolStripStatusLabel();
            // フォーム設定
            this.Header_Field.SuspendLayout();
            this.Panel_Base.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Edit_StockLocality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource_StockLocalityTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataSet_Base)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Memo_StockLocality.Properties)).BeginInit();
            this.StatusStrip_Message.SuspendLayout();
            this.SuspendLayout();
            this.Header_Field.BackColor = SystemColors.Window;
            this.Header_Field.BackColor2 = SystemColors.Window;
            this.Header_Field.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.Header_Field.Controls.Add(this.Label_NextAction);
            resources.ApplyResources(this.Header_Field, "Header_Field");
            this.Header_Field.Name = "Header_Field";
            resources.ApplyResources(this.Label_NextAction, "Label_NextAction");
            this.Label_NextAction.BackColor = Color.Transparent;
            this.Label_NextAction.Name = "Label_NextAction";
            resources.ApplyResources(this.Button_Cancel, "Button_Cancel");
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Click += new EventHandler(this.Button_Cancel_Click);
            resources.ApplyResources(this.Button_Delete, "Button_Delete");
            this.Button_Delete.Name = "Button_Delete";
            this.Button_Delete.Click += new EventHandler(this.Button_Delete_Click);
            resources.ApplyResources(this.Panel_Base, "Panel_Base");
            this.Panel_Base.BorderPadding = new Rectangle(6, 6, 6, 0);
            this.Panel_Base.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.Panel_Base.Controls.Add(this.Edit_StockLocality);
            this.Panel_Base.Controls.Add(this.Label_StockLocality);
            this.Panel_Base.Controls.Add(this.Memo_StockLocality);
            this.Panel_Base.Controls.Add(this.Label_StockLocalityFull);
            this.Panel_Base.Name = "Panel_Base";
            resources.ApplyResources(this.Edit_StockLocality, "Edit_StockLocality");
            this.Edit_StockLocality.Name = "Edit_StockLocality";
            this.Edit_StockLocality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("Edit_StockLocality.Properties.Buttons"))))});
            this.Edit_StockLocality.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("Edit_StockLocality.Properties.Columns"), resources.GetString("Edit_StockLocality.Properties.Columns1"), ((int)(resources.GetObject("Edit_StockLocality.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("Edit_StockLocality.Properties.Columns3"))), resources.GetString("Edit_StockLocality.Properties.Columns4"), ((bool)(resources.GetObject("Edit_StockLocality.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("Edit_StockLocality.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("Edit_StockLocality.Properties.Columns7"))))});
            this.Edit_StockLocality.Properties.DataSource = this.BindingSource_StockLocalityTable;
            this.Edit_StockLocality.Properties.DisplayMember = "ValLocalityName";
            this.Edit_StockLocality.Properties.DropDownRows = 16;
            this.Edit_StockLocality.Properties.NullText = resources.GetString("Edit_StockLocality.Properties.NullText");
            this.Edit_StockLocality.Properties.PopupWidth = 700;
            this.Edit_StockLocality.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.Edit_StockLocality.Properties.ShowHeader = false;
            this.Edit_StockLocality.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.Edit_StockLocality.Properties.ValueMember = "ValLocID";
            this.BindingSource_StockLocalityTable.DataMember = "StockLocalityTable";
            this.BindingSource_StockLocalityTable.DataSource = this.DataSet_Base;
            this.DataSet_Base.DataSetName = "StoreLocalityDataSet";
            this.DataSet_Base.EnforceConstraints = false;
            this.DataSet_Base.Locale = new System.Globalization.CultureInfo("ja-JP");
            this.DataSet_Base.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            resources.ApplyResources(this.Label_StockLocality, "Label_StockLocality");
            this.Label_StockLocality.Name = "Label_StockLocality";
            resources.ApplyResources(this.Memo_StockLocality, "Memo_StockLocality");
            this.Memo_StockLocality.Name = "Memo_StockLocality";
            this.Memo_StockLocality.Properties.AllowFocused = false;
            this.Memo_StockLocality.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("Memo_StockLocality.Properties.Appearance.BackColor")));
            this.Memo_StockLocality.Properties.Appearance.Options.UseBackColor = true;
            this.Memo_StockLocality.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("Memo_StockLocality.Properties.AppearanceDisabled.BackColor")));
            this.Memo_StockLocality.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.Memo_StockLocality.Properties.ReadOnly = true;
            this.Memo_StockLocality.TabStop = false;
            resources.ApplyResources(this.Label_StockLocalityFull, "Label_StockLocalityFull");
            this.Label_StockLocalityFull.Name = "Label_StockLocalityFull";
            resources.ApplyResources(this.Label_Success, "Label_Success");
            this.Label_Success.Name = "Label_Success";
            resources.ApplyResources(this.Label_Failure, "Label_Failure");
            this.Label_Failure.Name = "Label_Failure";
            // ===== アクションリスト =====
            this.ActionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.Action_Back});
            this.ActionList.ImageList = null;
            this.ActionList.ShowTextOnToolBar = false;
            this.ActionList.Tag = null;
            this.Action_Back.Checked = false;
            this.Action_Back.Enabled = true;
            this.Action_Back.Hint = null;
            this.Action_Back.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.Action_Back, "Action_Back");
            this.Action_Back.Visible = true;
            this.Action_Back.Update += new EventHandler(this.Action_Update);
            // ===== ステータスバー =====
            this.StatusStrip_Message.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripStatusLabel_Main,
            this.ToolStripStatusLabel_Info});
            resources.ApplyResources(this.StatusStrip_Message, "StatusStrip_Message");
            this.StatusStrip_Message.Name = "StatusStrip_Message";
            this.ToolStripStatusLabel_Main.Name = "ToolStripStatusLabel_Main";
            resources.ApplyResources(this.ToolStripStatusLabel_Main, "ToolStripStatusLabel_Main");
            this.ToolStripStatusLabel_Main.Spring = true;
            resources.ApplyResources(this.ToolStripStatusLabel_Info, "ToolStripStatusLabel_Info");
            this.ToolStripStatusLabel_Info.BackColor = SystemColors.Control;
            this.ToolStripStatusLabel_Info.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.ToolStripStatusLabel_Info.Name = "ToolStripStatusLabel_Info";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.StatusStrip_Message);
            this.Controls.Add(this.Panel_Base);
            this.Controls.Add(this.Button_Cancel);
            this.Controls.Add(this.Button_Delete);
            this.Controls.Add(this.Header_Field);
            this.Controls.Add(this.Label_Success);
            this.Controls.Add(this.Label_Failure);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StockLocalityDeleteForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Header_Field.ResumeLayout(false);
            this.Panel_Base.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Edit_StockLocality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource_StockLocalityTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataSet_Base)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Memo_StockLocality.Properties)).EndInit();
            this.StatusStrip_Message.ResumeLayout(false);
            this.StatusStrip_Message.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// 削除
        /// </summary>
        /// <param name="sender">イベントを発生させるオブジェクト</param>
        /// <param name="e">イベントデータを格納しているイベント</param>
        /// <returns>なし。</returns>
        private void Button_Delete_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// キャンセル
        /// </summary>
        /// <param name="sender">イベントを発生させるオブジェクト</param>
        /// <param name="e">イベントデータを格納しているイベント</param>
        /// <returns>なし。</returns>
        private void Button_Cancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.No;
        }

        /// <summary>
        /// フォーム設定
        /// </summary>
        /// <param name="itemId">指定ID</param>
        /// <returns>なし。</returns>
        public void SetItemId(int itemId) {
            this.SetData(itemId);
        }

        /// <summary>
        /// 選択された採集地ID
        /// </summary>
        public int NewItemId {
            get {
                return Convert.ToInt32(this.Edit_StockLocality.EditValue);
            }
        }

        /// <summary>
        /// データ設定
        /// </summary>
        /// <param name="itemId">指定ID</param>
        private void SetData(Int32 itemId) {
            this.canDelete = 0;
            try {
                // 採集地テーブル行オブジェクトを宣言します。
                Pellavo.Data.Common.StockLocalityTableRow lookupTableRow = this.DataSet_Base.StockLocalityTable.NewRow();

                // 採集地テーブルからデータ行を取得します。
                if (Caltevan.Data.Rules.DataTableRules.LookupData(Pellavo.Data.Rules.DbConfig.DbSettings, this.DataSet_Base.StockLocalityTable, itemId, lookupTableRow)) {

                    // 削除可否を判定
                    this.canDelete = this.dataSetRules.CanDeleteData(itemId) ? 1 : 2;

                    // 採集地
					this.Memo_StockLocality.EditValue = lookupTableRow.ValLocalityFull;

                    // 国際地域コード
                    this.countryCode = lookupTableRow.ValCountryCode;
                }

                // テーブルから行を削除して必要な情報を取得し終わった状態を作る
                this.DataSet_Base.StockLocalityTable.Clear();

                // 選抜
                this.BindingSource_StockLocalityTable.Filter = this.DataSet_Base.StockLocalityTable.ColLocID.ColumnName + "<>" + itemId.ToString();

            } catch (Exception ex) {
                Caltevan.Common.Logger.LogError(ex);
                this.ShowMessage(Caltevan.Windows.Forms.PanelMessageType.SystemError, Strings.GETERROR, ex.ToString());
                return;
            } finally {
                this.SetDialog(this.canDelete, true);
            }
        }

        /// <summary>
        /// 削除アクション実行可否処理
        /// </summary>
        /// <param name="sender">イベントを発生させるオブジェクト</param>
        /// <param name="e">イベントデータを格納しているイベント</param>
        /// <returns>なし。</returns>
        private void Action_Update(object sender, EventArgs e) {
            this.SetDialog(this.canDelete, false);

        }

        /// <summary>
        /// ダイアログ全体の設定
        /// </summary>
        /// <param name="type">0:なし 1:削除可 2:削除不可</param>
        /// <param name="first">呼び出し初回の場合はTrue</param>
        /// <returns>なし。</returns>
        private void SetDialog(int type, bool first) {
            switch (type) {
                case 1:
                    // 初回起動時（メッセージを変更する）
                    if (first) {
                        this.Label_NextAction.Text = this.Label_Success.Text;
                    }

                    // 削除可に伴う変更
                    this.Button_Delete.Enabled = true;

                    // 表示変更
                    this.Edit_StockLocality.Enabled = false;
                    this.Edit_StockLocality.Properties.Appearance.BackColor = SystemColors.Control;
                    this.Header_Field.BackColor = Color.FromArgb(205, 237, 211);
                    this.Header_Field.BackColor2 = this.Header_Field.BackColor;
                    break;

                case 2:
                    // 初回起動時（メッセージを変更する）
                    if (first) {
                        this.Label_NextAction.Text = this.Label_Failure.Text;
                    }

                    // 採集地が選択されている場合のみ実行可
                    this.Button_Delete.Enabled = Caltevan.Data.Rules.Field.HasValue(this.Edit_StockLocality.EditValue);
                    
                    // 表示変更
                    this.Header_Field.BackColor = SystemColors.Info;
                    this.Header_Field.BackColor2 = this.Header_Field.BackColor;
                    break;

                default:
                    // 削除ボタンを無効
                    this.Button_Delete.Enabled = false;

                    // 表示変更
                    this.Edit_StockLocality.Enabled = false;
                    this.Edit_StockLocality.Properties.Appearance.BackColor = SystemColors.Control;
                    this.Header_Field.BackColor = SystemColors.Window;
                    this.Header_Field.BackColor2 = SystemColors.Control;
                    break;
            }
        }

        /// <summary>
        /// 採集地ルックアップテーブル処理
        /// </summary>
        /// <param name="sender">イベントを発生させるオブジェクト</param>
        /// <param name="e">イベントデータを格納しているイベント</param>
        /// <returns>なし</returns>
        private void FillLookUpTable_StockLocality(object sender, Caltevan.XtraEditors.FillLookUpTableEventArgs e) {
            // 入力文字列がなければ全件取得
            if (e.DisplayValue.ToString().Length == 0) {
                this.DataSet_Base.StockLocalityTable.Clear();
            }

            // 検索条件行を作成する
            Pellavo.Data.Common.StockLocalityTableRow seekRow = this.DataSet_Base.StockLocalityTable.NewRow();

            // 入力文字を設定
            seekRow.ValLocalityFull = Caltevan.Data.Rules.Field.LikeValue(e.DisplayValue);

            // 入力文字がなければ国際地域を指定
            if (!Caltevan.Data.Rules.Field.HasValue(seekRow.ValLocalityFull)) {
                seekRow.ValCountryCode = this.countryCode;
            }

            // 採集地データを取得する
            Caltevan.Data.Rules.DataSetRules.SeekDataDirect(Pellavo.Data.Rules.DbConfig.DbSettings, this.DataSet_Base, seekRow, null);
        }

        /// <summary>
        /// メッセージ表示
        /// </summary>
        /// <param name="type">メッセージ種別</param>
        /// <param name="text">メッセージ</param>
        /// <param name="info">詳細情報</param>
        public override void ShowMessage(Caltevan.Windows.Forms.PanelMessageType type, string text, string info) {
            base.ShowMessage(this.ToolStripStatusLabel_Main, this.ToolStripStatusLabel_Info, type, text, info, Strings.SYSTEMERROR);
        }
    }
}
