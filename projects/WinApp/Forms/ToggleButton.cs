/*
 * Turns a DevExpress button into a two-state switch: a left click released inside it or a released
 * Space key flips Down, whose setter stores the flag, updates the pressed look and image, and
 * raises ToggleChanged, while DownCore feeds the same flag back to the base painting.
 */
namespace WinApp.Forms {
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    public class ToggleButton : SimpleButton {
        #region ctor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ToggleButton() {
        }
        #endregion

        #region events
        /// <summary>
        /// Menaja se status buttona
        /// </summary>
        public event EventHandler<EventArgs> ToggleChanged;
        #endregion

        #region public

        /// <summary>
        /// Status buttona
        /// </summary>
        public bool Down {
            get { return toggled; }
            // There is no equality check, so assigning the current value still repaints and raises
            // ToggleChanged.
            set {
                toggled = value;

                UpdatePressedState(toggled);

                // Image index 0 shows the up state and 1 the down state.
                if (ImageList != null)
                    ImageIndex = toggled == false ? 0 : 1;

                if(ToggleChanged != null)
                    ToggleChanged(this, EventArgs.Empty);
            }
        }

        #region protected
        protected override bool DownCore {
            get {
                return Down;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            // Pressing, then dragging off before release, leaves the state unchanged.
            if (e.Button == MouseButtons.Left && ClientRectangle.Contains(e.Location))
                Down = !Down;
        }

        protected override void OnKeyUp(KeyEventArgs e) {
            base.OnKeyUp(e);

            if (e.KeyData == Keys.Space)
                Down = !Down;
        }
        #endregion


        #endregion

        bool toggled;
    }
}
