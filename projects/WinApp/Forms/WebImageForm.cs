/*
 * Lets the user point to an image either by typing a web address or by entering a reference into
 * the collection's image library, and returns the choice through two read-only properties once the
 * dialog closes. The two inputs shut each other out: typing into one disables the panel that holds
 * the other. The library template is read on load from the logged-in user's collection, and the
 * reference panel stays disabled when that template is empty. Each input's button opens its target
 * in a browser, and OK is enabled only while at least one input has a value.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Permissions;
using System.Security.Policy;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;

using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;

namespace WinApp.Forms
{
	public class WebImageForm 
		: Caltevan.Windows.Forms.BaseForm
	{
#region Declare variables
		
		/// <summary>
		/// Address template of the collection's image library, set in OnLoad; it stays null until
		/// then, which is why the constructor's lambda tests it with IsNullOrEmpty.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _webImageLibURL;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IContainer components;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private StatusStrip statusStrip;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ToolStripStatusLabel statusMessage;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ToolStripStatusLabel statusSpring;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Caltevan.Windows.Forms.Panel radioButton;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Label label1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Button button1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private HeaderPanel headerPanel;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Label label2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Button button2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ActionList actionList;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Caltevan.Windows.Forms.Action actionOK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Caltevan.Windows.Forms.Action actionCancel;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Caltevan.Windows.Forms.Panel radioButton2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ButtonInputEdit textBoxWebUrl;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Caltevan.Windows.Forms.Panel radioButton2_Container;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Caltevan.Windows.Forms.Panel radioButtonRef_Container;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ButtonInputEdit textBoxRef;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Label label3;
		
#endregion

		public WebImageForm()
		{
			InitializeComponent();

			Utility.ScaleEditorButton(this);

			textBoxWebUrl.ButtonPressed += this.textBoxWebUrl_ButtonPressed;
			// Reference entry is allowed only while the web address box is empty and a library
			// template exists.
			textBoxWebUrl.EditValueChanged += (b, c) => { radioButtonRef_Container.Enabled = textBoxWebUrl.Text.Length == 0 && !string.IsNullOrEmpty(_webImageLibURL);};			
            textBoxRef.ButtonPressed += this.textBoxRef_ButtonPressed;			
			textBoxRef.EditValueChanged += this.textBoxRef_EditValueChanged;
		}

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
			// Takes the collection of the logged-in user, then reads that collection's row to get
			// its image library template.
			int collectionID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);	// Login collection id
            CollectionTableRow collData = CollectionTableRules.GetCollData(StaticDataSet.Code.CollectionTable, collectionID);

			_webImageLibURL = CollectionTableRules.GetImageLibURL(collData);

			// An empty template leaves the reference panel disabled, so the user can only give a
			// web address.
			radioButtonRef_Container.Enabled = _webImageLibURL.Length > 0;
        }

		/// <summary>
		/// The caller reads this and ImageLibId after the dialog returns OK; only one of them is
		/// expected to hold a value.
		/// </summary>
		public string ImageWebUrl
		{
			get { return Field.ToString(textBoxWebUrl.EditValue);}
		}

		public string ImageLibId
		{
			get { return Field.ToString(textBoxRef.EditValue);}
		}

		private void textBoxRef_EditValueChanged(object sender, EventArgs e)
		{			
			// A non-empty reference disables the panel that holds the web address box, which
			// mirrors the lambda set up in the constructor.
			radioButton.Enabled = textBoxRef.Text.Length == 0;
		}

		private void textBoxWebUrl_ButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			this.ShowMessage();

			try
			{
				// The finally block restores the cursor even when opening the address throws.
				Cursor.Current = Cursors.WaitCursor;

				if (Field.HasValue(textBoxWebUrl.EditValue))
				{
					Utility.OpenURL(Field.ToString(textBoxWebUrl.EditValue));
				}				
			}
			catch (Exception ex)
			{
				// Failures are reported on the status strip, not thrown, so the dialog stays open.
				ShowMessage(PanelMessageType.Error, Strings.IMAGEERROR, ex.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void textBoxRef_ButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			this.ShowMessage();

			try
			{
				Cursor.Current = Cursors.WaitCursor;
				
				if (_webImageLibURL.Length > 0 &&  Field.HasValue(textBoxRef.EditValue))
				{					
					// The template is used as a format string, with {0} taking the reference and
					// {1} taking 0; for reference 42, a template ending in "id={0}&p={1}" ends in
					// "id=42&p=0".
					Utility.OpenURL(string.Format(_webImageLibURL, textBoxRef.EditValue, 0));
				}				
			}
			catch (Exception ex)
			{
				ShowMessage(PanelMessageType.Error, Strings.IMAGEERROR, ex.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void actionOK_Execute(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void actionOK_Update(object sender, EventArgs e)
		{
			// Runs on each Update of the action, so the OK button follows both inputs without
			// explicit event wiring.
			Boolean enabled = Field.HasValue(textBoxWebUrl.EditValue) || Field.HasValue(textBoxRef.EditValue);
			((Caltevan.Windows.Forms.Action)sender).Enabled = enabled;
		}

		private void actionCancel_Execute(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape cancels the dialog and returns true to mark the key as handled; all other
			// keys go to the base form.
			if (keyData == Keys.Escape)
			{
				this.DialogResult = DialogResult.Cancel;
			}				
			else	
				return base.ProcessCmdKey(ref msg, keyData);
			
			return true;
		}

        #region Window message handling

		public override void ShowMessage(PanelMessageType type, string text, string info)
		{
			// Sends every message to this form's two status labels, with SYSTEMERROR as the extra
			// text the base method receives.
			base.ShowMessage(statusMessage, statusSpring, type, text, info, Strings.SYSTEMERROR);
		}

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// radioButton holds the web address box and sits in radioButton2, while
        /// radioButtonRef_Container holds the reference box and sits in radioButton2_Container;
        /// button1 is bound to actionCancel and button2 to actionOK.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebImageForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusSpring = new System.Windows.Forms.ToolStripStatusLabel();
            this.radioButton = new Caltevan.Windows.Forms.Panel();
            this.textBoxWebUrl = new Caltevan.XtraEditors.ButtonInputEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.headerPanel = new Caltevan.Windows.Forms.HeaderPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.actionList = new Caltevan.Windows.Forms.ActionList(this.components);
            this.actionCancel = new Caltevan.Windows.Forms.Action(this.components);
            this.actionOK = new Caltevan.Windows.Forms.Action(this.components);
            this.radioButton2 = new Caltevan.Windows.Forms.Panel();
            this.radioButton2_Container = new Caltevan.Windows.Forms.Panel();
            this.radioButtonRef_Container = new Caltevan.Windows.Forms.Panel();
            this.textBoxRef = new Caltevan.XtraEditors.ButtonInputEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.statusStrip.SuspendLayout();
            this.radioButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxWebUrl.Properties)).BeginInit();
            this.headerPanel.SuspendLayout();
            this.radioButton2.SuspendLayout();
            this.radioButton2_Container.SuspendLayout();
            this.radioButtonRef_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRef.Properties)).BeginInit();
            this.SuspendLayout();
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusMessage,
            this.statusSpring});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            this.statusMessage.Name = "statusMessage";
            resources.ApplyResources(this.statusMessage, "statusMessage");
            this.statusMessage.Spring = true;
            resources.ApplyResources(this.statusSpring, "statusSpring");
            this.statusSpring.BackColor = System.Drawing.SystemColors.Control;
            this.statusSpring.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.statusSpring.Name = "statusSpring"; 
            this.radioButton.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.radioButton.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.radioButton.Controls.Add(this.textBoxWebUrl);
            this.radioButton.Controls.Add(this.label1);
            resources.ApplyResources(this.radioButton, "radioButton");
            this.radioButton.Name = "radioButton";
            resources.ApplyResources(this.textBoxWebUrl, "textBoxWebUrl");
            this.textBoxWebUrl.Name = "textBoxWebUrl";
            this.textBoxWebUrl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("textBoxWebUrl.Properties.Buttons"))), resources.GetString("textBoxWebUrl.Properties.Buttons1"), ((int)(resources.GetObject("textBoxWebUrl.Properties.Buttons2"))), ((bool)(resources.GetObject("textBoxWebUrl.Properties.Buttons3"))), ((bool)(resources.GetObject("textBoxWebUrl.Properties.Buttons4"))), ((bool)(resources.GetObject("textBoxWebUrl.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("textBoxWebUrl.Properties.Buttons6"))), ((System.Drawing.Image)(ImageResources.GetButtonImage())), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("textBoxWebUrl.Properties.Buttons8"), null, null, ((bool)(resources.GetObject("textBoxWebUrl.Properties.Buttons9"))))});
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.actionList.SetAction(this.button1, this.actionCancel);
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
            this.headerPanel.BackColor2 = System.Drawing.SystemColors.Window;
            this.headerPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.headerPanel.Controls.Add(this.label2);
            resources.ApplyResources(this.headerPanel, "headerPanel");
            this.headerPanel.Name = "headerPanel";
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            this.actionList.SetAction(this.button2, this.actionOK);
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.actionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.actionOK, this.actionCancel});
            this.actionList.ImageList = null;
            this.actionList.ShowTextOnToolBar = false;
            this.actionList.Tag = null;
            this.actionCancel.Checked = false;
            this.actionCancel.Enabled = true;
            this.actionCancel.Hint = null;
            this.actionCancel.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actionCancel, "actionCancel");
            this.actionCancel.Visible = true;
            this.actionCancel.Execute += new System.EventHandler(this.actionCancel_Execute);
            this.actionOK.Checked = false;
            this.actionOK.Enabled = true;
            this.actionOK.Hint = null;
            this.actionOK.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actionOK, "actionOK");
            this.actionOK.Visible = true;
            this.actionOK.Execute += new System.EventHandler(this.actionOK_Execute);
            this.actionOK.Update += new System.EventHandler(this.actionOK_Update);
            this.radioButton2.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.radioButton2.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.radioButton2.Controls.Add(this.radioButton);
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Name = "radioButton2";
            this.radioButton2_Container.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.radioButton2_Container.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.radioButton2_Container.Controls.Add(this.radioButtonRef_Container);
            resources.ApplyResources(this.radioButton2_Container, "radioButton2_Container");
            this.radioButton2_Container.Name = "radioButton2_Container";
            this.radioButtonRef_Container.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.radioButtonRef_Container.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.radioButtonRef_Container.Controls.Add(this.textBoxRef);
            this.radioButtonRef_Container.Controls.Add(this.label3);
            resources.ApplyResources(this.radioButtonRef_Container, "radioButtonRef_Container");
            this.radioButtonRef_Container.Name = "radioButtonRef_Container";
            resources.ApplyResources(this.textBoxRef, "textBoxRef");
            this.textBoxRef.Name = "textBoxRef";
            this.textBoxRef.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("textBoxRef.Properties.Buttons"))), resources.GetString("textBoxRef.Properties.Buttons1"), ((int)(resources.GetObject("textBoxRef.Properties.Buttons2"))), ((bool)(resources.GetObject("textBoxRef.Properties.Buttons3"))), ((bool)(resources.GetObject("textBoxRef.Properties.Buttons4"))), ((bool)(resources.GetObject("textBoxRef.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("textBoxRef.Properties.Buttons6"))), ((System.Drawing.Image)(ImageResources.GetButtonImage())), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("textBoxRef.Properties.Buttons8"), null, null, ((bool)(resources.GetObject("textBoxRef.Properties.Buttons9"))))});
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.radioButton2_Container);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.headerPanel);
            this.MaximizeBox = false;
            this.Name = "WebImageForm";
            this.ShowInTaskbar = false;
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.radioButton.ResumeLayout(false);
            this.radioButton.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxWebUrl.Properties)).EndInit();
            this.headerPanel.ResumeLayout(false);
            this.radioButton2.ResumeLayout(false);
            this.radioButton2_Container.ResumeLayout(false);
            this.radioButtonRef_Container.ResumeLayout(false);
            this.radioButtonRef_Container.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRef.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
