/*
 * Provides a DevExpress button editor that checks typed characters and converts committed text
 * through a formatter chosen by an InputData value. The repository item keeps a shared table that
 * maps each InputData value to a formatter class name. SelectFormatter builds the chosen formatter
 * by reflection, and the format expression and allowed characters are stored on that formatter.
 * The editor asks the item whether each keystroke is valid and, when its value is parsed, replaces
 * the edited text with the formatter's result. Text shown outside editing goes through
 * FormatOutput, and the item records whether the last input conversion failed.
 */
using System;
using System.ComponentModel;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Registrator;

namespace Caltevan.XtraEditors
{
	/// <summary>
	/// ButtonInputEdit
	/// </summary>
	public class ButtonInputEdit : DevExpress.XtraEditors.ButtonEdit
	{
    
		/// <summary>
		/// ButtonInputEdit constructor
		/// </summary>
		static ButtonInputEdit()
		{
			// Calling a static member of RepositoryItemButtonInputEdit first runs that class's
			// static constructor, so the formatter table exists before the editor is used. The
			// call also adds this editor to DevExpress's default editor registry.
			RepositoryItemButtonInputEdit.RegisterButtonInputEdit();
		}
		/// <summary>
		/// EditorTypeName
		/// </summary>
		public override string EditorTypeName
		{
			// Returns the same text as RepositoryItemButtonInputEdit.EditorName, the name the
			// editor is registered under.
			get { return "ButtonInputEdit"; }
		}

		/// <summary>
		/// Gets an object containing this editor's settings.
		/// </summary>
		[
		System.ComponentModel.Description("Gets an object containing this editor's settings."),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content),
		System.ComponentModel.Category("Properties")
		]
		public new RepositoryItemButtonInputEdit Properties
		{
			get
			{
				// The cast expects the editor's repository item to be a
				// RepositoryItemButtonInputEdit, the item type registered together with this
				// editor.
				return (RepositoryItemButtonInputEdit)base.Properties;
			}
		}

		/// <summary>
		/// OnKeyPress
		/// </summary>
		/// <param name="e">KeyPressEventArgs</param>
		protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
		{
			
			// Ignore control keys - allow them
			if (Char.IsControl(e.KeyChar))
			{
				// Control characters such as backspace skip the formatter check entirely, so
				// editing keys keep working whatever the input filter allows.
				base.OnKeyPress(e);
				return;
			}
			// Handled is set to true when the formatter rejects the character, which stops it from
			// being inserted; base.OnKeyPress still runs in both cases.
			e.Handled = !this.Properties.IsCharValid(e.KeyChar);
			base.OnKeyPress(e);
		}

