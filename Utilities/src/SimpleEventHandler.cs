/*
 * Generic event handler signature receiving the sender and SimpleEventArgs of T.
 */
namespace Utilities
{
    public delegate void SimpleEventHandler<T>(object sender, SimpleEventArgs<T> e);
}
