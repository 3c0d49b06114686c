/*
 * Read-only event data holding one tool strip item for MenuButtonEventHandler; the constructor
 * stores it unchecked, so a null item passes through.
 */
using System;
using System.Windows.Forms;

public class ToolStripItemEventArgs : EventArgs
{
    private readonly ToolStripItem toolStripItem;

    public ToolStripItemEventArgs(ToolStripItem toolStripItem)
    {
        this.toolStripItem = toolStripItem;
    }

    public ToolStripItem ToolStripItem
    {
        get { return this.toolStripItem; }
    }
}
