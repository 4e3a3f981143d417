/*
 * Holds a link's kind and target ID, set once in the constructor; private setters keep them
 * read-only to callers.
 */
namespace Ixnedex.Host.MessageFramework
{
    public class MessageLink : IMessageLink
    {
        public MessageLinkType Type { get; private set; }
        public ushort LinkedMessageID { get; private set; }

        public MessageLink(MessageLinkType type, ushort linkedMessageID)
        {
            this.Type = type;
            this.LinkedMessageID = linkedMessageID;
        }
    }

}