		/// <summary>
		/// ParseEditorValue
		/// </summary>
		protected override void ParseEditorValue()
		{
			// Only modified, non-null values are converted. If the formatter throws, FormatInput
			// returns the raw string and sets InputError, so EditValue then holds the typed text.
			if (IsModified && EditValue != null)
			{
				EditValue = Properties.FormatInput(this.EditValue.ToString());
			}
			base.ParseEditorValue ();
		}
	}

	/// <summary>
	/// RepositoryItemButtonInputEdit is a class representing properties to customize the ButtonInputEdit control.
	/// </summary>
	[DevExpress.XtraEditors.Registrator.UserRepositoryItem("RegisterButtonInputEdit")]
	public class RepositoryItemButtonInputEdit : DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit
	{
		internal const string EditorName = "ButtonInputEdit";
		/// <summary>
		/// The formatter instance holds the format expression and the allowed characters.
		/// InputFormat and InputFilter read and write through it, so both change whenever
		/// SelectFormatter replaces it.
		/// </summary>
		private IInputEditFormatter m_InputFormatter = new BaseFormatter();
		private InputData m_InputData = InputData.All;
		private bool m_Error = false;
		/// <summary>
		/// Static table from InputData values to FormatterType entries, filled once by
		/// InitializeFormattersList and read by every instance in SelectFormatter.
		/// </summary>
		private static System.Collections.Hashtable m_Formatters;
		private class FormatterType
		{
			public String AssemblyName;
			public String FullClassName;
			internal FormatterType(string className, string assName)
			{
				// Each registered name has its "Aster.XtraEditors." prefix rewritten to
				// "Caltevan.XtraEditors.", so reflection looks the classes up in this namespace. A
				// null AssemblyName makes SelectFormatter use the executing assembly.
				this.FullClassName = className.Replace("Aster.XtraEditors.", "Caltevan.XtraEditors."); // the formatters' earlier namespace
				this.AssemblyName = assName;
			}
		}
		static RepositoryItemButtonInputEdit()
		{
			// The table must exist before InitializeFormattersList adds to it.
			RepositoryItemButtonInputEdit.m_Formatters = new System.Collections.Hashtable();
			RepositoryItemButtonInputEdit.RegisterButtonInputEdit();
			RepositoryItemButtonInputEdit.InitializeFormattersList();
		}
		/// <summary>
		/// RegisterButtonInputEdit
		/// </summary>
		public static void RegisterButtonInputEdit()
		{
			// Loads the toolbox bitmap from an embedded resource of this assembly. It then adds an
			// EditorClassInfo to the default registry that ties together the editor name, editor
			// type, repository item type, view info, painter and accessibility type.
			System.Drawing.Image img = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Aster.XtraEditors.ButtonInputEdit.bmp"));
			EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(ButtonInputEdit), typeof(RepositoryItemButtonInputEdit),
				typeof(DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo), new ButtonEditPainter(), true, img, typeof(DevExpress.Accessibility.ButtonEditAccessible)));
		}

		/// <summary>
		///  EditorTypeName
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public override string EditorTypeName
		{
			get { return EditorName; }
		}

		/// <summary>
		/// InitializeFormattersList
		/// </summary>
		private static void InitializeFormattersList()
		{
			// Hashtable.Add throws on a key that is already present, so this early return keeps a
			// second call from failing.
			if (m_Formatters.Count > 0) return;
			
			m_Formatters.Add(InputData.All, new FormatterType("Aster.XtraEditors.BaseFormatter", null));
			m_Formatters.Add(InputData.Number, new FormatterType("Aster.XtraEditors.NumberFormatter", null));
			m_Formatters.Add(InputData.Int, new FormatterType("Aster.XtraEditors.IntFormatter", null));
			m_Formatters.Add(InputData.Real, new FormatterType("Aster.XtraEditors.RealFormatter", null));
			m_Formatters.Add(InputData.Money, new FormatterType("Aster.XtraEditors.MoneyFormatter", null));
			m_Formatters.Add(InputData.Date, new FormatterType("Aster.XtraEditors.DateFormatter", null));
			m_Formatters.Add(InputData.Time, new FormatterType("Aster.XtraEditors.TimeFormatter", null));
			m_Formatters.Add(InputData.DateTime, new FormatterType("Aster.XtraEditors.DateTimeFormatter", null));
			m_Formatters.Add(InputData.TimeRange, new FormatterType("Aster.XtraEditors.TimeRangeFormatter", null));
			m_Formatters.Add(InputData.Year, new FormatterType("Aster.XtraEditors.YearFormatter", null));
			m_Formatters.Add(InputData.DatePartial, new FormatterType("Aster.XtraEditors.DatePartialFormatter", null));
			m_Formatters.Add(InputData.Phone, new FormatterType("Aster.XtraEditors.PhoneFormatter", null));
			m_Formatters.Add(InputData.EMail, new FormatterType("Aster.XtraEditors.EMailFormatter", null));
			m_Formatters.Add(InputData.Latitude, new FormatterType("Aster.XtraEditors.LatitudeFormatter", null));
			m_Formatters.Add(InputData.Longitude, new FormatterType("Aster.XtraEditors.LongitudeFormatter", null));
			m_Formatters.Add(InputData.Mod10, new FormatterType("Aster.XtraEditors.Mod10Formatter", null));	
			m_Formatters.Add(InputData.Mod11, new FormatterType("Aster.XtraEditors.Mod11Formatter", null));	
			m_Formatters.Add(InputData.BankAccount, new FormatterType("Aster.XtraEditors.BankAccountFormatter", null));	
			m_Formatters.Add(InputData.OrgNum, new FormatterType("Aster.XtraEditors.OrgNumFormatter", null));	
			m_Formatters.Add(InputData.Fnr, new FormatterType("Aster.XtraEditors.FnrFormatter", null));	
			m_Formatters.Add(InputData.KID, new FormatterType("Aster.XtraEditors.KIDFormatter", null));	
			
			// User defined
			m_Formatters.Add(InputData.UserDefined, new FormatterType("Aster.XtraEditors.BaseFormatter", null));	


		}


		/// <summary>
		/// Properties
		/// </summary>
		[
			EditorBrowsable(EditorBrowsableState.Never),
			System.ComponentModel.Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public RepositoryItemButtonInputEdit Properties
		{
			// Returns the item itself, so Properties and the item are the same object.
			get { return this; }
		}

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
				RepositoryItemButtonInputEdit iItem = item as RepositoryItemButtonInputEdit;
				if (iItem == null) return;
                
				// InputData is copied first because its setter replaces the formatter, which would
				// discard any format or filter copied before it. The early return for a source of
				// another type still passes through finally, so EndUpdate balances BeginUpdate.
				this.InputData = iItem.InputData;
				this.InputFormat = iItem.InputFormat;
				this.InputFilter = iItem.InputFilter;

			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// Gets display text for editor in grid etc.
		/// </summary>
		/// <param name="format">FormatInfo</param>
		/// <param name="editValue">Value</param>
		public override string GetDisplayText(FormatInfo format, object editValue)
		{
			// The value is shown through the formatter when there is no owner editor, as when a
			// grid cell paints, or while the owner's text is unmodified. While the user is
			// editing, the base text is shown unformatted.
			if (OwnerEdit == null || !OwnerEdit.IsModified)
			{
				return FormatOutput(editValue);
			}
			return base.GetDisplayText(format, editValue);
		}

		internal bool IsCharValid(char c)
		{
			// Delegates to the current formatter; ButtonInputEdit.OnKeyPress calls this for every
			// non-control character.
			return m_InputFormatter.IsCharValid(c);
		}

		/// <summary>
		/// FormatOutput
		/// </summary>
		/// <param name="o">Value</param>
		public string FormatOutput(Object o)
		{
			try
			{
				return m_InputFormatter.FormatOutput(o);
			}
			catch (System.Exception)
			{
				// Any formatter exception falls back to the value's own ToString text.
				return o.ToString();
			}
		}


		internal Object FormatInput(String s)
		{
			// The flag is cleared on every call, so InputError reports only the most recent
			// conversion.
			m_Error = false;
			try
			{
				return m_InputFormatter.FormatInput(s);
			}
			catch (System.Exception)
			{
				m_Error = true;
				return s;
			}
		}


		private void SelectFormatter(InputData it)
		{

			try
			{
                // An InputData value with no table entry gives a null ft, and the resulting
                // exception lands in the catch below, as a failed assembly load or cast does.
                FormatterType ft = (FormatterType)m_Formatters[it];
				System.Reflection.Assembly iAss;
				if (ft.AssemblyName == null)
				{
					iAss = System.Reflection.Assembly.GetExecutingAssembly();
				}
				else
				{
					iAss = System.Reflection.Assembly.Load(ft.AssemblyName);
				}
				// Class names are matched ignoring case. m_InputData is updated only after the
				// instance has been created and cast.
				m_InputFormatter = (IInputEditFormatter)iAss.CreateInstance(ft.FullClassName, true);
				m_InputData = it;
			}

			catch (System.Exception)
			{
				// Any failure resets the item to All with a fresh BaseFormatter, so InputData can
				// read All right after another value was set.
				m_InputData = InputData.All;
				m_InputFormatter = new BaseFormatter();
			}

		}

		/// <summary>
		/// InputData
		/// </summary>
		[
			System.ComponentModel.Description("Specifies type for input data."),
			System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All),
			System.ComponentModel.TypeConverter(typeof(System.ComponentModel.EnumConverter))
		]
		public InputData InputData
		{
			get	{ return this.m_InputData;	}
			set
			{
				// Assigning the current value returns early, so no new formatter is made and the
				// present format and filter are kept.
				if (value == m_InputData) return;
				SelectFormatter(value);
				this.OnPropertiesChanged();
			}
		}
		/// <summary>
		/// ShouldSerializeInputData
		/// </summary>
		public bool ShouldSerializeInputData()		{	return this.m_InputData != InputData.All; }

		/// <summary>
		/// ResetInputData
		/// </summary>
		public void ResetInputData()					{	this.InputData = InputData.All;	}

		/// <summary>
		/// Gets or sets InputFormat
		/// </summary>
		[
			System.ComponentModel.Description("Default formatting or user defined formatting (must be numeric)"),
		]
		public string InputFormat
		{
			// The value is stored on the formatter, not the item, and serialization compares it
			// against that formatter's FormatExprDefault.
			get	{ return this.m_InputFormatter.FormatExpr; }
			set { this.m_InputFormatter.FormatExpr = value; }
		}
		/// <summary>
		/// ShouldSerializeInputFormat
		/// </summary>
		public bool ShouldSerializeInputFormat()	{ return this.m_InputFormatter.FormatExpr != m_InputFormatter.FormatExprDefault; }

		/// <summary>
		/// ResetInputFormat
		/// </summary>
		public void ResetInputFormat()				{ this.InputFormat = m_InputFormatter.FormatExprDefault; }


		/// <summary>
		/// Gets or sets InputFilter
		/// </summary>
		[
			System.ComponentModel.Description("Input characters allowed.")
		]
		public string InputFilter
		{
			get	{ return this.m_InputFormatter.FilterChars; }
			set { this.m_InputFormatter.FilterChars = value; }
		}

		/// <summary>
		/// ShouldSerializeInputFilter
		/// </summary>
		public bool ShouldSerializeInputFilter()	{ return this.m_InputFormatter.FilterChars != m_InputFormatter.FilterCharsDefault; }

		/// <summary>
		/// ResetInputFilter
		/// </summary>
		public void ResetInputFilter()				{ this.InputFilter = m_InputFormatter.FilterCharsDefault; }


		/// <summary>
		/// InputError
		/// </summary>
		[
		System.ComponentModel.Browsable(false)
		]
		public bool InputError
		{
			// True when the most recent FormatInput call caught an exception.
			// ShouldSerializeInputError returns false, so the designer never writes it.
			get { return this.m_Error; }
		}
		/// <summary>
		/// ShouldSerializeInputError
		/// </summary>
		public bool ShouldSerializeInputError()
		{
			return false;
		}

		/// <summary>
		/// RepositoryItemButtonInputEdit default constructor
		/// </summary>
		public RepositoryItemButtonInputEdit()
		{
		}



	}

}
