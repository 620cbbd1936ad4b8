/*
 * Interaction states with explicit values zero to three, fixing their integer form.
 */
namespace Bid.Component
{
    public enum State
    {
        Normal      = 0,
        Focused     = 1,
        LostFocused = 2,
        MouseEnter  = 3
    }
}
