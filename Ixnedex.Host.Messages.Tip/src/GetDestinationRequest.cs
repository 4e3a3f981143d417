/*
 * Request for message 405 that names one destination by its 16-bit DestId and is serialized as
 * exactly those two bytes. The Send overloads pass it, together with a new GetDestinationResponse,
 * to an OltCommunication and wrap the outcome in SendResult. On success, SendResult checks that
 * the response echoes the same DestId. The class also supports equality on DestId, cloning, and
 * building a SetDestinationResponse with the same DestId.
 */
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using System;

namespace Ixnedex.Host.Messages.Tip {
    //BEGEN-GEN_FILE_WARNING
    public sealed class GetDestinationRequest :
PackableBase, IMessageRequest, IHasByteLength, ICloneable,
                IEquatable<GetDestinationRequest>
    {

        private ushort destId;

        public GetDestinationRequest () {
            destId = 0;
        }

        public GetDestinationRequest (
            ushort destId) : this() {
            DestId = destId;
        }

        public ushort DestId {
            get { return destId; }
            set {
                destId = value;
            }
        }

        #region IMessagePart

        ushort IMessagePart.MessageID {
            get { return 405; }
        }
       

        #endregion //IMessagePart

        /// <summary>
        /// The three overloads differ only in how a timeout is given, and each supplies a fresh
        /// GetDestinationResponse with the request.
        /// </summary>
        public SendResult Send(OltCommunication olt) {
            SendMessageResponse response =
                    olt.Send(this, new GetDestinationResponse());
            return new SendResult(response);
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout) {
            SendMessageResponse response =
                    olt.Send(this, new GetDestinationResponse(), timeout);
            return new SendResult(response);
        }

        public SendResult Send(OltCommunication olt, int timeoutMs) {
            SendMessageResponse response =
                    olt.Send(this, new GetDestinationResponse(), timeoutMs);
            return new SendResult(response);
        }

        public sealed class SendResult : SendMessageResponse {
            internal SendResult(SendMessageResponse result) : base(result) {
                if (IsSuccess) {
                    // DestId is the ID field, so a successful reply with a different DestId makes
                    // this constructor throw IDFieldMismatchException; failed sends skip the
                    // check. Example: a request with DestId 7 answered with DestId 9 throws, and
                    // the message shows both values.
                    if (!Request.DestId.Equals(Response.DestId)) {
                        throw new IDFieldMismatchException(string.Format(
                            "ID field mismatch! DestId value was {0}, is now {1}"
                            , Request.DestId, Response.DestId));
                    }
                }
            }

            new public GetDestinationRequest Request {
                get { return (GetDestinationRequest)base.Request; }
            }

            new public GetDestinationResponse Response {
                get { return (GetDestinationResponse)base.Response; }
            }
        }

        

        /// <summary>
        /// Compares DestId only; a null other returns false.
        /// </summary>
        public bool Equals(GetDestinationRequest other)
        {
            if ((object)other == null)
            {
                return false;
            }
            return DestId.Equals(other.DestId);
        }

        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes the ushort as two little-endian bytes, and Unpack reads the
            // field back in the same order.
            writer.Write(DestId);
        }

        public override void Unpack(BinaryReader reader)
        {
            DestId = reader.ReadUInt16();
        }

        public int GetByteLength()
        {
            int length = 0;
            // Example: a single ushort field gives a length of 2, which matches what Pack writes.
            length += sizeof(ushort);

            return length;
        }

        public GetDestinationRequest Clone()
        {
            GetDestinationRequest copy = new GetDestinationRequest();
            copy.DestId = this.DestId;
            return copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Copies DestId into a new SetDestinationResponse; no other state is carried over.
        /// </summary>
        public SetDestinationResponse ToSetResponse()
	{
            return new SetDestinationResponse
            {
                DestId = DestId
            };
        }
    }
    //END-GEN_FILE_WARNING
}
