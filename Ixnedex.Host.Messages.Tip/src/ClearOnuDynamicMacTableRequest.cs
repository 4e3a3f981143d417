/*
 * Request half of message 54, carrying one PortLabel that is packed to and unpacked from a binary
 * stream and sent over an OltCommunication link. Each Send overload pairs the request with a new
 * ClearOnuDynamicMacTableResponse and wraps the link's result in SendResult, which rejects a
 * successful reply naming a different port. The label is never null, because the constructor
 * creates one and the setter refuses null.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class ClearOnuDynamicMacTableRequest : PackableBase, IMessageRequest, IEquatable<ClearOnuDynamicMacTableRequest>
    {
        private PortLabel portToClear;

        public ClearOnuDynamicMacTableRequest() : base()
        {
            portToClear = new PortLabel();
        }

        /// <summary>
        /// Runs the default constructor first and then the property setter, so passing null throws
        /// ArgumentNullException.
        /// </summary>
        public ClearOnuDynamicMacTableRequest(PortLabel portToClear) : this()
        {
            this.PortToClear = portToClear;
        }

        /// <summary>
        /// ONU port to clear learned entries from
        /// </summary>
        public PortLabel PortToClear
        {
            get
            {
                return portToClear;
            }
            set
            {
                if ((object)value == null) { throw new ArgumentNullException(); }

                portToClear = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            get
            {
                return 54;
            }
        }

        public  SendResult  Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new ClearOnuDynamicMacTableResponse()));
        }

        /// <summary>
        /// The three overloads differ only in the timeout handed to OltCommunication.Send: none, a
        /// TimeSpan, or a count of milliseconds.
        /// </summary>
        public  SendResult  Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new ClearOnuDynamicMacTableResponse(), timeout));
        }

        public  SendResult  Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new ClearOnuDynamicMacTableResponse(), timeoutMs));
        }

        public bool Equals(ClearOnuDynamicMacTableRequest other)
        {
            if ((object)other == null) { return false; }
                
            return this.PortToClear.Equals(other.PortToClear);
        }

        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Runs after the base constructor has taken the result. Only when IsSuccess is true is
            /// the response's port compared with the one sent, and a difference makes Send throw
            /// IDFieldMismatchException instead of returning.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (IsSuccess == true)
                {
                    if (!this.Request.PortToClear.Equals(this.Response.PortToClear))
                    {
                        throw new IDFieldMismatchException(
                                String.Format("ID field mismatch! PortToClear value was {0}, is now {1}",
                                    Request.PortToClear,
                                    Response.PortToClear));
                    }
                }
            }

            public ClearOnuDynamicMacTableRequest Request
            {
                get
                {
                    return (ClearOnuDynamicMacTableRequest)base.Request;
                }
            }

            public ClearOnuDynamicMacTableResponse Response
            {
                get
                {
                    return (ClearOnuDynamicMacTableResponse)base.Response;
                }
            }
        }

        /// <summary>
        /// Writes only the label. Unpack reads it back into the label already held, and
        /// GetByteLength reports the label's own length, so these three must change together.
        /// </summary>
        public  override void Pack(System.IO.BinaryWriter writer)
        {
            PortToClear.Pack(writer);
        }

        public  override void Unpack(System.IO.BinaryReader reader)
        {
            PortToClear.Unpack(reader);
        }

        public int  GetByteLength()
        {
            int ret = 0;
            ret += PortToClear.GetByteLength();
            return ret;
        }

        public  ClearOnuDynamicMacTableRequest Clone()
        {

            ClearOnuDynamicMacTableRequest  ret = new ClearOnuDynamicMacTableRequest();
            // Goes through PortLabel.Clone instead of assigning PortToClear directly, and the
            // setter then rejects a null result.
            ret.PortToClear = PortToClear.Clone();
            return ret;
        }

        object ICloneable.Clone() { return Clone(); }
    }
}
