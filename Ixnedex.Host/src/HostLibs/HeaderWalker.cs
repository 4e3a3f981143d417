using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.HostLibs
{
    /// <summary>
    /// Allows actions to be performed to all of the child
    /// elements of a header.
    /// </summary>
    public class HeaderWalker
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of this type.
        /// </summary>
        /// <param name="header">The header this object is walking through.</param>
        public HeaderWalker(MessageHeader header)
        {
            // The header is not checked for null; Walk dereferences it.
            Header = header;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Walks through the message header and calls
        /// an action on all elements.
        /// </summary>
        /// <param name="action">
        /// The action to call for each element.  The object
        /// being passed is the child element value, and the
        /// string describes the type of element that is being
        /// passed.  For example, "Message ID", "Sequence Number", etc.
        /// </param>
        public void Walk(Action<object, string> action)
        {
            // Only elements the header marks as present are reported, in this fixed order: ID,
            // correlation tag, length, return code, sequence number. The label string is the
            // second action argument.
            if (Header.HasMessageID)
                action(Header.MessageID, "Message ID");

            if (Header.HasCorrelationTag)
                action(Header.CorrelationTag, "Correlation Tag");

            if (Header.HasMessageLength)
                action(Header.MessageLength, "Message Length");

            if (Header.HasReturnCode)
                action(Header.ReturnCode, "Return Code");

            if (Header.HasSequenceNumber)
                action(Header.SequenceNumber, "Sequence Number");
        }

        #endregion Public Methods

        #region Public Properties

        /// <summary>
        /// Gets the header that this object is walking through.
        /// </summary>
        public MessageHeader Header { get; private set; }

        #endregion Public Properties

    }
}
