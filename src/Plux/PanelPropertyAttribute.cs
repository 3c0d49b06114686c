/*
 * Class attribute, repeatable on one class, giving a panel's order, menu bar flag and size. These
 * default to 0, false and 100 by 100 unless set through its public fields.
 */
using System;

namespace Plux
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class PanelPropertyAttribute : Attribute
    {
        public PanelPropertyAttribute()
        {
            Order = 0;
            Menubar = false;
            Height = 100;
            Width = 100;
        }
        
        public int Height;
        public bool Menubar;
        public int Order;
        public int Width;
    }
}
