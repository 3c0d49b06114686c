/*
 * Plux slot contract, tagged "MenuButton.Extension", for extensions supplying tool strip items and
 * announcing item changes.
 */
using System.Windows.Forms;
using Plux;

[SlotDefinition("MenuButton.Extension")]
public interface IMenuButtonExtension
{
    event MenuButtonEventHandler ToolStripItemChanged;

    ToolStripItem[] ToolStripItems { get; }
}
