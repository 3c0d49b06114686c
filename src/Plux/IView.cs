/*
 * Plux.View slot contract for named controls. OrderIndex defaults to 0.5, Tag and Icon to empty,
 * and Kind to ViewKind.TabPage, while Name has no default. Document.Views casts plugged objects to
 * this type.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Plux
{
    [SlotDefinition("Plux.View")]
    [Param("OrderIndex", typeof(float), 0.5f)]
    [Param("Name", typeof(string))]
    [Param("Tag", typeof(string), "")]
    [Param("Icon", typeof(string), "")]
    [Param("Kind", typeof(ViewKind), ViewKind.TabPage)]
    public interface IView
    {
        String Name { get; }
        Control Control { get; }
    }
}
