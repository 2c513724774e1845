/*
 * DevExpress repository item for the InputEdit editor that hands character filtering, display and
 * parsing to an IInputEditFormatter chosen by InputData. The static constructor registers the
 * editor and fills a shared table from InputData values to formatter class names. Setting
 * InputData looks up the name, creates the formatter by reflection and falls back to BaseFormatter
 * on any error. InputFormat and InputFilter read and write the active formatter's FormatExpr and
 * FilterChars. FormatOutput shows the raw value when the formatter throws; FormatInput then
 * returns the typed text and sets InputError.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Registrator;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Mask;


namespace Caltevan.XtraEditors
{
    /// <summary>
    /// The attribute names RegisterInputEdit as the method DevExpress calls to register this item.
    /// </summary>
    [UserRepositoryItem("RegisterInputEdit")]

    public class RepositoryItemInputEdit : RepositoryItemTextEdit 
    {

        private InputData m_InputData;
        /// <summary>
        /// Starts as BaseFormatter so that filtering and formatting work before InputData is first
        /// set.
        /// </summary>
        private IInputEditFormatter m_InputFormatter = new BaseFormatter();
        private bool m_Error;
        /// <summary>
        /// Static and shared by all instances; it maps each InputData value to the formatter class
        /// that SelectFormatter creates.
        /// </summary>
        private static Hashtable m_Formatters;

        #region Formatter classes

        // Internal class to help read assemblies
        private class FormatterType
        {
            /// <summary>
            /// Null means the class lives in this assembly; otherwise SelectFormatter loads the
            /// assembly by this name.
            /// </summary>
            public string AssemblyName;
            public string FullClassName;

            internal FormatterType(string className, string assName)
            {
                FullClassName = className;
                AssemblyName = assName;
            }
        };

        #endregion

        #region Constructor and registrations

        /// <summary>
        /// Runs once before first use, so the editor is registered and the table filled before any
        /// instance chooses a formatter.
        /// </summary>
        static RepositoryItemInputEdit()
        {
            m_Formatters = new Hashtable();

            RegisterInputEdit();
            InitializeFormattersList();
        }

        internal const string EditorName = "InputEdit";

        /// <summary>
        /// Registers input edit custom editor with the Editor Factory
        /// </summary>
        public static void RegisterInputEdit()
        {
            //Load editor icon
            Image img = (Bitmap)Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Caltevan.XtraEditors.InputEdit.bmp"));
            // Reuses the text edit view info and painter, so the editor draws like a plain text
            // box. The icon comes from an embedded resource.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(InputEdit), typeof(RepositoryItemInputEdit),
              typeof(TextEditViewInfo), new TextEditPainter(), true, img, typeof(DevExpress.Accessibility.TextEditAccessible)));
        }

        /// <summary>
        ///  Gets the name of the editor used to represent controls with this repository item on forms within the Visual Studio Integrated Environment.
        /// </summary>
        [Browsable(false)]
        public override string EditorTypeName { get { return EditorName; } }

        /// <summary>
        ///  Initializes hashtable of all available formatters.
        /// </summary>
        private static void InitializeFormattersList()
        {
            // Hashtable.Add throws on a duplicate key, so a second call returns here instead.
            if (m_Formatters.Count > 0) return;

            // The names are resolved by reflection, so renaming a formatter class means updating
            // its string here. All and UserDefined both get BaseFormatter.
            m_Formatters.Add(InputData.All, new FormatterType("Caltevan.XtraEditors.BaseFormatter", null));                    // All characters, no format
            m_Formatters.Add(InputData.Number, new FormatterType("Caltevan.XtraEditors.NumberFormatter", null));
            m_Formatters.Add(InputData.Int, new FormatterType("Caltevan.XtraEditors.IntFormatter", null));
            m_Formatters.Add(InputData.Real, new FormatterType("Caltevan.XtraEditors.RealFormatter", null));
            m_Formatters.Add(InputData.Money, new FormatterType("Caltevan.XtraEditors.MoneyFormatter", null));
            m_Formatters.Add(InputData.AlphaNumber, new FormatterType("Caltevan.XtraEditors.AlphaNumberFormatter", null));     // A-Z

            m_Formatters.Add(InputData.Date, new FormatterType("Caltevan.XtraEditors.DateFormatter", null));
            m_Formatters.Add(InputData.Time, new FormatterType("Caltevan.XtraEditors.TimeFormatter", null));
            m_Formatters.Add(InputData.DateTime, new FormatterType("Caltevan.XtraEditors.DateTimeFormatter", null));
            m_Formatters.Add(InputData.TimeRange, new FormatterType("Caltevan.XtraEditors.TimeRangeFormatter", null));
            m_Formatters.Add(InputData.DatePartial, new FormatterType("Caltevan.XtraEditors.DatePartialFormatter", null));
            m_Formatters.Add(InputData.Year, new FormatterType("Caltevan.XtraEditors.YearFormatter", null));

            m_Formatters.Add(InputData.Phone, new FormatterType("Caltevan.XtraEditors.PhoneFormatter", null));
            m_Formatters.Add(InputData.EMail, new FormatterType("Caltevan.XtraEditors.EMailFormatter", null));
            m_Formatters.Add(InputData.Latitude, new FormatterType("Caltevan.XtraEditors.LatitudeFormatter", null));
            m_Formatters.Add(InputData.Longitude, new FormatterType("Caltevan.XtraEditors.LongitudeFormatter", null));

            m_Formatters.Add(InputData.Mod10, new FormatterType("Caltevan.XtraEditors.Mod10Formatter", null));
            m_Formatters.Add(InputData.Mod11, new FormatterType("Caltevan.XtraEditors.Mod11Formatter", null));
            m_Formatters.Add(InputData.BankAccount, new FormatterType("Caltevan.XtraEditors.BankAccountFormatter", null));
            m_Formatters.Add(InputData.OrgNum, new FormatterType("Caltevan.XtraEditors.OrgNumFormatter", null));
            m_Formatters.Add(InputData.Fnr, new FormatterType("Caltevan.XtraEditors.FnrFormatter", null));
            m_Formatters.Add(InputData.KID, new FormatterType("Caltevan.XtraEditors.KIDFormatter", null));

            m_Formatters.Add(InputData.UserDefined, new FormatterType("Caltevan.XtraEditors.BaseFormatter", null));           // Undefined
        }

        #endregion

        /// <summary>
        /// Returns self as the properties of this object.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RepositoryItemInputEdit Properties { get { return this; } }
        
        /// <summary>
        ///  Copies param values to this object
        /// </summary>
        public override void Assign(RepositoryItem item) 
        {
            // The finally block ends the update even when the source is not an input edit and the
            // method returns early.
            BeginUpdate();
            try 
            {
                base.Assign(item);
                RepositoryItemInputEdit source = item as RepositoryItemInputEdit;
                if (null == source) return;

                // InputData is copied first because it replaces the formatter, and with it the
                // format and filter. Those two are then copied over the new defaults.
                InputData = source.InputData;
                InputFormat = source.InputFormat;
                InputFilter = source.InputFilter;
            }
            finally 
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Fetch formatted string representation if value exists,otherwise returns original string.
        /// </summary>
        public override string GetDisplayText(DevExpress.Utils.FormatInfo format, object editValue) 
        {
            // While the user is editing, the base text is shown so that typed text is not
            // reformatted under the cursor; otherwise the formatter's output is shown.
            if((null == OwnerEdit) || (!OwnerEdit.IsModified))
            {
                return FormatOutput(editValue);
            }
            return base.GetDisplayText(format, editValue);
        }
      
        /// <summary>
        /// Checks character vs. allowed input characters.
        /// </summary>
        internal bool IsCharValid(char c) { return m_InputFormatter.IsCharValid(c); }
        
        /// <summary>
        /// Try reformatting input into format defined by InputData which is mainly used here to format DateTime.
        /// </summary>
        public string FormatOutput(object o) 
        {
            try
            {
                return m_InputFormatter.FormatOutput(o);
            }
            catch 
            {
                // A formatter exception is not passed on; the raw value's text is shown instead.
                return o.ToString();
            }
        }

        /// <summary>
        /// Try reformatting input into format defined by InputData which is mainly used here to format DateTime.
        /// </summary>
        internal object FormatInput(string s) 
        {
            // Cleared on every call so that InputError reflects only the latest conversion.
            m_Error = false;
            try
            {
                return m_InputFormatter.FormatInput(s);
            }
            catch 
            {
                m_Error = true;
                // On failure, the typed text is kept as the value and InputError becomes true.
                return s;
            }
        }

        /// <summary>
        /// Selects a formatter and create instance of it.
        /// </summary>
        private void SelectFormatter(InputData it)
        {
            try
            {
                Assembly assembly;
                // An InputData with no entry gives null here. Reading AssemblyName then throws,
                // and the catch falls back to BaseFormatter.
                FormatterType type = (FormatterType)m_Formatters[it];

                // If assembly is internal
                if (null == type.AssemblyName)
                {
                    assembly = Assembly.GetExecutingAssembly();
                }
                else 
                {
                    assembly = Assembly.Load(type.AssemblyName);
                }

                // Create object
                m_InputFormatter = (IInputEditFormatter)assembly.CreateInstance(type.FullClassName, true);
                m_InputData = it;
            }
            catch
            {
                // Any failure leaves InputData as All, so the getter can differ from the value
                // just set.
                m_InputData = InputData.All;
                m_InputFormatter = new BaseFormatter();
            }
        }

        // Design time properties
        #region Design Time Input

        [RefreshProperties(RefreshProperties.All), Description("Specifies type for input data."), TypeConverter(typeof(EnumConverter))]
        public InputData InputData
        {
            get { return m_InputData; }
            set
            {
                // An unchanged value keeps the current formatter along with its customised format
                // and filter.
                if (value == m_InputData) return;
                SelectFormatter(value);
                OnPropertiesChanged();
            }
        }

        /// <summary>
        /// Returns true when input data differs from ALL.
        /// </summary>
        public bool ShouldSerializeInputData()
        {
            // The designer writes InputData only when it is not All.
            return(m_InputData != InputData.All);
        }

        /// <summary>
        /// Resets current input to ALL
        /// </summary>
        public void ResetInputData() { InputData = InputData.All; }

        #endregion

        #region Design Time Format

        /// <summary>
        /// Stored on the current formatter, so a later change of InputData resets it to the new
        /// formatter's default.
        /// </summary>
        [Description("Default formatting or user defined formatting (must be numeric)")]
        public string InputFormat
        {
            get { return m_InputFormatter.FormatExpr; }
            set { m_InputFormatter.FormatExpr = value; }
        }
        /// <summary>
        /// Serialized only when it differs from the formatter's default.
        /// </summary>
        public bool ShouldSerializeInputFormat()
        {
            return (m_InputFormatter.FormatExpr != m_InputFormatter.FormatExprDefault);
        }
        public void ResetInputFormat() { InputFormat = m_InputFormatter.FormatExprDefault; }

        [Description("Input characters allowed.")]
        public string InputFilter
        {
            get { return m_InputFormatter.FilterChars; }
            set { m_InputFormatter.FilterChars = value; }
        }
        /// <summary>
        /// Same rule as InputFormat: only a filter other than the default is serialized.
        /// </summary>
        public bool ShouldSerializeInputFilter()
        {
            return (m_InputFormatter.FilterChars != m_InputFormatter.FilterCharsDefault);
        }
        public void ResetInputFilter() { InputFilter = m_InputFormatter.FilterCharsDefault; }

        #endregion

        /// <summary>
        /// Returns true if an error occured.
        /// </summary>
        [Browsable(false)]
        public bool InputError { get { return m_Error; } }
        /// <summary>
        /// Runtime state from the last FormatInput call, so it is never serialized.
        /// </summary>
        public bool ShouldSerializeInputError()
        {
            return false;
        }
    }
}
