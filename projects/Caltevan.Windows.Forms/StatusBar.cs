/*
 * Extends the WinForms status bar with up to four owner-drawn panels chosen by StatusPanelStyle
 * flags: message, update info, record position and record count. SetupPanels creates, adds or
 * removes each panel to match the flags. It runs when PanelStyle changes or, for the default All,
 * when the control is created. Property setters write text straight into whichever panels exist
 * and skip absent ones. OnDrawItem paints each panel in its own colours, which MessageType picks
 * from two shared tables indexed by the enum value.
 */
namespace Caltevan.Windows.Forms {
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  /// <summary>
  /// Status bar control with predefined panels.
  /// </summary>
  [ToolboxBitmap(typeof(Caltevan.Windows.Forms.Statusbar), "Statusbar.bmp")]
  public class Statusbar : StatusBar {
    private System.ComponentModel.Container components;
    /// <summary>
    /// The background and foreground tables are parallel and indexed by the MessageType value, so
    /// each needs one entry per member (0 to 4); Warning (2) gives Yellow on ControlText. Because
    /// they are public static arrays, changing an element affects every Statusbar the next time its
    /// MessageType changes.
    /// </summary>
    public static Color[] MessageBackGroundColor = { SystemColors.Control, Color.DarkGreen, Color.Yellow, Color.Maroon, Color.Red };
    public static Color[] MessageForeGroundColor = { SystemColors.ControlText, Color.White, SystemColors.ControlText, Color.White, Color.White };
    private StatusbarPanel m_panelMessage;
    private StatusbarPanel m_panelUpdateInfo;
    private StatusbarPanel m_panelRecordPosition;
    private StatusbarPanel m_panelRecordCount;
    private StatusPanelStyle m_StatusPanelStyle = StatusPanelStyle.All;
    private MessageType m_MessageType;
    private string m_UpdateUserNameText = string.Empty;
    private string m_UpdateDateTimeText = string.Empty;
    private string m_UpdateDateText = string.Empty;

    /// <summary>
    /// Statusbar constructor.
    /// </summary>
    public Statusbar() {
    }

    protected override void OnCreateControl() {
      base.OnCreateControl();
      // Assigning All to PanelStyle returns early because it equals the field's default, so this
      // call is what builds the default panels; any other style was already built by the setter
      // when it was assigned.
      if (PanelStyle == StatusPanelStyle.All)
        SetupPanels();
    }

    protected override void OnDrawItem(
      StatusBarDrawItemEventArgs sbdievent) {
      base.OnDrawItem(sbdievent);

      // Every owner-drawn panel on this bar must be a StatusbarPanel, because its colours are read
      // through this cast; a panel of another type throws InvalidCastException here.
      SolidBrush bckBrush = new SolidBrush(((StatusbarPanel)sbdievent.Panel).BackColor);
      sbdievent.Graphics.FillRectangle(bckBrush, sbdievent.Bounds);
      bckBrush.Dispose();

      StringFormat stringFormat = new StringFormat();
      // Maps the panel's horizontal alignment onto the string format; the text is also centred
      // vertically below.
      switch(sbdievent.Panel.Alignment) {
        case HorizontalAlignment.Center:
          stringFormat.Alignment = StringAlignment.Center;
          break;
        case HorizontalAlignment.Left:
          stringFormat.Alignment = StringAlignment.Near;
          break;
        case HorizontalAlignment.Right:
          stringFormat.Alignment = StringAlignment.Far;
          break;
      }
      SolidBrush foreBrush = new SolidBrush(((StatusbarPanel)sbdievent.Panel).ForeColor);
      stringFormat.LineAlignment = StringAlignment.Center;
      sbdievent.Graphics.DrawString(
        sbdievent.Panel.Text,
        Font,
        foreBrush,
        (RectangleF)sbdievent.Bounds,
        stringFormat);
      foreBrush.Dispose();
      stringFormat.Dispose();
    }

