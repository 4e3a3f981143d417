/*
 * Callback signature receiving the new scroll position as an int.
 */
namespace Utilities
{
    public delegate void ScrolledHandler(int pNewPosition);
}
