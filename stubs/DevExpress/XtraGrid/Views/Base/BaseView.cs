// Stand-in for the DevExpress view base (DevExpress.XtraGrid.Views.Base.BaseView): a component
// that a grid control shows (its MainView) or keeps as a detail template. It carries the view's
// name, border, update locks and the mouse, key and focus events of the grid while it is shown;
// the rows and columns are ColumnView's.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraGrid.Views.Base
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class BaseView : Component, ISupportInitialize
    {
        static readonly object gotFocus = new object(), keyDown = new object(), click = new object(), doubleClick = new object(),
            mouseDown = new object(), mouseMove = new object();

        GridControl gridControl;
        int initCount, updateCount;
        BorderStyles borderStyle = BorderStyles.Default;

        public string Name { get; set; } = string.Empty;

        public object Tag { get; set; }

        /// <summary>The text over the view (shown by the grid when set).</summary>
        public string ViewCaption { get; set; } = string.Empty;

        public BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; LayoutChanged(); }
        }

        /// <summary>The grid control that shows this view (or owns it as a level template).</summary>
        [Browsable(false)]
        public virtual GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                if (value != null) value.ViewCollection.Add(this);
                OnGridControlChanged();
            }
        }

        protected virtual void OnGridControlChanged() { }

        /// <summary>True while the grid control shows this view.</summary>
        internal bool IsShown { get { return gridControl != null && gridControl.MainView == this && !gridControl.IsDisposed; } }

        /// <summary>A view shown inside a master row; this grid shows no detail views.</summary>
        [Browsable(false)]
        public bool IsDetailView { get { return ParentView != null; } }

        [Browsable(false)]
        public BaseView ParentView { get; internal set; }

        /// <summary>The height of the view when shown as a detail.</summary>
        public int DetailHeight { get; set; } = 350;

        [Browsable(false)]
        public bool IsFocusedView { get { return gridControl != null && gridControl.FocusedView == this; } }

        /// <summary>Focuses the grid control showing this view.</summary>
        public void Focus()
        {
            if (gridControl != null) gridControl.Focus();
        }

        #region rows (ColumnView gives them)
        /// <summary>The data the view shows: the grid's data source, or the list of its data member.</summary>
        [Browsable(false)]
        public virtual object DataSource { get { return null; } }

        /// <summary>The number of data rows (group rows not counted).</summary>
        [Browsable(false)]
        public virtual int DataRowCount { get { return 0; } }

        /// <summary>The number of rows shown, group rows included.</summary>
        [Browsable(false)]
        public virtual int RowCount { get { return 0; } }

        /// <summary>Reads the data source again and rebuilds the rows.</summary>
        public virtual void RefreshData() { }

        /// <summary>Ends the edit of the focused row, so its values are committed to the data source.</summary>
        public virtual bool UpdateCurrentRow() { return true; }
        #endregion

        #region editor
        [Browsable(false)]
        public virtual BaseEdit ActiveEditor { get { return null; } }

        public virtual void ShowEditor() { }

        /// <summary>Saves the active editor's value into the row; the editor stays open.</summary>
        public virtual bool PostEditor() { return true; }

        /// <summary>Saves the active editor's value and closes the editor.</summary>
        public virtual void CloseEditor() { }

        /// <summary>Closes the active editor without saving its value.</summary>
        internal virtual void HideEditor() { }
        #endregion

        #region update locks
        public virtual void BeginUpdate() { updateCount++; }

        public virtual void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
            if (updateCount == 0) LayoutChanged();
        }

        internal bool IsLockUpdate { get { return updateCount > 0 || initCount > 0; } }

        public virtual void BeginDataUpdate() { BeginUpdate(); }

        public virtual void EndDataUpdate() { EndUpdate(); }

        public virtual void BeginInit() { initCount++; }

        public virtual void EndInit()
        {
            if (initCount > 0) initCount--;
            if (initCount == 0) OnEndInit();
        }

        internal bool IsInitializing { get { return initCount > 0; } }

        protected virtual void OnEndInit() { LayoutChanged(); }

        /// <summary>Shows changed settings, unless updates are locked.</summary>
        internal void LayoutChanged()
        {
            if (IsLockUpdate || !IsShown) return;
            gridControl.OnViewLayoutChanged(this);
        }
        #endregion

        #region events of the grid while it shows this view
        public event EventHandler GotFocus { add { Events.AddHandler(gotFocus, value); } remove { Events.RemoveHandler(gotFocus, value); } }
        public event KeyEventHandler KeyDown { add { Events.AddHandler(keyDown, value); } remove { Events.RemoveHandler(keyDown, value); } }
        public event EventHandler Click { add { Events.AddHandler(click, value); } remove { Events.RemoveHandler(click, value); } }
        public event EventHandler DoubleClick { add { Events.AddHandler(doubleClick, value); } remove { Events.RemoveHandler(doubleClick, value); } }
        public event MouseEventHandler MouseDown { add { Events.AddHandler(mouseDown, value); } remove { Events.RemoveHandler(mouseDown, value); } }
        public event MouseEventHandler MouseMove { add { Events.AddHandler(mouseMove, value); } remove { Events.RemoveHandler(mouseMove, value); } }

        internal void RaiseGotFocus(EventArgs e) { (Events[gotFocus] as EventHandler)?.Invoke(this, e); }
        internal void RaiseKeyDown(KeyEventArgs e) { (Events[keyDown] as KeyEventHandler)?.Invoke(this, e); }
        internal void RaiseClick(EventArgs e) { (Events[click] as EventHandler)?.Invoke(this, e); }
        internal void RaiseDoubleClick(EventArgs e) { (Events[doubleClick] as EventHandler)?.Invoke(this, e); }
        internal void RaiseMouseDown(MouseEventArgs e) { (Events[mouseDown] as MouseEventHandler)?.Invoke(this, e); }
        internal void RaiseMouseMove(MouseEventArgs e) { (Events[mouseMove] as MouseEventHandler)?.Invoke(this, e); }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && gridControl != null)
            {
                gridControl.ViewCollection.Remove(this);
                if (gridControl.MainView == this) gridControl.MainView = null;
            }
            base.Dispose(disposing);
        }
    }
}
