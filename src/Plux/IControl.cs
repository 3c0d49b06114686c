/*
 * Plux.Control slot contract: a plug supplies a WinForms control, with Tag and Position string
 * parameters that default to empty.
 */
using System.Windows.Forms;

namespace Plux
{
    [SlotDefinition("Plux.Control")]
    [Param("Tag", typeof(string), "")]
    [Param("Position", typeof(string), "")]
    public interface IControl
    {
        Control Control
        {
            get;
        }
    }
}
