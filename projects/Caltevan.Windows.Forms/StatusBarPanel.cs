namespace Caltevan.Windows.Forms {
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  /// <summary>
  /// Status bar panel hosting a child control.
  /// </summary>
  [ToolboxItem(false)]
  public class StatusBarHostPanel : StatusBarPanel {
    private bool m_drawEventRegistered = false;
    private StatusBar m_drawEventParent = null;
    private System.Windows.Forms.Control m_control;
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// StatusBarHostPanel constructor.
    /// </summary>
    public StatusBarHostPanel() : base() {
      // Must run before any subclass constructor sets ControlObject, because it makes the panel
      // owner-drawn. Parent_DrawItem depends on that to position the hosted control.
      InitializeComponent();
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if(disposing) {
        if(m_drawEventParent != null) {
          m_drawEventParent.DrawItem -= new StatusBarDrawItemEventHandler(Parent_DrawItem);
          m_drawEventParent = null;
          m_drawEventRegistered = false;
        }
        if(m_control != null) {
          m_control.Dispose();
          m_control = null;
        }
      }
      if(disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      base.Style =System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
    }

    /// <summary>
    /// Placeholder control.
    /// </summary>
    protected Control ControlObject {
      // The getter also tries to attach to the parent. A panel added to a status bar after
      // construction gets its control attached the first time the control is read.
      get {
        ConnectToParent();

        return m_control;
      }

      set {
        // Replacing the hosted control disposes the previous one, so callers must not keep using
        // the old control.
        if(m_control != null)
          m_control.Dispose();

        m_control = value;

        ConnectToParent();
      }
    }

    /// <summary>
    /// Refresh the panel and its content control.
    /// </summary>
    public void Refresh() {
        if(Parent != null)
          Parent.Refresh();
    }

    /// <summary>
    /// Panel style.
    /// </summary>
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public StatusBarPanelStyle Style {
      // Read-only and hidden so that the owner-draw style set in InitializeComponent cannot be
      // changed from the designer.
      get {
        return base.Style;
      }
    }

    /// <summary>
    /// Empty string.
    /// </summary>
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Text {
      // Hides the panel text, because the hosted control shows the content and owner drawing here
      // never paints text.
      get {
        return String.Empty;
      }
    }

    /// <summary>
    /// Panel aligment.
    /// </summary>
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public HorizontalAlignment Alignment {
      get {
        return base.Alignment;
      }
    }

    /// <summary>
    /// Panel icon.
    /// </summary>
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Icon Icon {
      get {
        return base.Icon;
      }
    }

    /// <summary>
    /// Does nothing until both a parent and a control exist, so it is called again from every
    /// ControlObject access. The DrawItem handler is subscribed only once per panel. Invalidating
    /// forces a DrawItem pass, which gives the control its bounds.
    /// </summary>
    private void ConnectToParent() {
      if(Parent == null)
        return;

      if(m_control == null)
        return;

      if(m_control.Parent != Parent) {
        m_control.Parent = (Control)Parent;
        Parent.Invalidate(true);
      }

      if(!m_drawEventRegistered) {
        Parent.DrawItem += new StatusBarDrawItemEventHandler(Parent_DrawItem);
        m_drawEventParent = Parent;
        m_drawEventRegistered = true;
        Parent.Invalidate(true);
      }
    }

    /// <summary>
    /// Every hosted panel on the bar receives every DrawItem event, so each panel ignores events
    /// meant for other panels.
    /// </summary>
    private void Parent_DrawItem(object sender, StatusBarDrawItemEventArgs sbdevent) {
      if(sbdevent.Panel != this)
        return;

      if(m_control == null)
        return;

      // The control follows the panel's rectangle on each repaint. It has no size or position of
      // its own until the first draw.
      m_control.Bounds = sbdevent.Bounds;
    }

  }

  /// <summary>
  /// Label messages.
  /// </summary>
  [ToolboxItem(false)]
  public class StatusBarLabelPanel : StatusBarHostPanel {
    /// <summary>
    /// StatusBarLabelPanel constructor.
    /// </summary>
    public StatusBarLabelPanel() : base() {
      this.ControlObject = new System.Windows.Forms.Label();
      // Reads back through PanelControl, which casts ControlObject to Label. This relies on the
      // Label set on the line above.
      this.PanelControl.TextAlign = ContentAlignment.MiddleLeft;
    }

    /// <summary>
    /// Placeholder control.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Browsable(true)]
    [Category("Appearance")]
    public System.Windows.Forms.Label PanelControl {
      get {
        return (System.Windows.Forms.Label)base.ControlObject;
      }
    }
  }

  /// <summary>
  /// Progress messages.
  /// </summary>
  [ToolboxItem(false)]
  public class StatusBarProgressPanel : StatusBarHostPanel {
    /// <summary>
    /// StatusBarProgressPanel constructor.
    /// </summary>
    public StatusBarProgressPanel() : base() {
      this.ControlObject = new System.Windows.Forms.ProgressBar();
    }

    /// <summary>
    /// Placeholder control.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Browsable(true)]
    [Category("Appearance")]
    public System.Windows.Forms.ProgressBar PanelControl {
      get {
        return (System.Windows.Forms.ProgressBar)base.ControlObject;
      }
    }
  }

  /// <summary>
  /// Custom button messages.
  /// </summary>
  [ToolboxItem(false)]
  public class StatusBarButtonPanel : StatusBarHostPanel {
    /// <summary>
    /// StatusBarButtonPanel constructor.
    /// </summary>
    public StatusBarButtonPanel() : base() {
      this.ControlObject = new System.Windows.Forms.Button();
      // Keeps the button out of the form's tab order.
      this.PanelControl.TabStop = false;
    }

    /// <summary>
    /// Placeholder control.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Browsable(true)]
    [Category("Appearance")]
    public System.Windows.Forms.Button PanelControl {
      get {
        return (System.Windows.Forms.Button)base.ControlObject;
      }
    }
  }

  /// <summary>
  /// Picture messages.
  /// </summary>
  [ToolboxItem(false)]
  public class StatusBarPicturePanel : StatusBarHostPanel {
    /// <summary>
    /// StatusBarPicturePanel constructor.
    /// </summary>
    public StatusBarPicturePanel() : base() {
      this.ControlObject = new System.Windows.Forms.PictureBox();
    }

    /// <summary>
    /// Placeholder control.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Browsable(true)]
    [Category("Appearance")]
    public System.Windows.Forms.PictureBox PanelControl {
      get {
        return (System.Windows.Forms.PictureBox)base.ControlObject;
      }
    }
  }

  /// <summary>
  /// Message options.
  /// </summary>
  public enum PanelMessageType : int {
    /// <summary>
    /// None.
    /// </summary>
    None = 0,
    /// <summary>
    /// Information.
    /// </summary>
    Info = 1,
    /// <summary>
    /// Warning.
    /// </summary>
    Warning = 2,
    /// <summary>
    /// User error.
    /// </summary>
    Error = 3,
    /// <summary>
    /// System failure.
    /// </summary>
    SystemError = 4,
  }

  /// <summary>
  /// Status messages.
  /// </summary>
  [ToolboxItem(false)]
  public class StatusBarMessagePanel : StatusBarHostPanel {
    private PanelMessageType m_MessageType = PanelMessageType.None;

    /// <summary>
    /// StatusBarMessagePanel constructor.
    /// </summary>
    public StatusBarMessagePanel() : base() {
      // Both MessageText and MessageType cast ControlObject to Label, so this control must remain
      // a Label.
      this.ControlObject = new Label();
      ((Label)(this.ControlObject)).TextAlign = ContentAlignment.MiddleLeft;
    }
    /// <summary>
    /// Panel message control.
    /// </summary>
    /// <param name="AMessageType">Message type.</param>
    /// <param name="AMessageText">Message text.</param>
    public void ShowMessage(
      PanelMessageType AMessageType,
      string AMessageText) {
      // Text is set before type, and the type setter always reapplies colours, even when the type
      // is unchanged.
      MessageText = AMessageText;
      MessageType = AMessageType;
    }

    /// <summary>
    /// Clear status panel.
    /// </summary>
    public void Clear() {
      ShowMessage(PanelMessageType.None, string.Empty);
    }

    /// <summary>
    /// Message text.
    /// </summary>
    [Browsable(true), Category("Appearance"), Bindable(true), DefaultValue("")]
    public string MessageText {
      get {
        return ((Label)(this.ControlObject)).Text;
      }

      set {
        ((Label)(this.ControlObject)).Text = value;
      }
    }

    /// <summary>
    /// Message type.
    /// </summary>
    [Browsable(true), Category("Appearance"), Bindable(true), DefaultValue(PanelMessageType.None)]
    public PanelMessageType MessageType {
      get {
        return m_MessageType;
      }

      // These colours are set here and are separate from the Statusbar colour arrays. For Error,
      // this panel uses red while Statusbar uses maroon.
      set {
        Label lbl = ((Label)(this.ControlObject));
        // Error and SystemError use the same colours. A value outside the enum leaves the colours
        // unchanged but is still stored as the current type.
        switch (value) {
          case PanelMessageType.None:
            lbl.BackColor = SystemColors.Control;
            lbl.ForeColor = SystemColors.ControlText;
            break;
          case PanelMessageType.Info:
            lbl.BackColor = Color.DarkGreen;
            lbl.ForeColor = Color.White;
            break;
          case PanelMessageType.Warning:
            lbl.BackColor = Color.Yellow;
            lbl.ForeColor = Color.Black;
            break;
          case PanelMessageType.Error:
            lbl.BackColor = Color.Red;
            lbl.ForeColor = Color.White;
            break;
          case PanelMessageType.SystemError:
            lbl.BackColor = Color.Red;
            lbl.ForeColor = Color.White;
            break;
        }
        m_MessageType = value;
      }
    }
  }

  /// <summary>
  /// Status message types.
  /// </summary>
  public enum MessageType : int {
    /// <summary>
    /// No message.
    /// </summary>
    None = 0,
    /// <summary>
    /// Information.
    /// </summary>
    Info = 1,
    /// <summary>
    /// Warning.
    /// </summary>
    Warning = 2,
    /// <summary>
    /// User error.
    /// </summary>
    Error = 3,
    /// <summary>
    /// System error.
    /// </summary>
    SystemError = 4,
  }

  /// <summary>
  /// Status panel kinds.
  /// </summary>
  [Flags]
  public enum StatusPanelStyle : int {
    /// <summary>
    /// None. Do not display any panels.
    /// </summary>
    None = 0,
    /// <summary>
    /// Display message panel.
    /// </summary>
    Message = 1,
    /// <summary>
    /// Display update info panel.
    /// </summary>
    UpdateInfo = 2,
    /// <summary>
    /// Display panel for record position.
    /// </summary>
    RecordPosition = 4,
    /// <summary>
    /// Display panel for record count.
    /// </summary>
    RecordCount = 8,
    /// <summary>
    /// Display message and update info panel.
    /// </summary>
    MessageUpdateInfo = Message | UpdateInfo,
    /// <summary>
    /// Display record position and count panels.
    /// </summary>
    RecordInfo = RecordPosition | RecordCount,
    /// <summary>
    /// Display message and record panels.
    /// </summary>
    MessageRecordInfo = Message | RecordInfo,
    /// <summary>
    /// Display update info and records panels.
    /// </summary>
    UpdateRecordInfo = UpdateInfo | RecordInfo,
    /// <summary>
    /// Display all panels.
    /// </summary>
    All = Message | UpdateInfo | RecordInfo,
  }
}
