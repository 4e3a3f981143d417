/*
 * Builds the request that asks for the dynamic entries of one destination; its payload is a 16-bit
 * destination ID. Each Send overload passes this object with a new empty
 * GetDestinationDynamicEntriesResponse to OltCommunication.Send. The response is where the
 * returned MAC address list ends up. SendResult wraps the outcome and throws if a successful reply
 * carries a different DestID. Pack, Unpack, GetByteLength, Equals and Clone work on the ID alone.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get dynamic entries per destination
    /// </summary>
    public sealed class GetDestinationDynamicEntriesRequest : PackableBase, IMessageRequest, IEquatable<GetDestinationDynamicEntriesRequest>, ICloneable
    {
        /// <summary>
        /// The only field this request sends; it is zero until set.
        /// </summary>
        private ushort destID;

        public GetDestinationDynamicEntriesRequest()
            : base()
        {
                    destID = 0;
        }

        /// <summary>
        /// Calls the parameterless constructor, then stores the ID through the property.
        /// </summary>
        public GetDestinationDynamicEntriesRequest(ushort destID) 
            : this()
        {
            DestID = destID;
                    }

        /// <summary>
        /// Target destination ID
        /// </summary>
        public ushort DestID
        {
            get { return this.destID; }
            set { this.destID = value; }
        }

        ushort IMessagePart.MessageID
        {
            // Must match the response's message ID and the descriptor's.
            get { return 470; }
        }

        /// <summary>
        /// Sends the message and returns the result.
        /// The default timeout is used.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            // The response instance passed here is the one whose Macs list a caller reads through
            // SendResult.Response.
            return new SendResult(olt.Send(this, new GetDestinationDynamicEntriesResponse()));
        }

        /// <summary>
        /// Sends the message and returns the result.
        /// The specified timeout is used.
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetDestinationDynamicEntriesResponse(), timeout));
        }

        /// <summary>
        /// Sends the message and returns the result.
        /// The specified timeout is used.
        /// </summary>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetDestinationDynamicEntriesResponse(), timeoutMs));
        }

        #region SendResult
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// On success the reply's DestID must equal the request's, or this constructor throws
            /// IDFieldMismatchException and no result is returned. Failed sends are wrapped without
            /// the check. Example: asking for DestID 8 and getting 9 back reports "DestID value was
            /// 8, is now 9".
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {

                if (IsSuccess)
                {
                    // Check id fields of response.
                    if (Request.DestID != Response.DestID)
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID));
                    }
                }
            }

            public new GetDestinationDynamicEntriesRequest Request
            {
                get { return (GetDestinationDynamicEntriesRequest)base.Request; }
            }

            public new GetDestinationDynamicEntriesResponse Response
            {
                // Typed view of the reply, which holds the returned address list.
                get { return (GetDestinationDynamicEntriesResponse)base.Response; }
            }
        }
        #endregion


        /// <summary>
        /// Equality uses DestID only, and null gives false.
        /// </summary>
        public bool Equals(GetDestinationDynamicEntriesRequest other)
        {
            if (other == null)
                return false;

            return this.DestID == other.DestID;
        }

        public override void Pack(BinaryWriter writer)
        {
            // Two-byte unsigned write, read back by ReadUInt16 in Unpack.
            writer.Write(DestID);
        }

        public override void Unpack(BinaryReader reader)
        {
            DestID = reader.ReadUInt16();
        }

        public int GetByteLength()
        {
            int result = 0;
            // Two bytes for DestID.
            result += 2;
            return result;
        }

        public GetDestinationDynamicEntriesRequest Clone()
        {
            // The copy carries only the ID, since the request holds nothing else.
            GetDestinationDynamicEntriesRequest result = new GetDestinationDynamicEntriesRequest();
            result.DestID = this.DestID;
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
