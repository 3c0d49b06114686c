/*
 * LayoutManager slot contract: Init takes a container control and its slot, Release has no
 * arguments, and the layout style is either row or column.
 */
using System.Windows.Forms;

namespace Plux {
    [SlotDefinition("LayoutManager")]
    public interface ILayoutManager {
        void Init(Control container, SlotInfo slot);
        void Release();
        void SetLayoutStyle(LayoutStyles layoutstyle);
    }

    public enum LayoutStyles {
        RowLayout,
        CollumnLayout
    }
}
