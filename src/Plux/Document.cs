/*
 * Document base that stores its Plux.Document plug when the extension is created, then lists the
 * objects plugged into that plug's slots as views.
 */
using System.Collections.Generic;

namespace Plux
{

    public class Document
    {
        public List<IView> Views
        {
            // The list is rebuilt on each read. OnCreated must run first, because plug stays null
            // until then.
            get
            {
                List<IView> list = new List<IView>(plug.PluggedInSlots.Count);

                foreach (SlotInfo slot in plug.PluggedInSlots)
                {
                    list.Add((IView)slot.ExtensionInfo.PlugInfos["Plux.View"].Object);
                }
                return list;
            }
        }

        public virtual void OnCreated(object s, ExtensionEventArgs args)
        {
            plug = args.ExtensionInfo.PlugInfos["Plux.Document"];
        }

        private PlugInfo plug = null;
    }
}
