/*
 * Event data for menu item clicks. Every constructor sets the menu item and slot, and two
 * overloads add either plug-type info or plug info. Every value stays writable after construction.
 */
using System.Windows.Forms;

namespace Plux
{
    public delegate void MenuItemEventHandler(object sender, MenuItemEventArgs args);

    public class MenuItemEventArgs
    {
        private ToolStripMenuItem menuItem;
        private PlugTypeInfo pti;
        private PlugInfo pi;
        private SlotInfo si;
        private bool suppressClick;

        public MenuItemEventArgs(ToolStripMenuItem menuItem, SlotInfo si)
        {
            this.menuItem = menuItem;
            this.si = si;
        }

        /// <summary>
        /// The PlugInfo field stays null here, and the next overload leaves the PlugTypeInfo field
        /// null, so a constructor sets at most one of them.
        /// </summary>
        public MenuItemEventArgs(ToolStripMenuItem menuItem, SlotInfo si, PlugTypeInfo pti)
            : this(menuItem, si)
        {
            this.pti = pti;
        }

        public MenuItemEventArgs(ToolStripMenuItem menuItem, SlotInfo si, PlugInfo pi)
            : this(menuItem, si)
        {
            this.pi = pi;
        }

        public ToolStripMenuItem MenuItem
        {
            get { return menuItem; }
            set { menuItem = value; }
        }

        public PlugTypeInfo PlugTypeInfo
        {
            get { return pti; }
            set { pti = value; }
        }

        public PlugInfo PlugInfo
        {
            get { return pi; }
            set { pi = value; }
        }

        public SlotInfo SlotInfo
        {
            get { return si; }
            set { si = value; }
        }

        /// <summary>
        /// Starts false and can be set by any handler holding these args.
        /// </summary>
        public bool SuppressClick
        {
            get { return suppressClick; }
            set { suppressClick = value; }
        }
    }
}
