using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Loop detect query. It holds only the target, which can be the whole ONU or one port, and has
    /// no parameters of its own.
    /// </summary>
    public sealed class GetOnuLoopDetectRequest : PackableBase, IMessageRequest, IEquatable<GetOnuLoopDetectRequest>
    {
        #region Constructors
        public GetOnuLoopDetectRequest()
            : base()
        {
            // The backing field is set directly rather than through the setter. A new request
            // therefore starts with an unknown label, so Target is never null.
            target = new TaggedLabelUnknown();
        }

        public GetOnuLoopDetectRequest(TaggedLabelBase target)
            : this()
        {
            // This goes through the setter, so a null target throws ArgumentNullException.
            Target = target;
        }
        #endregion

        #region Properties
        private TaggedLabelBase target;
        public TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                // Pack, Equals and Clone all dereference Target without checking it, so null is
                // rejected here.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                target = value; 
            }
        }
        #endregion

        #region Sending
        /// <summary>
        /// Sends this message to the ONU 
        /// </summary>
        /// <param name="olt">The OLT that will transmit this message over the wire.</param>
        /// <returns>A SendResult object with the result of this transaction.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh response object is handed to the send so the reply can be unpacked into it.
            var response = new GetOnuLoopDetectResponse();
            return new SendResult(olt.Send(this, response));
        }

        /// <summary>
        /// Sends this message to the ONU 
        /// </summary>
        /// <param name="olt">The OLT that will transmit this message over the wire.</param>
        /// <param name="timeout">The amount of time to wait for a response to this packet.</param>
        /// <returns>A SendResult object with the result of this transaction.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var response = new GetOnuLoopDetectResponse();
            return new SendResult(olt.Send(this, response, timeout));
        }

        /// <summary>
        /// Sends this message to the ONU 
        /// </summary>
        /// <param name="olt">The OLT that will transmit this message over the wire.</param>
        /// <param name="timeoutMs">The amount of time in milliseconds to wait for a response to this packet.</param>
        /// <returns>A SendResult object with the result of this transaction.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var response = new GetOnuLoopDetectResponse();
            return new SendResult(olt.Send(this, response, timeoutMs));
        }

        /// <summary>
        /// Sending result class.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            #region Constructors
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The check is only made on success, because Response may be null after a failed
                // send. A reply for a different target throws instead of being returned.
                if (IsSuccess && !Request.Target.Equals(Response.Target))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                }
            }
            #endregion

            #region Properties
            /// <summary>
            /// Gets the request portion of a SendResult.
            /// </summary>
            public new GetOnuLoopDetectRequest Request { get { return (GetOnuLoopDetectRequest)base.Request; } }

            /// <summary>
            /// Gets the response portion of a SendResult (may be null if the send fails).
            /// </summary>
            public new GetOnuLoopDetectResponse Response { get { return (GetOnuLoopDetectResponse)base.Response; } }
            #endregion
        }
        #endregion

        #region IEquatable<IMessagePart> Members
        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        /// <param name="other">The object to compare with the current object. </param>
        public bool Equals(GetOnuLoopDetectRequest other)
        {
            if (other == null)
            {
                return false;
            }

            // Target is never null, so it can be dereferenced here without a check.
            if (!Target.Equals(other.Target))
            {
                return false;
            }

            return true;
        }
        #endregion

        #region PackableBase Members

        /// <summary>
        /// Writes this object using a .NET BinaryWriter.
        /// </summary>
        /// <param name="writer">The .NET BinaryWriter object to use.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire body is just the packed target, and it must match GetByteLength.
            Target.Pack(writer);
        }

        /// <summary>
        /// Reads this object using a .NET BinaryReader.
        /// </summary>
        /// <param name="reader">The .NET BinaryReader object to use.</param>
        public override void Unpack(BinaryReader reader)
        {
            // The label is rebuilt through StaticUnpack rather than unpacked in place, because the
            // concrete label type comes from the stream.
            Target = TaggedLabelBase.StaticUnpack(reader);
        }

        #endregion

        #region IByteLength Members
        /// <summary>
        /// Returns the number of bytes this object will require when it is written to a .NET BinaryWriter.
        /// </summary>
        /// <returns>The length of this object in a raw byte array format.</returns>
        public int GetByteLength()
        {
            int size = 0;
            size += Target.GetByteLength();
            return size;
        }

        #endregion

        #region IMessagePart Members

        /// <summary>
        /// The request and response share this ID, which matches
        /// GetOnuLoopDetectDescriptor.MessageID.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x1BA; } }

        #endregion

        #region ICloneable Members

        public GetOnuLoopDetectRequest Clone()
        {
            GetOnuLoopDetectRequest message = new GetOnuLoopDetectRequest();

            // The target is cloned so the copy does not share a label instance with the original.
            message.Target = (TaggedLabelBase)Target.Clone();

            return message;
        }
        object ICloneable.Clone() { return Clone(); }
        #endregion

        #region Response Convert Helpers

        /// <summary>
        /// Builds the Set response that carries the same target. The descriptor uses this as the
        /// request converter.
        /// </summary>
        public SetOnuLoopDetectResponse ToSetResponse()
        {
            SetOnuLoopDetectResponse result = new SetOnuLoopDetectResponse();

            result.Target = (TaggedLabelBase)Target.Clone();

            return result;
        }

        #endregion
    }
}
