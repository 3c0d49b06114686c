// Stand-in for the Plux.NET runtime: the framework's context menu, whose action behavior turns the plug types of a slot
// into menu items ("Text|Order#Tag#Icon"; an empty text is a separator) that create and run their IAction when clicked.
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Plux.Framework
{
    public class ContextMenuStrip : System.Windows.Forms.ContextMenuStrip
    {
        class ActionItem
        {
            public ToolStripItem Item;
            public float Order;
            public PlugTypeInfo PlugType;
        }

        readonly List<ActionItem> actions = new List<ActionItem>();

        public ContextMenuStrip(IContainer container) : base(container)
        {
            Opening += delegate
            {
                foreach (ActionItem action in actions)
                {
                    ExtensionInfo created = Runtime.Created(action.PlugType.Type);
                    if (created != null)
                        action.Item.Enabled = ((IAction)created.Object).IsEnabled(this, new ActionEventArgs());
                }
            };
        }

        public void SetActionBehavior(SlotInfo slot, PlugTypeHandler itemHandler)
        {
            foreach (PlugTypeInfo plugType in slot.PlugTypeInfos)
                AddAction(plugType, itemHandler(plugType));
            slot.Registered += plugType => AddAction(plugType, itemHandler(plugType));
        }

        void AddAction(PlugTypeInfo plugType, string path)
        {
            string[] fields = path.Split('|', '#');
            ActionItem action = new ActionItem { PlugType = plugType, Order = float.Parse(fields[1], CultureInfo.InvariantCulture) };
            action.Item = fields[0].Length == 0 ? (ToolStripItem)new ToolStripSeparator() : new ToolStripMenuItem(fields[0]);
            if (fields.Length > 2)
                action.Item.Tag = fields[2];
            action.Item.Click += delegate
            {
                ((IAction)Runtime.Create(plugType.Type).Object).Do(this, new ActionEventArgs());
            };
            ActionItem next = actions.Find(a => a.Order > action.Order);
            if (next == null)
            {
                actions.Add(action);
                Items.Add(action.Item);
            }
            else
            {
                actions.Insert(actions.IndexOf(next), action);
                Items.Insert(Items.IndexOf(next.Item), action.Item);
            }
        }
    }
}
