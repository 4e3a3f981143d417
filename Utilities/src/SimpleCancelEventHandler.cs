/*
 * Generic event handler signature receiving the sender and SimpleCancelEventArgs of T.
 */
namespace Utilities
{
    public delegate void SimpleCancelEventHandler<T>(object sender, SimpleCancelEventArgs<T> e);
}
