/*
 * Extends the DevExpress image combo box with the same keyboard, mouse-wheel and copy rules as
 * ComboBoxEditEx, but copies item descriptions instead of item text. The EditorScroll flag on the
 * repository item decides whether arrows and the wheel may change the value while the popup is
 * closed. The repository item registers the editor with an image combo painter and carries glyph,
 * image list, scroll and text edit style settings through Assign. It also creates an item
 * collection ordered with AlphanumComparatorFast.
 */
using System;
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
	/// ImageComboBoxEditEx
	/// </summary>
	public class ImageComboBoxEditEx : DevExpress.XtraEditors.ImageComboBoxEdit
	{
		/// <summary>
		/// ImageComboBoxEditEx constructor
		/// </summary>
		static ImageComboBoxEditEx()
		{
			// Registers the editor in DevExpress's default registry before the first instance is
			// built.
			RepositoryItemImageComboBoxEx.RegisterImageComboBoxEx();
		}
		/// <summary>
		/// Override type name
		/// </summary>
		public override string EditorTypeName
		{
			get { return "ImageComboBoxEditEx"; }
		}
		/// <summary>
		/// Gets an object containing this editor's settings.
		/// </summary>
		[ System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		public new RepositoryItemImageComboBoxEx Properties
		{
			get
			{
				return (RepositoryItemImageComboBoxEx)base.Properties;
			}
		}


		#region EditorKeyDown
		protected override void OnEditorKeyDown(KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.Delete)
			{
				// Ctrl+Delete clears the value to null.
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
						// so they do not change the selection.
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
						// Copies every item's description while the popup is open; Handled is set
						// only if some text was copied.
						if (CopyItemCollection() > 0)
						{
							e.Handled = true;
						}
					}
				}
			}
			base.OnEditorKeyDown(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if (!this.Properties.EditorScroll)
			{
				if (!this.IsPopupOpen)
				{
					// Marks the wheel event handled through DXMouseEventArgs, so the closed editor
					// keeps its value.
					DXMouseEventArgs.GetMouseArgs(e).Handled = true;
				}
			}
			base.OnMouseWheel (e);
		}

		#endregion

		protected int CopyItemCollection()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach(Object o in this.Properties.Items)
			{
				// Every item must be an ImageComboBoxItem, or the cast throws
				// InvalidCastException. The Description is copied, not the item's value, with a
				// line end after each one.
				sb.AppendLine(((ImageComboBoxItem)o).Description);
			}
			if (sb.Length > 0)
			{
				Clipboard.SetText(sb.ToString());
			}
			// Returns the copied text length, line ends included. 0 means nothing was copied and
			// the clipboard is unchanged.
			return sb.Length;
		}
	}

	/// <summary>
	/// RepositoryItemImageComboBoxEx is a class representing properties to customize the ImageComboBoxEditEx control.
	/// </summary>
	[DevExpress.XtraEditors.Registrator.UserRepositoryItem("RegisterImageComboBoxEx")]
	public class RepositoryItemImageComboBoxEx : DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox
	{
		internal const string EditorName = "ImageComboBoxEditEx";
		private bool editorScroll;

		/// <summary>
		/// RepositoryItemImageComboBoxEx constructor
		/// </summary>
		static RepositoryItemImageComboBoxEx()
		{
			RepositoryItemImageComboBoxEx.RegisterImageComboBoxEx();
		}
		/// <summary>
		/// RepositoryItemImageComboBoxEx default constructor
		/// </summary>
		public RepositoryItemImageComboBoxEx()
		{
		}

		/// <summary>
		/// Registrate RepositoryItemImageComboBoxEx
		/// </summary>
		public static void RegisterImageComboBoxEx()
		{
			System.Drawing.Image img = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Aster.XtraEditors.ImageComboBoxEditEx.bmp"));
			EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(ImageComboBoxEditEx), typeof(RepositoryItemImageComboBoxEx),
				typeof(ImageComboBoxEditViewInfo), new ImageComboBoxEditPainter(), true, img, typeof(DevExpress.Accessibility.PopupEditAccessible)));
		}

		/// <summary>
		/// EditorTypeName
		/// </summary>
		public override string EditorTypeName
		{
			get { return EditorName; }
		}

		/// <summary>
		/// Assign
		/// </summary>
		/// <param name="item">RepositoryItem</param>
		public override void Assign(RepositoryItem item)
		{
			// The source is cast before BeginUpdate; a null result means only base.Assign copies
			// settings.
			RepositoryItemImageComboBoxEx pCbx = item as RepositoryItemImageComboBoxEx;
			BeginUpdate();
			try
			{
				base.Assign(item);
				if (pCbx != null)
				{
					this.GlyphAlignment = pCbx.GlyphAlignment;
					this.LargeImages = pCbx.LargeImages;
					this.SmallImages = pCbx.SmallImages;
					this.EditorScroll = pCbx.EditorScroll;
					// Writes the base fTextEditStyle field directly instead of going through the
					// TextEditStyle property setter.
					this.fTextEditStyle = pCbx.TextEditStyle;
				}
			}
			finally
			{
				EndUpdate();
			}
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
			// EditorScroll defaults to false, so only true is serialized.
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
		/// Swaps in a collection whose only change from the base is its comparer.
		/// </summary>
		protected override ComboBoxItemCollection CreateItemCollection() { return new ImageComboBoxExItemCollection(this); }

	}

	public class ImageComboBoxExItemCollection : ImageComboBoxItemCollection
	{
		public ImageComboBoxExItemCollection(RepositoryItemImageComboBoxEx properties) : base (properties) { }
		protected RepositoryItemImageComboBoxEx Properties { get { return base.Properties as RepositoryItemImageComboBoxEx; } }
		protected override IComparer CreateComparer()
		{
			return new Caltevan.XtraEditors.AlphanumComparatorFast();
		}
	}
	
}
