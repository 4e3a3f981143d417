using System;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

using OltCommunicationLib;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>This message adds the specified links to the specified port.</summary>
    public class AddAssignedLinkLlidRequest : GetAssignedLinkLlidResponseBase, IMessageRequest, System.ICloneable, System.IEquatable<AddAssignedLinkLlidRequest>
    {
        #region Construction

        /// <summary>Initialize a new instance.</summary>
        public AddAssignedLinkLlidRequest()
        {
        }

        /// <summary>Initialize a new instance.</summary>
        public AddAssignedLinkLlidRequest(PortLabel oltEponPort, IEnumerable<LinkLlid> linkLlidList)
            : this()
        {
            // The list is appended to rather than replaced, so it keeps whatever bounds the base
            // type gave it.
            OltEponPort = oltEponPort;
            // A null sequence here fails in AddRange; an empty one leaves the list empty.
            LinkLlidList.AddRange(linkLlidList);
        }

        /// <summary>Initialize a new instance.</summary>
        public AddAssignedLinkLlidRequest(PortLabel oltEponPort, params LinkLlid[] linkLlidList)
            : this()
        {
            OltEponPort = oltEponPort;
            LinkLlidList.AddRange(linkLlidList);
        }
        #endregion

        /// <summary>
        /// Shares ID 648 with AddAssignedLinkLlidResponse, so the pair is matched by this number.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 648; } }


        /// <summary>Try to send this message and returns the result.</summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // The empty response instance is the object the reply is unpacked into.
            return new SendResult(olt.Send(this, new AddAssignedLinkLlidResponse()));
        }

        /// <summary>Send this message and return the result.</summary>
        /// <exception cref="OltCommunicationLib.OltCommErrException">Send operation did not return an OLT Communications error.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.IDFieldMismatchException">ID field value mismatch occurred while sending message.</exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // Turns a failed send into an exception; TrySend leaves the caller to inspect the
            // result.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>Try to send this message and returns the result.</summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new AddAssignedLinkLlidResponse(), timeout));
        }

        /// <summary>Send this message and return the result.</summary>
        /// <exception cref="OltCommunicationLib.OltCommErrException">Send operation did not return an OLT Communications error.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.IDFieldMismatchException">ID field value mismatch occurred while sending message.</exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>Try to send this message and returns the result.</summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new AddAssignedLinkLlidResponse(), timeoutMs));
        }

        /// <summary>Send this message and return the result.</summary>
        /// <exception cref="OltCommunicationLib.OltCommErrException">Send operation did not return an OLT Communications error.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.IDFieldMismatchException">ID field value mismatch occurred while sending message.</exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #region Equality

        /// <summary>Check if another object is equal to this object.</summary>
        public bool Equals(AddAssignedLinkLlidRequest other)
        {
            // Adds nothing to the base comparison beyond the null guard, so equality covers the
            // port and link list held in the base.
            if (other is null) return false;
            return base.Equals(other);
        }

        #endregion

        #region Pack/Unpack/Length/Clone

        /// <summary>
        /// Wire layout comes entirely from the base type; this message adds no fields of its own.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Must stay in step with Pack; both defer to the base, so the length is the base length
        /// unchanged.
        /// </summary>
        public override int GetByteLength()
        {
            int size = base.GetByteLength();
            
            return size;
        }

        /// <summary>
        /// Port and list are cloned, not shared, so editing the copy leaves this request untouched.
        /// </summary>
        public AddAssignedLinkLlidRequest Clone()
        {
            AddAssignedLinkLlidRequest dupe = new AddAssignedLinkLlidRequest();
            dupe.OltEponPort = this.OltEponPort.Clone();
            dupe.LinkLlidList = this.LinkLlidList.Clone();
            return dupe;
        }

        object System.ICloneable.Clone() { return this.Clone(); }

        #endregion

        /// <summary>
        /// Copies both port and list, so the result describes the same port and links as this
        /// request.
        /// </summary>
        public GetAssignedLinkLlidResponse ToGetResponse()
        {
            GetAssignedLinkLlidResponse message = new GetAssignedLinkLlidResponse();
            message.OltEponPort = this.OltEponPort.Clone();
            message.LinkLlidList = this.LinkLlidList.Clone();

            return message;
        }
        /// <summary>
        /// Builds a request that names the same port and links, for removing what this one adds.
        /// </summary>
        public DeleteAssignedLinkLlidRequest ToDeleteRequest()
        {
            DeleteAssignedLinkLlidRequest message = new DeleteAssignedLinkLlidRequest();
            message.OltEponPort = this.OltEponPort.Clone();
            message.LinkLlidList = this.LinkLlidList.Clone();

            return message;
        }

        /// <summary>Return type for message sending method.</summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // Only checked on success, because a failed reply may carry no meaningful port; a
                // different port means the reply belongs to another request.
                if(base.IsSuccess && ! Request.OltEponPort.Equals(this.Response.OltEponPort))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OltEponPort value was {0}, is now {1}", Request.OltEponPort, this.Response.OltEponPort));
                }
            }

            /// <summary>
            /// Narrows the base property to this message type; the cast holds because TrySend
            /// always passes this request.
            /// </summary>
            public new AddAssignedLinkLlidRequest Request
            {
                get { return (AddAssignedLinkLlidRequest)base.Request; }
            }

            /// <summary>
            /// The cast holds because TrySend always supplies an AddAssignedLinkLlidResponse to
            /// receive the reply.
            /// </summary>
            public new AddAssignedLinkLlidResponse Response
            {
                get { return (AddAssignedLinkLlidResponse)base.Response; }
            }

        }
    }
}
