/*
 * Builds the request that asks for the PPPoE entries of one destination ID, serializes it as a
 * single 16-bit DestID, and sends it through an OltCommunication. Each Send overload pairs the
 * request with a new GetPppoeEntriesResponse and wraps the outcome in SendResult. The SendResult
 * constructor rejects a successful reply whose DestID differs from the request's. Request and
 * response report the same message ID.
 */
using System;
using System.Drawing.Design;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetPppoeEntriesRequest : PackableBase, IMessageRequest, IMessagePart, ICloneable, IEquatable<GetPppoeEntriesRequest>
    {
        /// <summary>
        /// Destination ID carried on the wire; zero after the parameterless constructor.
        /// </summary>
        private ushort destID;

        ushort IMessagePart.MessageID { get { return 0x200; } }
        public GetPppoeEntriesRequest()
        {
            destID = 0;
        }
        public GetPppoeEntriesRequest(ushort destID)
            : this()
        {
            DestID = destID;
        }
        public ushort DestID
        {
            get { return destID; }
            set { destID = value; }
        }
        /// <summary>
        /// The three overloads differ only in how a timeout is given; each hands OltCommunication
        /// this request plus a fresh, empty response object.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetPppoeEntriesResponse()));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetPppoeEntriesResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetPppoeEntriesResponse(), timeoutMs));
        }
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Failed exchanges skip the DestID comparison and are returned as they are.
                if (IsSuccess)
                {
                    if (!Request.DestID.Equals(Response.DestID))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID));
                    }
                }
            }
            public GetPppoeEntriesRequest Request
            {
                get { return (GetPppoeEntriesRequest)base.Request; }
            }

            public GetPppoeEntriesResponse Response
            {
                get { return (GetPppoeEntriesResponse)base.Response; }
            }
        }
        /// <summary>
        /// Equality compares DestID only, and a null other is never equal.
        /// </summary>
        public bool Equals(GetPppoeEntriesRequest other)
        {
            if (other == null)
                return false;

            return DestID.Equals(other.DestID);
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DestID);
        }

        public override void Unpack(BinaryReader reader)
        {
            DestID = reader.ReadUInt16();
        }

        /// <summary>
        /// The fixed two bytes match the single ushort that Pack writes.
        /// </summary>
        public int GetByteLength()
        {
            int len = 0;
            len += 2;
            return len;
        }

        public GetPppoeEntriesRequest Clone()
        {
            GetPppoeEntriesRequest clone = new GetPppoeEntriesRequest();
            clone.DestID = DestID;

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        /// <summary>
        /// Seeds an AddPppoeEntriesResponse with the same DestID; no other field is copied.
        /// </summary>
        public AddPppoeEntriesResponse ToAddResponse()
        {
            AddPppoeEntriesResponse response = new AddPppoeEntriesResponse();
            response.DestID = DestID;
            return response;
        }
    }
}
