/// <summary>
/// Handler signature carrying the sender and the changed tool strip item.
/// </summary>
public delegate void MenuButtonEventHandler(object sender, ToolStripItemEventArgs args);
