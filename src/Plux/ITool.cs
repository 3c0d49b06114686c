/*
 * Plux.Tool slot contract for disposable tools that have a name and a form and can be shown.
 * OrderIndex defaults to 0.5, and Tag and Icon default to empty strings.
 */
using System.Windows.Forms;
using System;

namespace Plux {
    [SlotDefinition("Plux.Tool")]
    [Param("Name", typeof(String))]
    [Param("OrderIndex", typeof(float), 0.5f)]
    [Param("Tag", typeof(string), "")]
    [Param("Icon", typeof(string), "")]
    public interface ITool : IDisposable {
        String Name { get; }
        Form Form { get; }
        void Show();
    }
}
