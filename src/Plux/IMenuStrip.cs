/*
 * Plux.MenuStrip slot contract: a plug exposes a WinForms menu strip and raises events before and
 * after an item click is handled. Callers attach behaviors per slot, and each Set method has a
 * matching Remove method keyed by the same SlotInfo. The two delegates turn plug-type or plug
 * metadata into a string for the item.
 */
using System;
using System.Windows.Forms;

namespace Plux
{
    public delegate String PlugTypeHandler(PlugTypeInfo pti);

    public delegate String PlugHandler(PlugInfo pi);

    [SlotDefinition("Plux.MenuStrip")]
    public interface IMenuStrip
    {
        event MenuItemEventHandler BeforeHandleClick;
        event MenuItemEventHandler AfterHandleClick;

        MenuStrip Control { get; }
        /// <summary>
        /// Unlike the other behaviors, the open behavior takes a fixed item path string rather than
        /// a handler.
        /// </summary>
        void SetOpenBehavior(SlotInfo si, String itemPath);
        void SetRegisterBehavior(SlotInfo si, PlugTypeHandler itemHandler);
        void SetCreateBehavior(SlotInfo si, PlugTypeHandler itemHandler);
        void SetSelectBehavior(SlotInfo si, PlugHandler itemHandler);
        void SetPlugBehavior(SlotInfo si, PlugHandler itemHandler);
        void SetActionBehavior(SlotInfo si, PlugTypeHandler itemHandler);
        void RemoveOpenBehavior(SlotInfo si);
        void RemoveRegisterBehavior(SlotInfo si);
        void RemoveCreateBehavior(SlotInfo si);
        void RemoveSelectBehavior(SlotInfo si);
        void RemovePlugBehavior(SlotInfo si);
        void RemoveActionBehavior(SlotInfo si);
    }
}
