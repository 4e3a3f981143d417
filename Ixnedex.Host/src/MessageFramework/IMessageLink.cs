/*
 * Declares a message link: its kind and the 16-bit ID of the linked message.
 */
namespace Ixnedex.Host.MessageFramework
{
    public enum MessageLinkType
    {
        None = 0,
        Straight = 1,
        Inverse = 2,
    }
    public interface IMessageLink
    {
        MessageLinkType Type { get; }
        ushort LinkedMessageID { get; }
    }
}
