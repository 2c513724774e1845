/*
 * Extends the DevExpress combo box with keyboard and mouse-wheel rules and a clipboard copy of its
 * whole item list. The editor reads the EditorScroll flag from its repository item; while it is
 * false and the popup is closed, arrow keys and the wheel are marked handled. The repository item
 * registers the editor, carries EditorScroll through Assign, and supplies an item collection that
 * orders its items with AlphanumComparatorFast.
 */
using System.Windows.Forms;
using System.Collections;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace Caltevan.XtraEditors
{
	/// <summary>
	/// ComboBoxEditEx
	/// </summary>
	public class ComboBoxEditEx : DevExpress.XtraEditors.ComboBoxEdit
	{
		/// <summary>
		/// ComboBoxEditEx constructor
		/// </summary>
		static ComboBoxEditEx()
		{
			// Registers the editor in DevExpress's default registry before the first instance is
			// built.
			RepositoryItemComboBoxEx.RegisterComboBoxEx();
		}
		/// <summary>
		/// Override type name
		/// </summary>
		public override string EditorTypeName
		{
			get { return "ComboBoxEditEx"; }
		}
		/// <summary>
		/// Gets an object containing this editor's settings.
		/// </summary>
		[ System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		public new RepositoryItemComboBoxEx Properties
		{
			get
			{
				return (RepositoryItemComboBoxEx)base.Properties;
			}
		}

		#region EditorKeyDown
		protected override void OnEditorKeyDown(KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.Delete)
			{
				// Ctrl+Delete clears the value to null instead of deleting text.
				this.EditValue = null;
				e.Handled = true;
			}
			else
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
			{
				if (!this.Properties.EditorScroll)
				{
					if (!this.IsPopupOpen)
					{
						// With scrolling off and the popup closed, Up and Down are marked handled
						// so they do not step through the items. With the popup open they move in
						// the list as usual.
						e.Handled = true;
					}
				}
			}
			else
			if (e.Control)
			{
				if (e.KeyCode == Keys.C || e.KeyCode == Keys.Insert) // copy
				{
					if (IsPopupOpen) 
					{
						// Ctrl+C or Ctrl+Insert with the popup open copies all items. The key is
						// marked handled only when some text was copied; otherwise the normal copy
						// goes ahead.
						if (CopyItemCollection() > 0)
						{
							e.Handled = true;
						}
					}
				}
			}
			// The base handler runs in every branch and receives the Handled flag set above.
			base.OnEditorKeyDown(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if (!this.Properties.EditorScroll)
			{
				if (!this.IsPopupOpen)
				{
					// DXMouseEventArgs carries the Handled flag for the wheel event; setting it
					// here keeps the wheel from changing the value.
					DXMouseEventArgs.GetMouseArgs(e).Handled = true;
				}
			}
			base.OnMouseWheel (e);
		}

		#endregion

		protected int CopyItemCollection()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach(object o in this.Properties.Items)
			{
				// AppendLine ends each item's text with Environment.NewLine. For example, items
				// "A" and "BC" give "A\r\nBC\r\n" on Windows, and the method returns 7.
				sb.AppendLine(o.ToString());
			}
			if (sb.Length > 0)
			{
				// An empty item list returns 0 and leaves the clipboard untouched.
				Clipboard.SetText(sb.ToString());
			}
			return sb.Length;
		}

	}

	/// <summary>
	/// RepositoryItemComboBoxEx is a class representing properties to customize the ComboBoxEditEx control.
	/// </summary>
	[DevExpress.XtraEditors.Registrator.UserRepositoryItem("RegisterComboBoxEx")]
	public class RepositoryItemComboBoxEx : DevExpress.XtraEditors.Repository.RepositoryItemComboBox
	{
		internal const string EditorName = "ComboBoxEditEx";
		private bool editorScroll;

		/// <summary>
		/// RepositoryItemComboBoxEx constructor
		/// </summary>
		static RepositoryItemComboBoxEx()
		{
			RepositoryItemComboBoxEx.RegisterComboBoxEx();
		}
		/// <summary>
		/// RepositoryItemComboBoxEx default constructor
		/// </summary>
		public RepositoryItemComboBoxEx()
		{
		}

		/// <summary>
		/// Registrate RepositoryItemComboBoxEx
		/// </summary>
		public static void RegisterComboBoxEx()
		{
			System.Drawing.Image img = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Aster.XtraEditors.ComboBoxEditEx.bmp"));
			EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(ComboBoxEditEx), typeof(RepositoryItemComboBoxEx),
				typeof(ComboBoxViewInfo), new ButtonEditPainter(), true, img, typeof(DevExpress.Accessibility.PopupEditAccessible)));
		}

		/// <summary>
		/// EditorTypeName
		/// </summary>
		public override string EditorTypeName
		{
			get { return EditorName; }
		}

		public void ResetPopupSize()
		{
			// Drops any stored "ComboPopupSize" entry from the property store; any exception from
			// the removal is ignored.
			try
			{ this.PropertyStore.Remove("ComboPopupSize"); }
			catch
			{}
		}
		
		/// <summary>
		/// Gets or sets editor scrol behavior
		/// </summary>
		[ 
		System.ComponentModel.Description("Is scrolling allowed in editor.")
		]
		public bool EditorScroll
		{
			get { return this.editorScroll; }
			set
			{
				this.editorScroll = value;
			}
		}
		/// <summary>
		/// ShouldSerializeEditorScroll
		/// </summary>
		public bool ShouldSerializeEditorScroll()
		{
			// EditorScroll defaults to false, so it is serialized only when true.
			return this.editorScroll;
		}
		/// <summary>
		/// ResetEditorScroll
		/// </summary>
		public void ResetEditorScroll()
		{
			this.EditorScroll = false;
		}

		/// <summary>
		/// The custom collection differs from the base only in the comparer it creates.
		/// </summary>
		protected override ComboBoxItemCollection CreateItemCollection() { return new ComboBoxExItemCollection(this); }

		/// <summary>
		/// Assign
		/// </summary>
		/// <param name="item">RepositoryItem</param>
		public override void Assign(RepositoryItem item)
		{
			BeginUpdate();
			try
			{
				base.Assign(item);
				RepositoryItemComboBoxEx pCbx = item as	RepositoryItemComboBoxEx;
				if (pCbx == null) return;
				// A source of another item type keeps only what base.Assign copied, and the return
				// inside try still reaches EndUpdate through finally.
				this.EditorScroll = pCbx.EditorScroll;
			}
			finally
			{
				EndUpdate();
			}
		}

	}

	public class ComboBoxExItemCollection : ComboBoxItemCollection
	{
		public ComboBoxExItemCollection(RepositoryItemComboBoxEx properties) : base (properties) { }
		protected RepositoryItemComboBoxEx Properties { get { return base.Properties as RepositoryItemComboBoxEx; } }
		protected override IComparer CreateComparer()
		{
			// Each collection gets its own AlphanumComparatorFast instance for ordering its items.
			return new Caltevan.XtraEditors.AlphanumComparatorFast();
		}
	}
	
}