    protected override void Dispose(bool disposing) {
      if(disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Controls visible panels on the status bar control.
    /// </summary>
    [Description("Controls visible panels."), DefaultValue(StatusPanelStyle.All)]
    public StatusPanelStyle PanelStyle {
      get {
        return m_StatusPanelStyle;
      }
      set {
        if(value == m_StatusPanelStyle)
          return;
        m_StatusPanelStyle = value;
        SetupPanels();
      }
    }

    public void ClearMessage() {
      ShowMessage(string.Empty, MessageType.None);
    }

    /// <summary>
    /// The text and colours change only if a message panel exists, while the type is stored either
    /// way. Invalidate repaints the bar so OnDrawItem picks up the new colours. A SystemError also
    /// opens a modal error box captioned with the product name, which blocks until it is closed.
    /// </summary>
    public void ShowMessage(
      string AText,
      MessageType AType) {
      MessageText = AText;
      MessageType = AType;
      Invalidate();
      if(AType == MessageType.SystemError)
        MessageBox.Show(
          AText,
          Application.ProductName,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
    }

    /// <summary>
    /// Update date time display string.
    /// </summary>
    [Browsable(false), Bindable(true), DefaultValue("")]
    public string UpdateDateTimeText {
      get {
        return m_UpdateDateTimeText;
      }
      set {
        // Each update-info setter stores its part and then writes the recombined UpdateInfoText
        // into the panel, if there is one.
        m_UpdateDateTimeText = value;
        if(m_panelUpdateInfo != null)
          m_panelUpdateInfo.Text = UpdateInfoText;
      }
    }

    /// <summary>
    /// Update date.
    /// </summary>
    [Browsable(false), Bindable(true), DefaultValue("")]
    public string UpdateDateText {
      get {
        return m_UpdateDateText;
      }
      set {
        m_UpdateDateText = value;
        if(m_panelUpdateInfo != null)
          m_panelUpdateInfo.Text = UpdateInfoText;
      }
    }

    /// <summary>
    /// Status message.
    /// </summary>
    [Browsable(false), DefaultValue("")]
    public string MessageText {
      // Reads and writes go straight to the message panel; without one, the getter returns empty
      // and the setter discards the value.
      get {
        return m_panelMessage == null ?
          string.Empty :
          m_panelMessage.Text;
      }

      set {
        if(m_panelMessage != null)
          m_panelMessage.Text = value;
      }
    }

    /// <summary>
    /// Message type.
    /// </summary>
    [Browsable(false), DefaultValue(MessageType.None)]
    public MessageType MessageType {

      get {
        return m_MessageType;
      }

      set {
        // Setting the same type again returns early, so colours are reapplied only on a change. A
        // value outside 0 to 4 would index past the colour tables and throw.
        if(m_MessageType == value)
          return;
        m_MessageType = value;
        if(m_panelMessage != null) {
          m_panelMessage.BackColor = MessageBackGroundColor[(int)m_MessageType];
          m_panelMessage.ForeColor = MessageForeGroundColor[(int)m_MessageType];
        }
      }
    }

    /// <summary>
    /// Record count.
    /// </summary>
    [Browsable(false), DefaultValue("")]
    public string RecordCountText {
      get {
        return (m_panelRecordCount == null) ?
          string.Empty :
          m_panelRecordCount.Text;
      }

      set {
        // A count of "0" is shown as an empty panel, so the getter then returns an empty string
        // rather than "0".
        if(m_panelRecordCount != null)
          if(value == "0")
            m_panelRecordCount.Text = string.Empty;
          else
            m_panelRecordCount.Text = value;
      }
    }

    /// <summary>
    /// Record position. Starts from zero. Returns 
    /// empty string if position is unknown.
    /// </summary>
    [Browsable(false), DefaultValue("")]
    public string RecordPositionText {
      // The panel shows one-based positions while callers use zero-based ones, so a panel showing
      // "5" returns "4". The panel text is parsed with Convert.ToInt32, so it must be a number or
      // empty.
      get {
        return (m_panelRecordPosition == null ||
          m_panelRecordPosition.Text == string.Empty) ?
          string.Empty :
          Convert.ToString(Convert.ToInt32(m_panelRecordPosition.Text) - 1);
      }

      set {
        if(m_panelRecordPosition != null)
          if(value == string.Empty)
            m_panelRecordPosition.Text = string.Empty;
          else {
            // Converts to the one-based display: "4" shows "5", and "-1" gives 0, which blanks the
            // panel to mark an unknown position. Non-numeric text throws FormatException.
            int pos = Convert.ToInt32(value) + 1;
            if(pos <= 0)
              m_panelRecordPosition.Text = string.Empty;
            else
              m_panelRecordPosition.Text = Convert.ToString(pos);
          }
      }
    }

    /// <summary>
    /// Update time info when and where last update was made.
    /// </summary>
    [Browsable(false), Bindable(true), DefaultValue("")]
    public string UpdateTimeText {
      get {
        return m_UpdateTimeText;
      }
      set {
        m_UpdateTimeText = value;
        if(m_panelUpdateInfo != null)
          m_panelUpdateInfo.Text = UpdateInfoText;
      }
    }

    /// <summary>
    /// Backing field for UpdateTimeText, also read by UpdateInfoText.
    /// </summary>
    private string m_UpdateTimeText = string.Empty;

    /// <summary>
    /// Update info when and where last update was made.
    /// </summary>
    [Browsable(false), DefaultValue("")]
    public string UpdateInfoText {
      get {
        string RtnVal;
        // A combined date-time takes precedence over the separate date and time parts, and the
        // user name always comes last. With no date-time, date "D", time "T" and user "U", the
        // result is "D T U"; with only user "U" it is "U". An empty user name leaves a trailing
        // space after any date or time part.
        if(m_UpdateDateTimeText != string.Empty)
          RtnVal = m_UpdateDateTimeText + " " + m_UpdateUserNameText;
        else if(m_UpdateDateText != string.Empty)
          if(m_UpdateTimeText != string.Empty)
            RtnVal = m_UpdateDateText + " " + m_UpdateTimeText + " " + m_UpdateUserNameText;
          else
            RtnVal = m_UpdateDateText + " " + m_UpdateUserNameText;
        else if(m_UpdateTimeText != string.Empty)
          RtnVal = m_UpdateTimeText + " " + m_UpdateUserNameText;
        else
          RtnVal = m_UpdateUserNameText;
        return RtnVal;
      }
    }

    /// <summary>
    /// Update user name.
    /// </summary>
    [Browsable(false), Bindable(true), DefaultValue("")]
    public string UpdateUserNameText {
      get {
        return m_UpdateUserNameText;
      }
      set {
        m_UpdateUserNameText = value;
        if(m_panelUpdateInfo != null)
          m_panelUpdateInfo.Text = UpdateInfoText;
      }
    }
    internal void SetupPanels() {
      bool foundSpringPanel = false;

      // With no flags the bar hides its panels and shows its plain Text instead.
      if(m_StatusPanelStyle == StatusPanelStyle.None)
        ShowPanels = false;
      else
        ShowPanels = true;

      // Each flag is tested with a bitwise AND, so combined styles such as RecordInfo enable
      // several panels. A missing panel is created and appended to the end of Panels, so screen
      // order follows creation order: adding UpdateInfo to an existing Message|RecordCount bar
      // places it after the record count.
      if((m_StatusPanelStyle & StatusPanelStyle.Message) > 0) {
        if(m_panelMessage == null) {
          m_panelMessage = new StatusbarPanel();
          m_panelMessage.BeginInit();
          m_panelMessage.PanelStyle = StatusPanelStyle.Message;
          m_panelMessage.AutoSize = StatusBarPanelAutoSize.Spring;
          m_panelMessage.EndInit();
          Panels.Add(m_panelMessage);
        }
        // The message panel takes the spare width, so the update info panel springs only when no
        // message panel is requested.
        foundSpringPanel = true;
      } else
        if(m_panelMessage != null) {
          // Dropping the reference means that re-enabling the flag later creates a new panel
          // rather than restoring the old one.
          Panels.Remove(m_panelMessage);
          m_panelMessage = null;
        }

      if((m_StatusPanelStyle & StatusPanelStyle.UpdateInfo) > 0) {
        if(m_panelUpdateInfo == null) {
          m_panelUpdateInfo = new StatusbarPanel();
          m_panelUpdateInfo.BeginInit();
          m_panelUpdateInfo.PanelStyle = StatusPanelStyle.UpdateInfo;
          m_panelUpdateInfo.Alignment = HorizontalAlignment.Center;
          m_panelUpdateInfo.Width = 160;
          m_panelUpdateInfo.EndInit();
          Panels.Add(m_panelUpdateInfo);
        }
        if(!foundSpringPanel) {
          m_panelUpdateInfo.AutoSize = StatusBarPanelAutoSize.Spring;
          foundSpringPanel = true;
        }
      } else
        if(m_panelUpdateInfo != null) {
          Panels.Remove(m_panelUpdateInfo);
          m_panelUpdateInfo = null;
        }

      if((m_StatusPanelStyle & StatusPanelStyle.RecordPosition) > 0) {
        if(m_panelRecordPosition == null) {
          m_panelRecordPosition = new StatusbarPanel();
          m_panelRecordPosition.BeginInit();
          m_panelRecordPosition.PanelStyle = StatusPanelStyle.RecordPosition;
          m_panelRecordPosition.Alignment = HorizontalAlignment.Center;
          m_panelRecordPosition.Width = 40;
          m_panelRecordPosition.EndInit();
          Panels.Add(m_panelRecordPosition);
        }
      } else
        if(m_panelRecordPosition != null) {
          Panels.Remove(m_panelRecordPosition);
          m_panelRecordPosition = null;
        }

      if((m_StatusPanelStyle & StatusPanelStyle.RecordCount) > 0) {
        if(m_panelRecordCount == null) {
          m_panelRecordCount = new StatusbarPanel();
          m_panelRecordCount.BeginInit();
          m_panelRecordCount.PanelStyle = StatusPanelStyle.RecordCount;
          m_panelRecordCount.Alignment = HorizontalAlignment.Center;
          m_panelRecordCount.Width = 40;
          m_panelRecordCount.EndInit();
          Panels.Add(m_panelRecordCount);
        }
      } else
        if(m_panelRecordCount != null) {
          Panels.Remove(m_panelRecordCount);
          m_panelRecordCount = null;
        }
    }

    /// <summary>
    /// Creates the container that Dispose releases when disposing.
    /// </summary>
    private void InitializeComponent() {
      components = new System.ComponentModel.Container();
    }

  }

}
