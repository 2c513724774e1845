namespace Caltevan.Windows.Forms {
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  /// <summary>
  /// Owner-drawn pane of the Statusbar: the bar paints it with its own BackColor and ForeColor
  /// (Statusbar.OnDrawItem). PanelStyle tells which of the bar's predefined panes it is.
  /// </summary>
  [ToolboxItem(false)]
  public class StatusbarPanel : StatusBarPanel {
    private StatusPanelStyle m_PanelStyle = StatusPanelStyle.None;
    private Color m_BackColor = SystemColors.Control;
    private Color m_ForeColor = SystemColors.ControlText;

    /// <summary>
    /// StatusbarPanel constructor.
    /// </summary>
    public StatusbarPanel() : base() {
      Style = StatusBarPanelStyle.OwnerDraw;
    }

    /// <summary>
    /// The predefined pane this panel is.
    /// </summary>
    [DefaultValue(StatusPanelStyle.None)]
    public StatusPanelStyle PanelStyle {
      get {
        return m_PanelStyle;
      }
      set {
        m_PanelStyle = value;
      }
    }

    /// <summary>
    /// Background colour of the pane.
    /// </summary>
    public Color BackColor {
      get {
        return m_BackColor;
      }
      set {
        m_BackColor = value;
        if(Parent != null)
          Parent.Invalidate();
      }
    }

    /// <summary>
    /// Text colour of the pane.
    /// </summary>
    public Color ForeColor {
      get {
        return m_ForeColor;
      }
      set {
        m_ForeColor = value;
        if(Parent != null)
          Parent.Invalidate();
      }
    }
  }
}
