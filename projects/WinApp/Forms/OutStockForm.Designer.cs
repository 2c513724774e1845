namespace WinApp.Forms
{
	partial class OutStockForm
	{
		private System.ComponentModel.Container components;
		private Caltevan.Windows.Forms.HeaderPanel headerPanel;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Label headerLabel;
		private Caltevan.Windows.Forms.Panel editPanel;
		private System.Windows.Forms.Label sourceLabel;
		private System.Windows.Forms.Label targetLabel;
		private DevExpress.XtraEditors.TextEdit targetTypeEdit;
		private DevExpress.XtraEditors.TextEdit targetTaxonEdit;
		private Caltevan.XtraEditors.InputEdit targetCatNoEdit;
		private Caltevan.XtraEditors.InputEdit sourceCatNoEdit;
		private DevExpress.XtraEditors.TextEdit sourceTypeEdit;
		private DevExpress.XtraEditors.TextEdit sourceTaxonEdit;
		private System.Windows.Forms.Button storeButton;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel messageStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel infoStatusLabel;
		private Caltevan.Windows.Forms.Panel mainPanel;


		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutStockForm));
			// UI
			this.headerPanel = new Caltevan.Windows.Forms.HeaderPanel();
			this.headerLabel = new System.Windows.Forms.Label();
			this.cancelButton = new System.Windows.Forms.Button();
			this.storeButton = new System.Windows.Forms.Button();
			this.editPanel = new Caltevan.Windows.Forms.Panel();
			this.targetTypeEdit = new DevExpress.XtraEditors.TextEdit();
			this.targetTaxonEdit = new DevExpress.XtraEditors.TextEdit();
			this.targetCatNoEdit = new Caltevan.XtraEditors.InputEdit();
			this.targetLabel = new System.Windows.Forms.Label();
			this.sourceTypeEdit = new DevExpress.XtraEditors.TextEdit();
			this.sourceTaxonEdit = new DevExpress.XtraEditors.TextEdit();
			this.sourceCatNoEdit = new Caltevan.XtraEditors.InputEdit();
			this.sourceLabel = new System.Windows.Forms.Label();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.messageStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.infoStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.mainPanel = new Caltevan.Windows.Forms.Panel();
            this.headerPanel.SuspendLayout();
            this.editPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.targetTypeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetTaxonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetCatNoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceTypeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceTaxonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceCatNoEdit.Properties)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
            this.headerPanel.BackColor2 = System.Drawing.SystemColors.Window;
            this.headerPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.headerPanel.Controls.Add(this.headerLabel);
            resources.ApplyResources(this.headerPanel, "zd");
            this.headerPanel.Name = "zd";
            // 
            // headerLabel
            // 
            resources.ApplyResources(this.headerLabel, "zf");
            this.headerLabel.BackColor = System.Drawing.Color.Transparent;
            this.headerLabel.Name = "zf";
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "ze");
            this.cancelButton.Name = "ze";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // storeButton
            // 
            resources.ApplyResources(this.storeButton, "zp");
            this.storeButton.Name = "zp";
            this.storeButton.Click += new System.EventHandler(this.storeButton_Click);
            // 
            // editPanel
            // 
            this.editPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.editPanel.Controls.Add(this.targetTypeEdit);
            this.editPanel.Controls.Add(this.targetTaxonEdit);
            this.editPanel.Controls.Add(this.targetCatNoEdit);
            this.editPanel.Controls.Add(this.targetLabel);
            this.editPanel.Controls.Add(this.sourceTypeEdit);
            this.editPanel.Controls.Add(this.sourceTaxonEdit);
            this.editPanel.Controls.Add(this.sourceCatNoEdit);
            this.editPanel.Controls.Add(this.sourceLabel);
            resources.ApplyResources(this.editPanel, "zg");
            this.editPanel.Name = "zg";
            // 
            // targetTypeEdit
            // 
            resources.ApplyResources(this.targetTypeEdit, "zj");
            this.targetTypeEdit.Name = "zj";
            this.targetTypeEdit.Properties.AllowFocused = false;
            this.targetTypeEdit.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("dd")));
            this.targetTypeEdit.Properties.Appearance.Options.UseBackColor = true;
            this.targetTypeEdit.Properties.ReadOnly = true;
            this.targetTypeEdit.TabStop = false;
            // 
            // targetTaxonEdit
            // 
            resources.ApplyResources(this.targetTaxonEdit, "zk");
            this.targetTaxonEdit.Name = "zk";
            this.targetTaxonEdit.Properties.AllowFocused = false;
            this.targetTaxonEdit.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("sj")));
            this.targetTaxonEdit.Properties.Appearance.Options.UseBackColor = true;
            this.targetTaxonEdit.Properties.ReadOnly = true;
            this.targetTaxonEdit.TabStop = false;
            // 
            // targetCatNoEdit
            // 
            resources.ApplyResources(this.targetCatNoEdit, "zn");
            this.targetCatNoEdit.Name = "zn";
            this.targetCatNoEdit.Properties.InputData = Caltevan.XtraEditors.InputData.All;
            // 
            // targetLabel
            // 
            resources.ApplyResources(this.targetLabel, "zi");
            this.targetLabel.Name = "zi";
            // 
            // sourceTypeEdit
            // 
            resources.ApplyResources(this.sourceTypeEdit, "zl");
            this.sourceTypeEdit.Name = "zl";
            this.sourceTypeEdit.Properties.AllowFocused = false;
            this.sourceTypeEdit.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("xj")));
            this.sourceTypeEdit.Properties.Appearance.Options.UseBackColor = true;
            this.sourceTypeEdit.Properties.ReadOnly = true;
            this.sourceTypeEdit.TabStop = false;
            // 
            // sourceTaxonEdit
            // 
            resources.ApplyResources(this.sourceTaxonEdit, "zm");
            this.sourceTaxonEdit.Name = "zm";
            this.sourceTaxonEdit.Properties.AllowFocused = false;
            this.sourceTaxonEdit.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("xj1")));
            this.sourceTaxonEdit.Properties.Appearance.Options.UseBackColor = true;
            this.sourceTaxonEdit.Properties.ReadOnly = true;
            this.sourceTaxonEdit.TabStop = false;
            // 
            // sourceCatNoEdit
            // 
            resources.ApplyResources(this.sourceCatNoEdit, "zo");
            this.sourceCatNoEdit.Name = "zo";
            this.sourceCatNoEdit.Properties.InputData = Caltevan.XtraEditors.InputData.All;
            // 
            // sourceLabel
            // 
            resources.ApplyResources(this.sourceLabel, "zh");
            this.sourceLabel.Name = "zh";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.messageStatusLabel,
            this.infoStatusLabel});
            resources.ApplyResources(this.statusStrip, "zq");
            this.statusStrip.Name = "zq";
            // 
            // messageStatusLabel
            // 
            this.messageStatusLabel.Name = "zr";
            resources.ApplyResources(this.messageStatusLabel, "zr");
            this.messageStatusLabel.Spring = true;
            // 
            // infoStatusLabel
            // 
            resources.ApplyResources(this.infoStatusLabel, "zs");
            this.infoStatusLabel.BackColor = System.Drawing.SystemColors.Control;
            this.infoStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.infoStatusLabel.Name = "zs";
            // 
            // mainPanel
            // 
            this.mainPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.mainPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.mainPanel.Controls.Add(this.editPanel);
            resources.ApplyResources(this.mainPanel, "zt");
            this.mainPanel.Name = "zt";
            // 
            // OutStockForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.storeButton);
            this.Controls.Add(this.headerPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "zu";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.headerPanel.ResumeLayout(false);
            this.editPanel.ResumeLayout(false);
            this.editPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.targetTypeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetTaxonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetCatNoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceTypeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceTaxonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceCatNoEdit.Properties)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
		}

	}
}
