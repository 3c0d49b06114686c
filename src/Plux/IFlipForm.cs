/*
 * Form contract with three flip calls: a default one, a slow one, and one taking step and ratio
 * values.
 */
namespace Plux {
    public interface IFlipForm {
        void Flip();
        void FlipSlow();
        void Flip(float step, float ratio);
    }
}
