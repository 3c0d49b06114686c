/*
 * Plux.TabPage slot contract: a plug supplies a control, with float OrderIndex and string Caption
 * parameters that have no defaults.
 */
using System;
using System.Windows.Forms;

namespace Plux
{
    [SlotDefinition("Plux.TabPage")]
    [Param("OrderIndex", typeof(float))]
    [Param("Caption", typeof(String))]
    public interface ITabPage
    {
        Control Control { get; }
    }
}
