namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Marks a message part as the response (OLT to host) half of a message, including
    /// autonomous messages.
    /// </summary>
    public interface IMessageResponse : IMessagePart
    {
    }
}
