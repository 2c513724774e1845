namespace Caltevan.XtraEditors
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Mask;
	using DevExpress.XtraEditors.Popup;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraGrid;
	using DevExpress.XtraVerticalGrid;
	using DevExpress.XtraTreeList;
	using DevExpress.Utils;

	/// <summary>
	/// LookDynEdit.
	/// </summary>
	public class LookDynEdit : LookUpEdit
	{
		public override string EditorTypeName => "LookDynEdit";

		#region Properties
		/// <summary>
		/// Gets or sets a value displayed within the editor.
		/// </summary>
		[
		TypeConverter(typeof(ExpandableObjectConverter)), 
		Browsable(true), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public new RepositoryItemLookDynEdit Properties => (RepositoryItemLookDynEdit)base.Properties;

		/// <summary>
		/// Control this programmer's bug that edits may wipe out entered
		/// text in a dyn edit.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			// If a dyn edit of button type is validated while text is
			// being edited, wipe any edited value out.
			// This has been observed to occur for example when using
			// a dyn edit as a MasterView edit and using up / down scroller
			// buttons while text hasn't actually been entered yet.
			if (IsMaskBoxAvailable && MaskBox.MaskBoxText.Trim().Length == 0)
			{
				EditValue = null;
			}
			base.OnValidating (e);
		}

		/// <summary>
		/// Handle ctrl-delete to wipe out a value from look editor,
		/// suppress up / down keys while EditorScroll is false and popup
		/// is not open (prevent changing values while scrolling),
		/// and copy text with ctrl-c / ctrl-insert.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnEditorKeyDown(KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.Delete)
			{
				// Bug fix: EditValue won't change
				// while a cell is being edited.
				ClosePopup(PopupCloseMode.Immediate);
				EditValue = null;
				UpdateMaskBoxDisplayText();
				// Pass on to form side, may need to update grid data.
				FillLookUpTableEventArgs fillArgs = 
					new FillLookUpTableEventArgs(string.Empty, true);
				// Clear is true, so the handler is told to reset the list filter and not show a
				// list.
				Properties.RaiseFillLookUpTableEvent(this, fillArgs);
				e.Handled = true;
			} 
			else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
			{
				// Arrow keys would otherwise step through values while the user scrolls a grid.
				if (!Properties.EditorScroll && !IsPopupOpen)
				{
					e.Handled = true;
				}
			} 
			else if (e.Control)
			{
				if (e.KeyCode == Keys.C || e.KeyCode == Keys.Insert)
				{
					// With the text editor hidden there is no text selection, so the display text
					// is copied as a whole.
					if (Properties.TextEditStyle == TextEditStyles.HideTextEditor && !string.IsNullOrEmpty(this.Text))
					{
						Clipboard.SetText(this.Text);
						e.Handled = true;
					}
				}
			}
			base.OnEditorKeyDown(e);
		}

		/// <summary>
		/// Handle filter mode Bullet.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (Properties.FilterModeEx == FilterModeEx.Bullet
				&& e.KeyChar == '*')
			{
				// Type a bullet for an asterisk.
				e.KeyChar = '•';
			}
			base.OnKeyPress(e);
		}

		/// <summary>
		/// Unless scrolling is allowed in editor or popup is open, suppress 
		/// any mouse handling, particularly to prevent scrolling values.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if (!Properties.EditorScroll && !IsPopupOpen)
			{
				// Marks the wheel event as handled so the base editor does not step the value.
				DXMouseEventArgs.GetMouseArgs(e).Handled = true;
			}
			base.OnMouseWheel (e);
		}

		/// <summary>
		/// Way to show popup list even for empty ones.
		/// </summary>
		protected override bool CanShowPopup => true;

		internal bool m_recreate;

		/// <summary>
		/// Ask filter call back if supported.
		/// </summary>
		protected override void DoShowPopup()
		{
			// m_recreate is set on the inner editor so that its DoShowPopup skips this block and
			// does not recurse.
			if (Properties != null && !m_recreate)
			{
				Control parent = this.Parent;
				string displayValue = Properties.GetDisplayText(EditValue);
				FillLookUpTableEventArgs args = new FillLookUpTableEventArgs(
					displayValue);
				Properties.RaiseFillLookUpTableEvent(this, args);
				// Failures while activating the host editor are swallowed, so the base popup still
				// opens.
				try
				{
					LookDynEdit edit = ActiveEditor(parent);
					if (edit == null) 
					{
						// When no in-place editor is active yet, it is shown and the popup is
						// opened on it, carrying the current display text.
						ShowEditor(parent);
						edit = ActiveEditor(parent);
						if (edit != null) 
						{
							// Protect from recursion.
							edit.m_recreate = true;
							edit.Text = displayValue;
							edit.DoShowPopup();
							edit.m_recreate = false;
						}
					}
				}
				catch {}
			}
			base.DoShowPopup();
		}

		/// <summary>
		/// Easy way to get edit from parent view.
		/// </summary>
		/// <param name="parent"></param>
		/// <returns></returns>
		private static LookDynEdit ActiveEditor(Control parent)
		{
			LookDynEdit edit = null;
			if (parent is GridControl) 
			{
				// This cast throws if the active editor is of another type; the caller's catch
				// absorbs that.
				edit = (LookDynEdit)((GridControl)parent).FocusedView.ActiveEditor;
			} 
			else if (parent is VGridControl)
			{
				edit = (LookDynEdit)((VGridControl)parent).ActiveEditor;
			} 
			else if (parent is TreeList)
			{
				edit = (LookDynEdit)((TreeList)parent).ActiveEditor;
			}
			return edit;
		}

		/// <summary>
		/// Easy way to show editor.
		/// </summary>
		/// <param name="parent"></param>
		private static void ShowEditor(Control parent)
		{
			if (parent is GridControl) 
			{
				((GridControl)parent).FocusedView.ShowEditor();
			} 
			else if (parent is VGridControl)
			{
				((VGridControl)parent).ShowEditor();
			} 
			else if (parent is TreeList)
			{
				((TreeList)parent).ShowEditor();
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Constructor.
		/// </summary>
		static LookDynEdit()
		{
			RepositoryItemLookDynEdit.RegisterLookDynEdit();
		}
		#endregion
	}
}
