/*
 * Property group with a name, child groups and its own control, so groups can nest.
 */
using System;
using System.Windows.Forms;

namespace Plux
{
    public interface IExtendedPropertyGroup : IPropertyGroup
    {
        String Name { get; }
        IPropertyGroup[] Children { get; }
        Control PropertyGroupControl { get; }
    }
}
