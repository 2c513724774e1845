/*
 * Hosts a DevExpress TrackBarControl as a ToolStrip or StatusStrip item. Value and ToolTip pass
 * straight through to the hosted bar. The bar's ValueChanged event is wired when the host
 * subscribes to the control and is re-raised as this item's ValueChanged.
 */
namespace WinApp.Forms {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using DevExpress.XtraEditors;

    /// <summary>
    /// Toolstrip Trackbar
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
    public class ToolStripTrackbar : ToolStripControlHost {
        #region ctor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ToolStripTrackbar()
            : base(createControlInstance()) {
        }

        /// <summary>
        /// Trackbar kontrola
        /// </summary>
        public TrackBarControl TrackBar {
            get { return Control as TrackBarControl; }
        }
        #endregion

        static Control createControlInstance() {
            // AutoSize is turned off so that the fixed 16-pixel Height holds and the bar fits a
            // strip row.
            return new TrackBarControl {
                Properties = {
                    AutoSize = false
                },                
                Height = 16
            };
        }

        /// <summary>
        /// The designer writes Value to generated code only when it differs from 0.
        /// </summary>
        [DefaultValue(0)]
        public int Value {
            // Reads through TrackBar, so this throws if the hosted control is not a
            // TrackBarControl.
            get { return TrackBar.Value; }
            set { TrackBar.Value = value; }
        }

        public string ToolTip {
            get { return TrackBar.ToolTip; }
            set { TrackBar.ToolTip = value; }
        }      

        /// <summary>
        /// Runs when the host attaches the control; the null check skips other control types.
        /// </summary>
        protected override void OnSubscribeControlEvents(Control control) {
            base.OnSubscribeControlEvents(control);

            TrackBarControl trackBarControl = control as TrackBarControl;
            if (trackBarControl != null) {
                trackBarControl.ValueChanged += TrackBarValueChanged;
            }
        }

        protected override void OnUnsubscribeControlEvents(Control control) {
            base.OnUnsubscribeControlEvents(control);

            TrackBarControl trackBarControl = control as TrackBarControl;
            if (trackBarControl != null) {
                trackBarControl.ValueChanged -= TrackBarValueChanged;
            }
        }

        /// <summary>
        /// The sender passed on is the inner trackbar, not this item.
        /// </summary>
        void TrackBarValueChanged(object sender, EventArgs e) {
            if (ValueChanged != null)
                ValueChanged(sender, e);
        }

        /// <summary>
        /// Promena vrednosti traka
        /// </summary>
        public event EventHandler ValueChanged;

        protected override Size DefaultSize {
            // The size is 200 wide by 16 high, matching the height set on the hosted bar.
            get { return new Size(200, 16); }
        }
    }
}
