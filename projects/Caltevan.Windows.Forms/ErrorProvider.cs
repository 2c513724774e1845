/*
 * Extender component that colors controls to signal errors or warnings, adding AutoBind, Error and
 * Warn properties to every Control. Per-control state lives in a Hashtable keyed by control, and
 * DisplayStatus turns that state into colors. After EndInit at run time it attaches
 * DisplayDataColumnErrors to the ItemChanged event of the currency managers for DataSource, found
 * through the ContainerControl and all its descendants. On each item change the current DataRow's
 * column errors set the Error flags of the bound controls, which are then recolored.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Caltevan.Windows.Forms
{
    /// <summary>
    /// Each ProvideProperty name maps by convention to the GetX/SetX pair below; CanExtend admits
    /// any Control.
    /// </summary>
    [ProvideProperty("AutoBind",typeof(Control))]
    [ProvideProperty("Error",typeof(Control))]
    [ProvideProperty("Warn",typeof(Control))]
    public class ErrorProvider : Component, IExtenderProvider,ISupportInitialize
    {
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// State kept for one control; BackColor and ForeColor are the colors DisplayStatus applies
        /// when neither flag is set.
        /// </summary>
        private class Properties
        {
            public Color BackColor = Color.Red;
            public Color ForeColor = Color.White;
            public bool AutoBind;
            public bool Error;
            public bool Warn;

            public Properties(Control c)
            {
                this.AutoBind = true;
                this.Error = false;
                this.Warn = false;
                this.SaveOriginalColors(c);
            }

            public void SaveOriginalColors(Control c)
            {
            }
        }

        /// <summary>
        /// Keyed by Control; entries are added lazily by GetProperties and never removed here.
        /// </summary>
        private Hashtable m_properties; 
        private System.Windows.Forms.ContainerControl m_parentControl;
        private object m_dataSource;
        private Color m_ErrorBackColor = Color.Red;
        private Color m_ErrorForeColor = Color.White;
        private Color m_WarnBackColor = Color.Yellow;
        private Color m_WarnForeColor = Color.Black;
        /// <summary>
        /// False between BeginInit and EndInit so DataSource assignments in designer initialization
        /// code only store the value; handlers are attached once at EndInit.
        /// </summary>
        private bool m_Loaded;

        public ErrorProvider()
        {
            this.m_properties = new Hashtable();
            InitializeComponent();
        }

        public ErrorProvider(IContainer container) : this()
        {
            container.Add(this);
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
    
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary>
        /// Any accessor call, even GetError, registers the control, which makes it eligible for
        /// automatic coloring.
        /// </summary>
        private Properties GetProperties(Control c)
        {
            Properties props = (Properties)m_properties[c];
            if(props == null)
            {
                props = new Properties(c);
                m_properties[c] = props;
            }

            return props;
        }

        /// <summary>
        /// Lookup without registering, used where untracked controls must be ignored.
        /// </summary>
        private Properties GetPropertiesOrNull(Control c)
        {
            return (Properties)m_properties[c];
        }

        #region Design Time Support

        public override ISite Site
        {
            get {return base.Site; }
            set
            {
                base.Site = value;
                if (value == null)
                    return;
                IDesignerHost host = value.GetService(typeof(IDesignerHost)) as IDesignerHost;
                if (host != null)
                {
                    // In the designer the root component, usually the form being designed, becomes
                    // ContainerControl automatically when it is a ContainerControl.
                    IComponent baseComponent = host.RootComponent as ContainerControl;
                    if (baseComponent != null)
                        ContainerControl = (ContainerControl)baseComponent;
                }
            }
        }

        #endregion
   
        #region Implementation of IExtenderProvider

        public bool CanExtend(object o)
        { return (o is Control);}

        #endregion

        #region ISupportInitialize implementation
        public void BeginInit()
        {
            m_Loaded = false;
        }

        public void EndInit()
        {
            // Does nothing when ContainerControl or DataSource is still null; a ContainerControl
            // assigned after EndInit attaches nothing until DataSource is set again.
            if (!DesignMode)
                AddItemChangedEventHandler(m_dataSource,true);

            m_Loaded = true;
        }
        #endregion

        #region Control Bindings

        private void AddItemChangedEventHandler(object dataSource,bool setHandler)
        {
            if (m_parentControl == null ||
                dataSource == null)
                return;

            // The container itself is handled first, then the recursive overload walks every
            // descendant.
            SetItemChangedEventHandler(m_parentControl,dataSource,setHandler);
            AddItemChangedEventHandler(m_parentControl,dataSource,setHandler);
        }

        private void AddItemChangedEventHandler(Control parent,object dataSource,bool setHandler)
        {
            if (m_parentControl == null ||
                dataSource == null)
                return;

            foreach (Control  c in parent.Controls)
            {
                try
                {
                    SetItemChangedEventHandler(c,dataSource,setHandler);
                }
                catch { }
                finally 
                {
                    // Recursing in finally visits a child's descendants even when wiring the child
                    // itself threw; such exceptions are discarded.
                    AddItemChangedEventHandler(c,dataSource,setHandler);
                }
            }
        }

        private void SetItemChangedEventHandler(Control c,object dataSource,bool setHandler)
        {
            CurrencyManager cm;

            if (dataSource is DataTable)
            {
                DataTable dt = (DataTable)dataSource;
                // Controls with no BindingContext of their own use their parent's, so they get the
                // same CurrencyManager and the handler is added once per such control; the removal
                // path runs over the same controls and removes the same number.
                cm = (CurrencyManager)c.BindingContext[dt];

                if (setHandler == false)
                    cm.ItemChanged -= new ItemChangedEventHandler(DisplayDataColumnErrors);
                else
                    cm.ItemChanged += new ItemChangedEventHandler(DisplayDataColumnErrors);
                return;
            }
            else if (dataSource is DataView)
            {
                DataView dv = (DataView)dataSource;
                cm = (CurrencyManager)c.BindingContext[dv];

                if (setHandler == false)
                    cm.ItemChanged -= new ItemChangedEventHandler(DisplayDataColumnErrors);
                else
                    cm.ItemChanged += new ItemChangedEventHandler(DisplayDataColumnErrors);
                return;
            }
            else if (dataSource is DataSet)
            {
                DataSet ds = (DataSet)dataSource;
                foreach (DataTable t in ds.Tables)
                {
                    // For a DataSet the manager is looked up by table name, matching bindings
                    // whose data member is that table; data sources of other types are ignored.
                    cm = (CurrencyManager)c.BindingContext[ds,t.TableName];

                    if (setHandler == false)
                        cm.ItemChanged -= new ItemChangedEventHandler(DisplayDataColumnErrors);
                    else
                        cm.ItemChanged += new ItemChangedEventHandler(DisplayDataColumnErrors);
                }
                return;
            }
        }
        #endregion

        #region Control Data Binding Properties

        [
        Description("Container control that should be inspected for bindings")
        ]
        public ContainerControl ContainerControl 
        {
            get { return m_parentControl; }
            set 
            {
                // Moves the BindingContextChanged subscription from the old container to the new
                // one so only one container is followed.
                if (this.m_parentControl != value)
                {
                    if (this.m_parentControl != null)
                        this.m_parentControl.BindingContextChanged -= new EventHandler(ParentBindingContextChanged);

                    this.m_parentControl = value;

                    if (this.m_parentControl != null)
                        this.m_parentControl.BindingContextChanged += new EventHandler(ParentBindingContextChanged);
                }
            }
        }

        [
        Description("Datasource to bind errors against"),
        TypeConverter("System.Windows.Forms.Design.DataSourceConverter,System.Design")
        ]
        public object DataSource
        {
            get { return m_dataSource; }
            set 
            {
                // The old source is detached before the swap and the new one attached after it,
                // which keeps handlers from piling up when DataSource changes at run time.
                if (m_Loaded && !DesignMode)
                    AddItemChangedEventHandler(m_dataSource,false);

                m_dataSource = value;

                if (m_Loaded && !DesignMode)
                    AddItemChangedEventHandler(m_dataSource,true);
            }
        }

        private bool ShouldSerializeDataSource()
        {
            // Always true, so the designer always writes the DataSource assignment.
            return true;
        }

        #endregion

        #region Misc Properties

        [
        Description("Backcolor to use when showing errors"),
        TypeConverter(typeof(ColorConverter))
        ]
        public System.Drawing.Color ErrorBackColor
        {
            get {return this.m_ErrorBackColor; }
            set {this.m_ErrorBackColor = value; }
        }

        private bool ShouldSerializeErrorBackColor()
        {
            // Each ShouldSerialize method compares with the field's initial color, so only changed
            // colors are written into designer code.
            return this.m_ErrorBackColor != System.Drawing.Color.Red;
        }

        [
        Description("Forecolor to use when showing errors"),
        TypeConverter(typeof(ColorConverter))
        ]
        public System.Drawing.Color ErrorForeColor
        {
            get {return this.m_ErrorForeColor; }
            set {this.m_ErrorForeColor= value; }
        }

        private bool ShouldSerializeErrorForeColor()
        {
            return this.m_ErrorForeColor != System.Drawing.Color.White;
        }

        [
        Description("Backcolor to use when showing warnings"),
        TypeConverter(typeof(ColorConverter))
        ]
        public System.Drawing.Color WarnBackColor
        {
            get {return this.m_WarnBackColor; }
            set {this.m_WarnBackColor = value; }
        }

        private bool ShouldSerializeWarnBackColor()
        {
            return this.m_WarnBackColor != System.Drawing.Color.Yellow;
        }

        [
        Description("Forecolor to use when showing warnings"),
        TypeConverter(typeof(ColorConverter))
        ]
        public System.Drawing.Color WarnForeColor
        {
            get {return this.m_WarnForeColor; }
            set {this.m_WarnForeColor = value; }
        }

        private bool ShouldSerializeWarnForeColor()
        {
            return this.m_WarnForeColor != System.Drawing.Color.Black;
        }
        #endregion

        #region Property Accessor Methods
        public bool GetError(Control c)
        {return GetProperties(c).Error;}

        public void SetError(Control c,bool value)
        {
            // Stores the flag and recolors at once; Error outranks Warn when both are set.
            GetProperties(c).Error = value;
            DisplayStatus(c);
        }

        private bool ShouldSerializeError(Control c)
        { return false; }

        private void ResetError(Control c)
        {SetError(c,false); }

        public bool GetWarn(Control c)
        {return GetProperties(c).Warn;}

        public void SetWarn(Control c,bool value)
        {
            GetProperties(c).Warn = value;
            DisplayStatus(c);
        }

        private bool ShouldSerializeWarn(Control c)
        { return false; }

        private void ResetWarn(Control c)
        {SetWarn(c,false);}

        /// <summary>
        /// AutoBind is always serialized, so designer code calls SetAutoBind for each extended
        /// control, which also registers it; controls with AutoBind false are skipped by
        /// DisplayDataColumnErrors.
        /// </summary>
        [DefaultValue(true)]
        public bool GetAutoBind(Control c)
        {return GetProperties(c).AutoBind;}

        public void SetAutoBind(Control c,bool value)
        {GetProperties(c).AutoBind = value;}

        private bool ShouldSerializeAutoBind(Control c)
        { return true; }

        private void ResetAutoBind(Control c)
        {SetAutoBind(c,true);}
        #endregion

        public void Refresh()
        {
            // Entries are only added by GetProperties, so every key found here has a non-null
            // value.
            foreach (Control c in this.m_properties.Keys)
            {
                Properties prp = GetPropertiesOrNull(c);
                if (prp != null)
                    prp.SaveOriginalColors(c);
            }
        }

        private void DisplayStatus(Control c)
        {
            Color back,fore;

            Properties prp = (Properties)this.m_properties[c];
            // Controls never registered keep their current colors.
            if (prp ==null)
                return;

            int status = 0;
            // Error takes priority: Error and Warn both true give status 1 and the error colors;
            // neither set gives status 0 and the colors stored in Properties.
            if (prp.Error == true)
                status = 1;
            else if (prp.Warn == true)
                status =2;

            switch (status)
            {
                case 1: 
                    back = m_ErrorBackColor;
                    fore = m_ErrorForeColor;
                    break;
                case 2: 
                    back = m_WarnBackColor;
                    fore = m_WarnForeColor;
                    break;
                default:
                    back = prp.BackColor;
                    fore = prp.ForeColor;
                    break;
            }

            // DevExpress BaseEdit editors are colored through Properties.Appearance instead of
            // Control.BackColor and ForeColor.
            if (c is BaseEdit)
            {
                ((BaseEdit)c).Properties.Appearance.BackColor = back;
                ((BaseEdit)c).Properties.Appearance.ForeColor = fore;
            }
            else
            {
                c.BackColor = back;
                c.ForeColor = fore;
            }
        }

        internal void DisplayDataColumnErrors(object sender, ItemChangedEventArgs e)
        {
            CurrencyManager cm = (CurrencyManager)sender;
            // Skips managers with no valid current item, e.g. Position -1 on an empty list, and
            // current items whose type is not exactly DataRowView.
            if (cm.Position < 0 || cm.Position >= cm.Count || cm.Current.GetType()!= typeof(DataRowView))
                return;
            DataRowView drv = (DataRowView)cm.Current;

            foreach (Binding b in cm.Bindings)
            {
                // Uses the non-creating lookup so bound controls that were never registered are
                // not colored.
                Properties prp = GetPropertiesOrNull(b.Control);
                if (prp == null || prp.AutoBind == false)
                    continue;

                // A non-empty error text on the bound column marks the control, e.g.
                // Row.SetColumnError("Name", "Required") on the current row turns the control
                // bound to Name to the error colors.
                if (drv.Row.GetColumnError(b.BindingMemberInfo.BindingField).Length >0 )
                {
                    prp.Error = true;
                    prp.Warn = false;
                }
                else if (drv.Row.GetColumnError(b.BindingMemberInfo.BindingField).Length>0 )
                {
                    prp.Error = false;
                    prp.Warn = true;
                }
                else
                {
                    // With no error text on the field both flags are cleared and the control goes
                    // back to its stored colors.
                    prp.Error = false;
                    prp.Warn = false;
                }

                DisplayStatus(b.Control);
            }
        }

        private void ParentBindingContextChanged(object sender, EventArgs e)
        {
            // Registers every control bound to the data source in the container's new
            // BindingContext, so DisplayDataColumnErrors will color them.
            if (m_dataSource is DataTable)
            {
                DataTable dt = (DataTable)m_dataSource;
                CurrencyManager cm = (CurrencyManager)m_parentControl.BindingContext[dt];
                foreach (Binding b in cm.Bindings)
                {
                    GetProperties(b.Control).SaveOriginalColors(b.Control);
                }
                return;
            }
            else if (m_dataSource is DataView)
            {
                DataView dv = (DataView)m_dataSource;
                CurrencyManager cm = (CurrencyManager)m_parentControl.BindingContext[dv];
                foreach (Binding b in cm.Bindings)
                {
                    GetProperties(b.Control).SaveOriginalColors(b.Control);
                }
                return;
            }
            else if (m_dataSource is DataSet)
            {
                DataSet ds = (DataSet)m_dataSource;
                foreach (DataTable t in ds.Tables)
                {
                    // For a DataSet each table's manager is visited, keyed by table name as in
                    // SetItemChangedEventHandler.
                    CurrencyManager cm = (CurrencyManager)m_parentControl.BindingContext[ds,t.TableName];
                    foreach (Binding b in cm.Bindings)
                    {
                        GetProperties(b.Control).SaveOriginalColors(b.Control);
                    }
                }
            }
        }
    }
}
