/*
 * Extends the DevExpress picture editor with zoom and pan, using two scroll bars it creates and
 * overlays on itself. The scroll bar values are copied into the XIndent and YIndent properties,
 * and ZoomFactor is changed in steps of 20. Mouse drag, arrow keys, the wheel and the plus and
 * minus keys all drive these values. UpdateScrollBars runs after each layout pass and resizes,
 * ranges, shows or hides the bars to match the zoomed picture rectangle. Setting Image resets zoom
 * and pan.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using System.Windows.Forms;

namespace WinApp.Forms
{
    /// <summary>
    /// Extended version of PictureEdit that supports zooming and panning.
    /// </summary>
    public class PictureEditEx : PictureEdit
    {
        /// <summary>
        /// Overlaid vertical bar whose Value is the vertical pan offset copied into YIndent.
        /// </summary>
        DevExpress.XtraEditors.VScrollBar vsbPan;
        /// <summary>
        /// Overlaid horizontal bar whose Value is the horizontal pan offset copied into XIndent.
        /// </summary>
        DevExpress.XtraEditors.HScrollBar hsbPan;
        /// <summary>
        /// Mouse position at the previous drag step, used as the origin for the next pan delta.
        /// </summary>
        Point prevScrollBarPoint;

        /// <summary>
        /// Register.
        /// </summary>
        static PictureEditEx()
        {
            // A static constructor runs once, before the first instance is created or any static
            // member is used, so this call happens before any editor exists.
            RepositoryItemPictureEditEx.Register();
        }

        /// <summary>
        /// Create a new instance.
        /// </summary>
        public PictureEditEx()
        {
            // Both bars must exist before anything else runs, because the Image setter and
            // UpdateScrollBars use them without checking for null.
            this.InitializeScrollBarsOnDemand();
            this.InitializeHScrollBarOnDemand();
            this.hsbPan.Show();
            this.vsbPan.Show();
        }

        /// <summary>
        /// Gets or sets the image displayed by the PictureBox control.
        /// </summary>
        public override Image Image
        {
            get { return base.Image; }
            set
            {
                // Disposes the previous image when it is replaced by a different one, so the
                // caller must not use the old image after assigning a new one.
                if (base.Image != null && base.Image != value)
                {
                    base.Image.Dispose();
                    base.Image = null;
                }
                base.Image = value;
                // A new image starts unpanned at 100% zoom, so any pan offset from the previous
                // image cannot carry over.
                prevScrollBarPoint = Point.Empty;
                this.Properties.XIndent = 0;
                this.Properties.YIndent = 0;
                this.Properties.ZoomFactor = 100;
                vsbPan.Value = 0;
                hsbPan.Value = 0;
                this.UpdateScrollBars();
            }
        }

        /// <summary>
        /// Initialize vertical scroll bar on demand.
        /// </summary>
        void InitializeScrollBarsOnDemand()
        {
            // Guard makes the method idempotent; it creates and wires the bar only once.
            if (vsbPan != null) return;
            this.vsbPan = new DevExpress.XtraEditors.VScrollBar();
            this.vsbPan.Parent = this;
            this.vsbPan.ScrollBarAutoSize = true;
            this.vsbPan.Scroll += new ScrollEventHandler(this.OnVerticalScroll);
            // Each new handle resets the bar to 0, the centre of its symmetric range.
            this.vsbPan.HandleCreated += new EventHandler(this.OnScrollBarHandleCreated);
        }

        /// <summary>
        /// Initialize horizontal scroll bar on demand.
        /// </summary>
        void InitializeHScrollBarOnDemand()
        {
            if (hsbPan != null) return;
            this.hsbPan = new DevExpress.XtraEditors.HScrollBar();
            this.hsbPan.Parent = this;
            this.hsbPan.ScrollBarAutoSize = true;
            this.hsbPan.Scroll += new ScrollEventHandler(this.OnHorizontalScroll);
            this.hsbPan.HandleCreated += new EventHandler(this.OnScrollBarHandleCreated);
        }

        /// <summary>
        /// Occurs after a handle has been created to the ScrollBarBase control.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        protected virtual void OnScrollBarHandleCreated(object sender, EventArgs e)
        {
            ScrollBarBase sbar = (ScrollBarBase)sender;
            sbar.Value = 0;
        }

        /// <summary>
        /// Handles the vertical scroll.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        protected virtual void OnVerticalScroll(object sender, ScrollEventArgs e)
        {
            // The bar value becomes the vertical offset, and Refresh redraws with the moved image
            // rectangle.
            this.Properties.YIndent = vsbPan.Value;
            this.Refresh();
        }

        /// <summary>
        /// Handles the horizontal scroll.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        protected virtual void OnHorizontalScroll(object sender, ScrollEventArgs e)
        {
            this.Properties.XIndent = hsbPan.Value;
            this.Refresh();
        }

        /// <summary>
        /// Calculates the V scroll bar mins and maxs.
        /// </summary>
        /// <param name="min">Output minimum.</param>
        /// <param name="max">Output maximum.</param>
        protected virtual void CalcVScrollBarMinMax(out int min, out int max)
        {
            // Range is the overflow of the picture beyond the control, split evenly on either side
            // of 0 to match the centred layout. Example: picture height 500, control height 300,
            // LargeChange 10 gives i = 209, so min -104 and max 104.
            int i = this.ViewInfo.PictureRect.Height - this.Height + this.vsbPan.LargeChange - 1;
            // When the horizontal bar is also shown it covers part of the height, so the overflow
            // grows by its height.
            if (this.ViewInfo.PictureRect.Width > this.Width)
                i += this.hsbPan.Height;
            min = -(i / 2);
            max = i / 2;
        }

        /// <summary>
        /// Calculates the H scroll bar mins and maxs.
        /// </summary>
        /// <param name="min">Output minimum.</param>
        /// <param name="max">Output maximum.</param>
        protected virtual void CalcHScrollBarMinMax(out int min, out int max)
        {
            // Same centred range as the vertical case, using widths, plus the vertical bar's width
            // when that bar is shown.
            int i = this.ViewInfo.PictureRect.Width - this.Width + this.hsbPan.LargeChange - 1;
            if (this.ViewInfo.PictureRect.Height > this.Height)
                i += this.vsbPan.Width;
            min = -(i / 2);
            max = i / 2;
        }

        /// <summary>
        /// Updates the scroll bars.
        /// </summary>
        protected void UpdateScrollBars()
        {
            // With no image, or when scrolling is disabled, both bars are hidden and the indents
            // are left as they are.
            if (this.Image != null && this.Properties.Scrollable)
            {
                if (this.ViewInfo.PictureRect.Height > this.Height)
                {
                    this.vsbPan.Left = this.Width - this.vsbPan.Width;
                    // Shortened when the horizontal bar is shown, so the two bars do not overlap
                    // in the corner.
                    this.vsbPan.Height = (this.ViewInfo.PictureRect.Width > this.Width) ? this.Height - this.hsbPan.Height : this.Height;
                    int min, max;
                    this.CalcVScrollBarMinMax(out min, out max);
                    this.vsbPan.Minimum = min;
                    this.vsbPan.Maximum = max;
                    this.vsbPan.Show();
                }
                else
                {
                    // When the picture fits vertically, the offset and bar are reset, so a later
                    // overflow starts centred.
                    this.Properties.YIndent = 0;
                    this.vsbPan.Hide();
                    this.vsbPan.Minimum = 0;
                    this.vsbPan.Maximum = 100;
                    this.vsbPan.Value = 0;
                }
                if (this.ViewInfo.PictureRect.Width > this.Width)
                {
                    this.hsbPan.Top = this.Height - this.hsbPan.Height;
                    // Shortened when the vertical bar is shown, so the two bars do not overlap in
                    // the corner.
                    this.hsbPan.Width = (this.ViewInfo.PictureRect.Height > this.Height) ? this.Width - this.vsbPan.Width : this.Width;
                    int min, max;
                    this.CalcHScrollBarMinMax(out min, out max);
                    this.hsbPan.Minimum = min;
                    this.hsbPan.Maximum = max;
                    this.hsbPan.Show();

                }
                else
                {
                    // When the picture fits horizontally, the offset and bar are reset in the same
                    // way.
                    this.Properties.XIndent = 0;
                    this.hsbPan.Hide();
                    this.hsbPan.Minimum = 0;
                    this.hsbPan.Maximum = 100;
                    this.hsbPan.Value = 0;
                }
            }
            else
            {
                this.vsbPan.Hide();
                this.hsbPan.Hide();
            }
        }

        /// <summary>
        /// Returns true.
        /// </summary>
        public override bool IsNeedFocus
        {
            get { return true; }
        }

        /// <summary>
        /// Lays out the control.
        /// </summary>
        protected override void LayoutChanged()
        {
            base.LayoutChanged();
            // Recomputes the bars after each base layout pass, so they follow size and zoom
            // changes.
            this.UpdateScrollBars();
        }
        
        /// <summary>
        /// Handles mouse wheel zooming.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (this.Image != null)
            {
                if (e.Delta > 0)
                {
                    // Each wheel notch zooms by 20; zooming out stops at 20, e.g. 100, 80, 60, 40,
                    // 20. The base handler still runs afterwards.
                    this.Properties.ZoomFactor += 20;
                }
                if (e.Delta < 0 && this.Properties.ZoomFactor > 20)
                {
                    this.Properties.ZoomFactor -= 20;
                }
            }
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// Handles panning.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && this.Image != null)
            {
                // Starts a drag; OnMouseMove measures movement from this point.
                this.prevScrollBarPoint = e.Location;
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Handles panning.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && this.Image != null)
            {
                if (this.hsbPan.Visible || this.vsbPan.Visible)
                {
                    // The move cursor appears only while there is something to pan; OnMouseUp
                    // restores the default.
                    this.Cursor = Cursors.SizeAll;
                }
                int num;
                // Dragging right lowers the value, so the image follows the pointer. Example:
                // previous X 50, current X 55, value 10 gives 5.
                num = this.prevScrollBarPoint.X - e.X + this.hsbPan.Value;
                // The new value is applied only when it lies strictly between the bar limits and
                // the bar is visible; otherwise this axis keeps its position.
                if (num > this.hsbPan.Minimum && num < this.hsbPan.Maximum && this.hsbPan.Visible)
                {
                    this.hsbPan.Value = num;
                    this.Properties.XIndent = this.hsbPan.Value;
                }
                num = this.prevScrollBarPoint.Y - e.Y + this.vsbPan.Value;
                if (num > this.vsbPan.Minimum && num < this.vsbPan.Maximum && this.vsbPan.Visible)
                {
                    this.vsbPan.Value = num;
                    this.Properties.YIndent = this.vsbPan.Value;
                }
                this.Refresh();
                // Moving the origin on every step makes each delta relative to the last mouse
                // event, not to the drag start.
                this.prevScrollBarPoint = e.Location;
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Handles panning.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.Cursor = Cursors.Default;
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Handles key presses.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Every key is marked handled while an image is shown; keys this method does not use
            // are unmarked below and passed to the base editor handler.
            if (this.Image != null)
            {
                e.Handled = true;
                // Plus zooms in by 20; minus zooms out only while the zoom is above 20, the same
                // rule as the wheel.
                if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus)
                {
                    this.Properties.ZoomFactor += 20;
                    return;
                }
                if (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus)
                {
                    if (this.Properties.ZoomFactor > 20)
                    {
                        this.Properties.ZoomFactor -= 20;
                    }
                    return;
                }
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    if (e.KeyCode == Keys.Left)
                    {
                        // Arrow keys step the pan by 10, then copy the value into the indent, as
                        // scrolling does.
                        this.hsbPan.Value -= 10;
                    }
                    if (e.KeyCode == Keys.Right)
                    {
                        this.hsbPan.Value += 10;
                    }
                    this.Properties.XIndent = this.hsbPan.Value;
                    this.Refresh();
                    return;
                }
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    if (e.KeyCode == Keys.Up)
                    {
                        this.vsbPan.Value -= 10;
                    }
                    if (e.KeyCode == Keys.Down)
                    {
                        this.vsbPan.Value += 10;
                    }
                    this.Properties.YIndent = this.vsbPan.Value;
                    this.Refresh();
                    return;
                }
            }
            e.Handled = false;
            base.OnEditorKeyDown(e);
        }

        /// <summary>
        /// Checks to see if the specified key is used to
        /// manipulate the image.
        /// </summary>
        /// <param name="keyData">Keys.</param>
        /// <returns>True if key is used to manipulate image.</returns>
        protected override bool IsInputKey(Keys keyData)
        {
            // Claiming the arrow keys as input keys keeps them from being consumed as navigation,
            // so OnKeyDown receives them.
            if (keyData == Keys.Left ||
                keyData == Keys.Right ||
                keyData == Keys.Up ||
                keyData == Keys.Down)
            {
                return true;
            }
            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Returns true if character is zoom in/out.
        /// </summary>
        /// <param name="ch">Character.</param>
        /// <returns>True if character is zoom in/out.</returns>
        protected override bool IsInputChar(char ch)
        {
            // Treats the plus and minus characters as input for the editor, to match the zoom
            // keys.
            if (ch == '+' || ch == '-')
            {
                return true;
            }
            return base.IsInputChar(ch);
        }

        /// <summary>
        /// Gets the properties.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPictureEditEx Properties
        {
            get
            {
                // The `as` cast yields null if the repository item is not a
                // RepositoryItemPictureEditEx.
                return base.Properties as RepositoryItemPictureEditEx;
            }
        }

        /// <summary>
        /// Returns PictureEditEx.
        /// </summary>
        public override string EditorTypeName
        {
            get { return "PictureEditEx"; }
        }

        /// <summary>
        /// Gets the picture menu.
        /// </summary>
        protected override PictureMenu Menu
        {
            get
            {
                PictureMenu ret = base.Menu;
                // Hides the first six entries of the base context menu; any later entries stay
                // visible.
                ret.Items[0].Visible = false;
                ret.Items[1].Visible = false;
                ret.Items[2].Visible = false;
                ret.Items[3].Visible = false;
                ret.Items[4].Visible = false;
                ret.Items[5].Visible = false;
                return ret;
            }
        }
    }
}
