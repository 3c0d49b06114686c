/*
 * Plux.MdiLayout slot contract with one parameterless command per MDI window arrangement.
 */
namespace Plux
{
    [SlotDefinition("Plux.MdiLayout")]
    public interface IMdiLayout
    {
        void ArrangeIcons();
        void Cascade();
        void TileHorizontal();
        void TileVertical();
        void RestoreAll();
        void MinimizeAll();
    }
}
