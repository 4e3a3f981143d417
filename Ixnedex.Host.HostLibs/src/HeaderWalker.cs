/*
 * Wraps a message header and reports each optional field that is present to a caller-supplied
 * callback, paired with a readable label.
 */
namespace Ixnedex.Host.HostLibs {
    using OltCommunicationLib;
    using System;

    public class HeaderWalker {
        public OltCommunicationLib.MessageHeader Header { get; private set; }

        public HeaderWalker(MessageHeader header) {
            this.Header = header;
        }

        /// <summary>
        /// Fields are visited in a fixed order: message ID, correlation tag, length, return code,
        /// sequence number. Absent fields are skipped, so a header with none set never calls the
        /// action.
        /// </summary>
        public void Walk(Action<object, string> action) {
            if (this.Header.HasMessageID) {
                action(this.Header.MessageID, "Message ID");
            }
            if (this.Header.HasCorrelationTag) {
                action(this.Header.CorrelationTag, "Correlation Tag");
            }
            if (this.Header.HasMessageLength) {
                action(this.Header.MessageLength, "Message Length");
            }
            if (this.Header.HasReturnCode) {
                action(this.Header.ReturnCode, "Return Code");
            }
            if (this.Header.HasSequenceNumber) {
                action(this.Header.SequenceNumber, "Sequence Number");
            }
        }
    }
}
