/*
 * Contract for forms plugged into the Flip.Back or Flip.Front slots. The parent flip form is
 * passed in through a write-only setter.
 */
using System.Windows.Forms;

namespace Plux
{
    [SlotDefinition("Flip.Back")]
    [SlotDefinition("Flip.Front")]
    public interface IFlipFormChild
    {
        Form Form { get; }
        IFlipForm FlipFormParent { set; }
    }
}
