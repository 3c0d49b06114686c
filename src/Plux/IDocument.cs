/*
 * Plux.Document slot contract exposing a Changed event that carries DocumentChangedEventArgs.
 */
namespace Plux
{
    [SlotDefinition("Plux.Document")]
    public interface IDocument
    {
        event DocumentChangedEventHandler Changed;
    }
}
