/*
 * Plux.ToolStrip slot contract exposing a control and a per-slot create behavior that is set and
 * removed by SlotInfo.
 */
using System.Windows.Forms;

namespace Plux
{
    [SlotDefinition("Plux.ToolStrip")]
    public interface IToolStrip
    {
        Control Control { get; }
        void SetCreateBehavior(SlotInfo slot, PlugTypeHandler itemHandler);
        void RemoveCreateBehavior(SlotInfo slot);
    }
}
