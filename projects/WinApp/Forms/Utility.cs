using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using Caltevan.Common;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace WinApp.Forms
{
	/// <summary>
	/// Helpers the program's screens share: sizing of editors, grids and toolbars to the screen
	/// font, filling of combo boxes, the replace dialog, grid layout keys, web and mail links and
	/// clipboard images.
	/// </summary>
	public static class Utility
	{
		public const string SPACE = " ";

		/// <summary>Height in pixels of the font the forms were designed with (8.25 pt at 96 dpi).</summary>
		private const int DesignFontHeight = 13;
		private const string QrCodeMark = "{QRCODE}";

		#region Scaling

		/// <summary>Ratio of the control's font height to the design font height.</summary>
		public static float ScaleFactor(Control control)
		{
			Font font = (control != null) ? control.Font : Control.DefaultFont;
			return Math.Max(1f, font.Height / (float)DesignFontHeight);
		}

		public static int ScaleFieldWidth(int width, Control control)
		{
			return (int)Math.Round(width * ScaleFactor(control));
		}

		/// <summary>Widens the buttons of every button editor on the form and its grids.</summary>
		public static void ScaleEditorButton(Control form)
		{
			float factor = ScaleFactor(form);
			foreach (Control c in AllControls(form))
			{
				ButtonEdit edit = c as ButtonEdit;
				if (edit != null) ScaleButtons(edit.Properties, factor);
				EditorContainer container = c as EditorContainer;
				if (container != null)
				{
					foreach (RepositoryItem item in container.RepositoryItems) ScaleButtons(item, factor);
				}
			}
		}

		/// <summary>Widens the buttons of the repository items held by the form's components.</summary>
		public static void ScaleEditorButton(Control form, IContainer components)
		{
			if (components == null) return;
			float factor = ScaleFactor(form);
			foreach (IComponent component in components.Components)
			{
				EditorsRepositoryBase repository = component as EditorsRepositoryBase;
				if (repository != null)
				{
					foreach (RepositoryItem item in repository.Items) ScaleButtons(item, factor);
				}
				ScaleButtons(component as RepositoryItem, factor);
			}
		}

		private static void ScaleButtons(RepositoryItem item, float factor)
		{
			RepositoryItemButtonEdit buttonItem = item as RepositoryItemButtonEdit;
			// Each item is scaled once, though a grid and the form's repository may share it.
			object scaled;
			if (buttonItem == null || scaledItems.TryGetValue(buttonItem, out scaled)) return;
			scaledItems.Add(buttonItem, null);
			foreach (EditorButton button in buttonItem.Buttons)
			{
				if (button.Width > 0) button.Width = (int)Math.Round(button.Width * factor);
			}
		}

		private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<RepositoryItem, object> scaledItems =
			new System.Runtime.CompilerServices.ConditionalWeakTable<RepositoryItem, object>();

		/// <summary>Row height of grids for the screen font: the font height plus a margin.</summary>
		public static int CalcGridRowHeight()
		{
			return Control.DefaultFont.Height + 5;
		}

		/// <summary>Sets the row height of every grid view and vertical grid on the form.</summary>
		public static void SetGridRowHeightAll(Control form, int height)
		{
			foreach (Control c in AllControls(form))
			{
				GridControl grid = c as GridControl;
				if (grid != null)
				{
					foreach (BaseView view in grid.Views)
					{
						GridView gridView = view as GridView;
						if (gridView != null) gridView.RowHeight = height;
					}
				}
				VGridControlBase vgrid = c as VGridControlBase;
				if (vgrid != null) SetRowHeight(vgrid.Rows, height);
			}
		}

		private static void SetRowHeight(VGridRows rows, int height)
		{
			foreach (BaseRow row in rows)
			{
				row.Height = height;
				SetRowHeight(row.ChildRows, height);
			}
		}

		/// <summary>Number of visible rows of a vertical grid, counting the visible child rows of expanded rows.</summary>
		public static int GetVGridRowCount(VGridRows rows)
		{
			int count = 0;
			foreach (BaseRow row in rows)
			{
				if (!row.Visible) continue;
				count++;
				if (row.Expanded) count += GetVGridRowCount(row.ChildRows);
			}
			return count;
		}

		/// <summary>Number of top-level group rows of a grouped grid view.</summary>
		public static int GetGridGroupRowCount(GridView view)
		{
			int count = 0;
			for (int handle = -1; view.IsGroupRow(handle); handle--)
			{
				if (!view.IsGroupRow(view.GetParentRowHandle(handle))) count++;
			}
			return count;
		}

		/// <summary>Image size of the toolbars in the panel: 24 pixels when large, else 16, scaled to the font.</summary>
		public static void SetToolbarHeight(ToolStripPanel panel, bool large)
		{
			foreach (Control c in panel.Controls)
			{
				ToolStrip strip = c as ToolStrip;
				if (strip != null) SetToolbarHeight(panel, strip, large);
			}
		}

		public static void SetToolbarHeight(Control owner, ToolStrip strip, bool large)
		{
			int size = ScaleFieldWidth(large ? 24 : 16, owner);
			strip.ImageScalingSize = new Size(size, size);
		}

		/// <summary>
		/// Shares the width of two editors that stand side by side: the first gets ratio of the
		/// width both take now, the second the rest after gap pixels.
		/// </summary>
		public static void SetControlWidth(Control first, Control second, float ratio, int gap)
		{
			int total = second.Right - first.Left;
			first.Width = (int)((total - gap) * ratio);
			second.Left = first.Right + gap;
			second.Width = total - first.Width - gap;
		}

		#endregion

		#region Grids and editors

		/// <summary>Sets the filter of a lookup's grid view; an empty filter shows all rows.</summary>
		public static void SetViewFilter(ColumnView view, string filter)
		{
			if (view != null) view.ActiveFilterString = filter ?? string.Empty;
		}

		/// <summary>Draws a vertical grid cell as a warning and shows the text in it.</summary>
		public static void SetVGridCellWarning(VGridControl grid, CustomDrawRowValueCellEventArgs e, string text)
		{
			e.Appearance.BackColor = Color.LightYellow;
			e.Appearance.ForeColor = Color.Red;
			if (string.IsNullOrEmpty(e.CellText)) e.CellText = text;
		}

		/// <summary>
		/// Closes open editors of the grids on the form and ends the edits of its binding sources
		/// and of the rows of the data set, so every typed value is in the data.
		/// </summary>
		public static void EndCurrentEdits(Control form, IContainer components, DataSet ds)
		{
			foreach (Control c in AllControls(form))
			{
				GridControl grid = c as GridControl;
				if (grid != null)
				{
					foreach (BaseView view in grid.Views)
					{
						view.CloseEditor();
						view.UpdateCurrentRow();
					}
				}
				VGridControlBase vgrid = c as VGridControlBase;
				if (vgrid != null)
				{
					vgrid.CloseEditor();
					vgrid.UpdateFocusedRecord();
				}
				DevExpress.XtraTreeList.TreeList tree = c as DevExpress.XtraTreeList.TreeList;
				if (tree != null) tree.PostEditor();
			}
			if (components != null)
			{
				foreach (IComponent component in components.Components)
				{
					BindingSource source = component as BindingSource;
					if (source != null) source.EndEdit();
				}
			}
			if (ds == null) return;
			foreach (DataTable table in ds.Tables)
			{
				foreach (DataRow row in table.Rows)
				{
					if (row.HasVersion(DataRowVersion.Proposed)) row.EndEdit();
				}
			}
		}

		/// <summary>Switches the item number editor or column between alphanumeric and whole numbers.</summary>
		public static void SetItemNoFormat(object target, bool alphaNumeric)
		{
			GridColumn column = target as GridColumn;
			if (column != null) target = column.ColumnEdit;
			InputEdit edit = target as InputEdit;
			if (edit != null) target = edit.Properties;
			RepositoryItemInputEdit item = target as RepositoryItemInputEdit;
			if (item != null) item.InputData = alphaNumeric ? InputData.AlphaNumber : InputData.Int;
		}

		/// <summary>
		/// Binding source over the code list entries of one code list type for the collection;
		/// one source per type is kept in sources.
		/// </summary>
		public static BindingSource CodeListAttrBindingSource(string codeListTypeId, Dictionary<string, BindingSource> sources, CodeDataSet codeData, int collId)
		{
			BindingSource source;
			if (!sources.TryGetValue(codeListTypeId, out source))
			{
				CodeListTable table = codeData.CodeListTable;
				source = new BindingSource(codeData, table.TableName);
				source.Filter = table.ColCodeListTypeID.ColumnName + "=" + Convert.ToInt32(codeListTypeId, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)
					+ " AND (" + table.ColCollID.ColumnName + " IS NULL OR " + table.ColCollID.ColumnName + "=" + collId.ToString(CultureInfo.InvariantCulture) + ")";
				sources.Add(codeListTypeId, source);
			}
			return source;
		}

		#endregion

		#region Combo boxes

		/// <summary>Fills an image combo with the values of enum T; the item values are the enum's integers.</summary>
		public static void FillEnumComboBox<T>(object editor, bool useImages)
		{
			FillEnumComboBox<T>(editor, useImages, false, null);
		}

		/// <summary>As FillEnumComboBox, with an empty first item when addEmpty is set.</summary>
		public static void FillEnumComboBox<T>(object editor, bool useImages, bool addEmpty)
		{
			FillEnumComboBox<T>(editor, useImages, addEmpty, null);
		}

		/// <summary>Fills the combo only with the values of enum T that carry attribute TAttribute.</summary>
		public static void FillEnumComboBox<T, TAttribute>(object editor, bool useImages) where TAttribute : Attribute
		{
			FillEnumComboBox<T>(editor, useImages, false, typeof(TAttribute));
		}

		private static void FillEnumComboBox<T>(object editor, bool useImages, bool addEmpty, Type attribute)
		{
			TypeConverter converter = new LocalizedEnumConverter(typeof(T));
			ImageComboBoxEdit imageEdit = editor as ImageComboBoxEdit;
			if (imageEdit != null) editor = imageEdit.Properties;
			CheckedComboBoxEdit checkedEdit = editor as CheckedComboBoxEdit;
			if (checkedEdit != null) editor = checkedEdit.Properties;
			RepositoryItemImageComboBox imageItem = editor as RepositoryItemImageComboBox;
			RepositoryItemCheckedComboBoxEdit checkedItem = editor as RepositoryItemCheckedComboBoxEdit;
			if (imageItem != null) { imageItem.Items.BeginUpdate(); imageItem.Items.Clear(); }
			if (checkedItem != null) { checkedItem.Items.BeginUpdate(); checkedItem.Items.Clear(); }
			if (addEmpty && imageItem != null) imageItem.Items.Add(new ImageComboBoxItem(string.Empty, null, -1));
			int index = 0;
			foreach (object value in Enum.GetValues(typeof(T)))
			{
				string name = Enum.GetName(typeof(T), value);
				if (attribute != null && !typeof(T).GetField(name).IsDefined(attribute, false)) continue;
				string text = converter.ConvertToString(value);
				int number = Convert.ToInt32(value, CultureInfo.InvariantCulture);
				if (imageItem != null) imageItem.Items.Add(new ImageComboBoxItem(text, number, useImages ? index : -1));
				if (checkedItem != null) checkedItem.Items.Add(number, text);
				index++;
			}
			if (imageItem != null) imageItem.Items.EndUpdate();
			if (checkedItem != null) checkedItem.Items.EndUpdate();
		}

		/// <summary>Fills an image combo from a table: value, text and image index columns.</summary>
		public static void FillImageComboBox(object editor, DataTable table, DataColumn valueColumn, DataColumn textColumn, DataColumn imageColumn)
		{
			ImageComboBoxEdit edit = editor as ImageComboBoxEdit;
			RepositoryItemImageComboBox item = (edit != null) ? edit.Properties : editor as RepositoryItemImageComboBox;
			if (item == null) return;
			item.Items.BeginUpdate();
			item.Items.Clear();
			foreach (DataRow row in table.Rows)
			{
				if (row.RowState == DataRowState.Deleted) continue;
				int image = Field.HasValue(row[imageColumn]) ? Convert.ToInt32(row[imageColumn], CultureInfo.InvariantCulture) : -1;
				item.Items.Add(new ImageComboBoxItem(Field.ToString(row[textColumn]), row[valueColumn], image));
			}
			item.Items.EndUpdate();
		}

		/// <summary>As FillImageComboBox, for the extended combos of the restriction codes.</summary>
		public static void FillImageComboBoxEx(object editor, DataTable table, DataColumn valueColumn, DataColumn textColumn, DataColumn imageColumn)
		{
			FillImageComboBox(editor, table, valueColumn, textColumn, imageColumn);
		}

		/// <summary>
		/// Fills the combo's list with the distinct values the column holds in the database (rows
		/// limited by filter) and returns their number.
		/// </summary>
		public static int FillComboList(DbSettings dbSettings, ComboBoxEdit combo, DataTable table, DataColumn column)
		{
			return FillComboList(dbSettings, combo, table, column, null);
		}

		public static int FillComboList(DbSettings dbSettings, ComboBoxEdit combo, DataTable table, DataColumn column, string filter)
		{
			string key = column.ColumnName + " IS NOT NULL";
			if (!string.IsNullOrEmpty(filter)) key += " AND (" + filter + ")";
			DataSet values = DataTableRules.QueryFieldValues(dbSettings, table.TableName, column.ColumnName, key);
			ComboBoxItemCollection items = combo.Properties.Items;
			items.BeginUpdate();
			items.Clear();
			foreach (DataRow row in values.Tables[0].Rows)
			{
				object value = row[0];
				if (Field.HasValue(value) && !items.Contains(value)) items.Add(value);
			}
			items.EndUpdate();
			return items.Count;
		}

		/// <summary>Shows or hides the replace button (the second button) of a combo.</summary>
		public static void EnableReplaceCombo(RepositoryItemButtonEdit item, bool enable)
		{
			if (item.Buttons.Count > 1) item.Buttons[1].Visible = enable;
		}

		/// <summary>
		/// Opens the replace dialog: every stored occurrence of a value picked from the column's
		/// values is replaced by the value of the combo. Several tables are separated by commas.
		/// </summary>
		public static void ReplaceValues(ComboBoxEdit combo, string tableName, string fieldName, CancelEventHandler fillList, IWin32Window owner)
		{
			ReplaceValues(combo, tableName, fieldName, null, null, fillList, null, owner);
		}

		/// <summary>As ReplaceValues, with the rows limited by keyExpr (fieldName={0} is added when it holds no {0}).</summary>
		public static void ReplaceValues(ComboBoxEdit combo, string tableName, string fieldName, string keyExpr, CancelEventHandler fillList, IWin32Window owner)
		{
			if (!string.IsNullOrEmpty(keyExpr) && keyExpr.IndexOf("{0}", StringComparison.Ordinal) < 0)
			{
				keyExpr = fieldName + "={0} AND " + keyExpr;
			}
			ReplaceValues(combo, tableName, fieldName, null, keyExpr, fillList, null, owner);
		}

		public static void ReplaceValues(ComboBoxEdit combo, string tableName, string fieldName, string newExpr, string keyExpr, CancelEventHandler fillList, ChangingEventHandler valueChanging, IWin32Window owner)
		{
			if (combo == null || !Field.HasValue(combo.EditValue)) return;
			using (ReplaceForm form = new ReplaceForm())
			{
				form.SetUseLanguage(combo is LangComboBoxEdit);
				form.SetTableName(tableName.Replace(',', '|'));
				form.SetFieldName(fieldName);
				form.SetNewValue(combo.EditValue);
				if (newExpr != null) form.SetNewExpr(newExpr);
				if (keyExpr != null) form.SetKeyExpr(keyExpr);
				form.SetFillListHandler(fillList);
				form.SetValueChangingHandler(valueChanging);
				form.ShowDialog(owner);
			}
		}

		#endregion

		#region Forms and layout

		/// <summary>The main window that hosts the form, or that owns it when it is shown as a dialog.</summary>
		public static ParentForm GetParentForm(Control control)
		{
			for (Control c = control; c != null; c = c.Parent)
			{
				ParentForm parent = c as ParentForm;
				if (parent != null) return parent;
				Form form = c as Form;
				if (form != null && form.Owner != null) return GetParentForm(form.Owner);
			}
			return null;
		}

		/// <summary>Key of a stored grid layout: form, grid, collection and the optional parts, joined with dots.</summary>
		public static string CreateLayoutKey(string formName, string gridName, int? collId, string part1 = null, string part2 = null)
		{
			List<string> parts = new List<string> { formName, gridName };
			if (collId.HasValue) parts.Add(collId.Value.ToString(CultureInfo.InvariantCulture));
			if (!string.IsNullOrEmpty(part1)) parts.Add(part1);
			if (!string.IsNullOrEmpty(part2)) parts.Add(part2);
			return string.Join(".", parts.ToArray());
		}

		/// <summary>The values as "name: value" lines, put before an error's details.</summary>
		public static string NameValueParam(NameValueCollection values)
		{
			System.Text.StringBuilder text = new System.Text.StringBuilder();
			if (values == null) return string.Empty;
			foreach (string key in values)
			{
				text.Append(key).Append(": ").Append(values.Get(key)).Append(Environment.NewLine);
			}
			return text.ToString();
		}

		/// <summary>Path of the file the log listeners write to; empty when none writes to a file.</summary>
		public static string GetErrorLogFile(string processName)
		{
			if (Logger.TraceSource == null) return string.Empty;
			foreach (TraceListener listener in Logger.TraceSource.Listeners)
			{
				TextWriterTraceListener textListener = listener as TextWriterTraceListener;
				StreamWriter writer = (textListener != null) ? textListener.Writer as StreamWriter : null;
				FileStream file = (writer != null) ? writer.BaseStream as FileStream : null;
				if (file != null) return file.Name;
			}
			return string.Empty;
		}

		/// <summary>Puts the main window where it was when the program last closed.</summary>
		public static void RestoreMainWindowPos(Form form)
		{
			ProgramOptions options = AppConfig.GlobalOptions;
			form.StartPosition = FormStartPosition.Manual;
			form.Location = options.WindowPos;
			form.Size = options.WindowSize;
			if (options.WindowMaximized) form.WindowState = FormWindowState.Maximized;
		}

		/// <summary>True when dates written in the user's short date format read back unchanged, with four-digit years.</summary>
		public static bool VerifyDateFormat()
		{
			DateTime date = new DateTime(2001, 12, 31);
			DateTime read;
			string pattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
			return pattern.Contains("yyyy")
				&& DateTime.TryParse(date.ToShortDateString(), out read) && read == date;
		}

		/// <summary>Tool tips show the full text of a cell or editor whose text is cut off.</summary>
		public static void ToolTipController_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
		{
			e.Show = !string.IsNullOrEmpty(e.ToolTip);
		}

		public static void ToolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			BaseEdit edit = e.SelectedControl as BaseEdit;
			if (e.Info == null && edit != null && !string.IsNullOrEmpty(edit.Text))
			{
				e.Info = new ToolTipControlInfo(edit, edit.Text);
			}
		}

		#endregion

		#region Shell and links

		public static void OpenURL(string url)
		{
			Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
		}

		public static void OpenFileProgram(string fileName)
		{
			Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
		}

		public static void OpenEMail(string address, string subject, string body)
		{
			string url = "mailto:" + address;
			string query = string.Empty;
			if (!string.IsNullOrEmpty(subject)) query += "&subject=" + Uri.EscapeDataString(subject);
			if (!string.IsNullOrEmpty(body)) query += "&body=" + Uri.EscapeDataString(body);
			if (query.Length > 0) url += "?" + query.Substring(1);
			OpenURL(url);
		}

		/// <summary>
		/// Opens a web link of a taxon: {0} in the link takes the name, {1} the code and {QRCODE}
		/// the QR code link; without {0} the name is appended. Returns the opened address, or an
		/// empty string when none could be made.
		/// </summary>
		public static string OpenWebLink(string url, string code, string name, string qrCodeUrl)
		{
			if (string.IsNullOrEmpty(url)) return string.Empty;
			if (url.Contains(QrCodeMark))
			{
				if (string.IsNullOrEmpty(qrCodeUrl)) return string.Empty;
				url = url.Replace(QrCodeMark, qrCodeUrl);
			}
			else if (url.Contains("{0}") || url.Contains("{1}"))
			{
				url = string.Format(url, Uri.EscapeDataString(name ?? string.Empty), Uri.EscapeDataString(code ?? string.Empty));
			}
			else
			{
				url += Uri.EscapeDataString(name ?? string.Empty);
			}
			OpenURL(url);
			return url;
		}

		public static string OpenGroupWebLink(string url, string groupName)
		{
			return OpenWebLink(url, string.Empty, groupName, null);
		}

		#endregion

		#region Images

		/// <summary>Image of the clipboard: a bitmap, a device-independent bitmap or an image file; else null.</summary>
		public static Image GetImageFromClipboard()
		{
			if (Clipboard.ContainsImage()) return Clipboard.GetImage();
			MemoryStream dib = Clipboard.GetData(DataFormats.Dib) as MemoryStream;
			if (dib != null) return DibToImage(dib.ToArray());
			if (Clipboard.ContainsFileDropList())
			{
				foreach (string file in Clipboard.GetFileDropList())
				{
					try { return Image.FromFile(file); }
					catch (OutOfMemoryException) { }
				}
			}
			return null;
		}

		/// <summary>Bitmap of a device-independent bitmap (a bitmap file without its file header).</summary>
		public static Image DibToImage(byte[] dib)
		{
			int headerSize = BitConverter.ToInt32(dib, 0);
			int bitCount = BitConverter.ToInt16(dib, 14);
			int compression = BitConverter.ToInt32(dib, 16);
			int colorsUsed = BitConverter.ToInt32(dib, 32);
			if (colorsUsed == 0 && bitCount <= 8) colorsUsed = 1 << bitCount;
			int masks = (compression == 3 && headerSize == 40) ? 12 : 0;
			int offset = 14 + headerSize + masks + colorsUsed * 4;
			using (MemoryStream file = new MemoryStream())
			{
				BinaryWriter writer = new BinaryWriter(file);
				writer.Write((byte)'B');
				writer.Write((byte)'M');
				writer.Write(14 + dib.Length);
				writer.Write(0);
				writer.Write(offset);
				writer.Write(dib);
				writer.Flush();
				file.Position = 0;
				// Copied so the image does not depend on the stream, which is closed here.
				using (Image image = Image.FromStream(file)) return new Bitmap(image);
			}
		}

		#endregion

		private static IEnumerable<Control> AllControls(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control child in AllControls(c)) yield return child;
			}
		}
	}
}
