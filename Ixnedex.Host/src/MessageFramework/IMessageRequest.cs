namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Marks a message part as the request (host to OLT) half of a message.  Walkers and
    /// editors use it to pick the request fields of the message descriptor.
    /// </summary>
    public interface IMessageRequest : IMessagePart
    {
    }
}
