/// <summary>
/// Restores the status strip of the main window; posted back to the UI thread.
/// </summary>
internal delegate void PanelMessageHandler();
