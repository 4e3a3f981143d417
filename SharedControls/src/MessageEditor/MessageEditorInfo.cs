/*
 * Holds the context a message field editor needs: message management, the message part and its
 * descriptor, the header, a read-only flag and editor hooks. Every value is set once in the
 * constructor and cannot be changed afterwards.
 */
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace SharedControls.MessageEditor
{
    public class MessageEditorInfo
    {
        public MessageManagement Management { get; private set; }

        public IMessagePart MessagePart { get; private set; }

        public IMessageDescriptor MessageDescriptor { get; private set; }

        public MessageHeader MessageHeader { get; private set; }

        public bool ReadOnly { get; private set; }

        public IMessageEditorHooks Hooks { get; private set; }

        /// <summary>
        /// Values are stored as passed, and none of them is checked for null.
        /// </summary>
        public MessageEditorInfo(MessageManagement management, IMessagePart messagePart, IMessageDescriptor messageDescriptor, MessageHeader messageHeader, bool readOnly, IMessageEditorHooks hooks)
        {
            Management = management;
            MessagePart = messagePart;
            MessageDescriptor = messageDescriptor;
            MessageHeader = messageHeader;
            ReadOnly = readOnly;
            Hooks = hooks;
        }
    }
}
