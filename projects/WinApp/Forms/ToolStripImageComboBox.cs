/*
 * Hosts a DevExpress ImageComboBoxEdit as a ToolStrip or StatusStrip item. The constructor creates
 * the editor and hands it to the host. When the host subscribes to the control, the editor's three
 * change events are wired to handlers that re-raise them as this item's events, and unsubscribing
 * removes those same handlers.
 */
namespace WinApp.Forms {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using DevExpress.XtraEditors;

    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
    public class ToolStripImageComboBox : ToolStripControlHost {
        #region ctor
        public ToolStripImageComboBox()
            : base(createControlInstance()) {
        }
        #endregion


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ImageComboBoxEdit ImageComboBoxEdit {
            // Yields null if the hosted control is not an ImageComboBoxEdit.
            get { return Control as ImageComboBoxEdit; }
        }

        #region ShouldSerialize*
        /// <summary>
        /// Returning true makes the designer always write the editor's nested settings, which the
        /// Content serialization attribute asks for.
        /// </summary>
        public bool ShouldSerializeImageComboBoxEdit() {
            return true;
        }
        #endregion

        /// <summary>
        /// This is static because it runs as an argument to the base constructor call, before this
        /// instance exists.
        /// </summary>
        static Control createControlInstance() {
            return new ImageComboBoxEdit();
        }

        #region events
        public event EventHandler SelectedValueChanged;
        public event EventHandler SelectedIndexChanged;
        public event EventHandler EditValueChanged;
        #endregion

        /// <summary>
        /// The null check skips wiring when a different control type is hosted.
        /// </summary>
        protected override void OnSubscribeControlEvents(Control control) {
            base.OnSubscribeControlEvents(control);
            ImageComboBoxEdit comboControl = control as ImageComboBoxEdit;
            if (comboControl == null)
                return;

            comboControl.SelectedValueChanged += new EventHandler( imageComboBoxEdit_SelectedValueChanged );
            comboControl.SelectedIndexChanged += new EventHandler( imageComboBoxEdit_SelectedIndexChanged );
            comboControl.EditValueChanged += new EventHandler(imageComboBoxEdit_EditValueChanged);
        }

        /// <summary>
        /// The sender passed on is the inner editor, not this ToolStrip item.
        /// </summary>
        void imageComboBoxEdit_SelectedValueChanged(object sender, EventArgs e) {
            if (SelectedValueChanged != null)
                SelectedValueChanged(sender, e);
        }

        void imageComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e) {
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(sender, e);
        }

        void imageComboBoxEdit_EditValueChanged(object sender, EventArgs e) {
            if (EditValueChanged != null)
                EditValueChanged(sender, e);
        }

        protected override void OnUnsubscribeControlEvents(Control control) {
            base.OnUnsubscribeControlEvents(control);
            ImageComboBoxEdit comboControl = control as ImageComboBoxEdit;
            if (comboControl == null)
                return;

            // Removing a freshly built delegate works because delegates compare equal by target
            // and method.
            comboControl.SelectedValueChanged -= new EventHandler(imageComboBoxEdit_SelectedValueChanged);
            comboControl.SelectedIndexChanged -= new EventHandler(imageComboBoxEdit_SelectedIndexChanged);
            comboControl.EditValueChanged -= new EventHandler(imageComboBoxEdit_EditValueChanged);
        }
    }
}
