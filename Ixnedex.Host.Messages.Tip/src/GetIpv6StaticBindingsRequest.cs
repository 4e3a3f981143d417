using OltCommunicationLib;
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Retrieve OLT IPv6 static bindings
    /// </summary>
    public sealed class GetIpv6StaticBindingsRequest : PackableBase, IMessageRequest, IEquatable<GetIpv6StaticBindingsRequest>
    {
        /// <summary>
        /// The request and its response share this ID, and the descriptor repeats it; all three
        /// must change together.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x01E5; } }

        /// <summary>
        /// Destination ID
        /// </summary>
        private UInt16 destID;
        
        /// <summary>
        /// Initialize GetIpv6StaticBindingsRequest to default values
        /// </summary>
        public GetIpv6StaticBindingsRequest()
        {
            // Zero is only the default; a request built this way addresses destination 0 until
            // DestID is set.
            this.destID = 0;
        }

        /// <summary>
        /// Initialize GetIpv6StaticBindingsRequest to specific values
        /// </summary>
        /// <param name="destID">Destination ID</param>
        public GetIpv6StaticBindingsRequest(UInt16 destID)
        : this()
        {
            this.DestID = destID;
        }

        /// <summary>
        /// Destination ID
        /// </summary>
        public UInt16 DestID { get { return destID; } set { destID = value; } }

        /// <summary>
        /// Wrapper to hide inherited methods
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                :base(result)
            {
                // A successful reply must echo the DestID that was sent, so a reply meant for
                // another destination surfaces as an exception rather than as data. Failed sends
                // skip the check because Response may not be filled.
                if(IsSuccess && !Request.DestID.Equals(Response.DestID))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID));
            }

            /// <summary>
            /// These hide the base members so callers get the typed request and response without
            /// casting; the casts hold because Send always pairs this request with its own response
            /// type.
            /// </summary>
            new public GetIpv6StaticBindingsRequest Request { get { return (GetIpv6StaticBindingsRequest)base.Request; } }
            new public GetIpv6StaticBindingsResponse Response { get { return (GetIpv6StaticBindingsResponse)base.Response; } }
        }

        /// <summary>
        /// Send GetIpv6StaticBindingsRequest request; wait for GetIpv6StaticBindingsResponse response message with configured timeout
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh response object is passed in for the reply to be unpacked into, so every
            // send starts from default values.
            return new SendResult(olt.Send(this, new GetIpv6StaticBindingsResponse()));
        }

        /// <summary>
        /// Send GetIpv6StaticBindingsRequest request; wait for GetIpv6StaticBindingsResponse response message with configured timeout
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetIpv6StaticBindingsResponse(), timeout));
        }

        /// <summary>
        /// Send GetIpv6StaticBindingsRequest request; wait for GetIpv6StaticBindingsResponse response message with configured timeout
        /// </summary>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetIpv6StaticBindingsResponse(), timeoutMs));
        }
         
        /// <summary>
        /// Tests for equality with given object
        /// </summary>
        /// <param name="other">GetIpv6StaticBindingsRequest to compare against</param>
        /// <returns>true if equal, false otherwise</returns>
        public bool Equals(GetIpv6StaticBindingsRequest other)
        {
            if (other == null)
                return false;

            // Only DestID takes part in equality because it is the request's only field.
            return (this.DestID.Equals(other.DestID));
        }

        /// <summary>
        /// Write current GetIpv6StaticBindingsRequest to a byte writer
        /// </summary>
        /// <param name="writer">Byte writer to write to</param>
        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes the UInt16 as 2 bytes, least significant first; Unpack must read
            // the same width in the same order.
            writer.Write(DestID); // DestID 
        }

        /// <summary>
        /// Loads current GetIpv6StaticBindingsRequest from a byte reader
        /// </summary>
        /// <param name="reader">Byte reader to read from</param>
        public override void Unpack(BinaryReader reader)
        {
            this.DestID = reader.ReadUInt16(); // DestID 
        }

        /// <summary>
        /// Calculates and returns the byte length needed for current GetIpv6StaticBindingsRequest
        /// </summary>
        /// <returns>Byte length needed for current GetIpv6StaticBindingsRequest</returns>
        public int GetByteLength()
        {
            // The total must match what Pack writes: 2 bytes for DestID.
            int length = 0;

            length += 2; // DestID

            return length;
        }

        /// <summary>
        /// Creates a deep copy of current GetIpv6StaticBindingsRequest
        /// </summary>
        /// <returns>Copy of current GetIpv6StaticBindingsRequest</returns>
        public GetIpv6StaticBindingsRequest Clone()
        {
            GetIpv6StaticBindingsRequest clone = new GetIpv6StaticBindingsRequest();
            // A value copy is enough for a deep copy, since UInt16 is a value type.
            clone.DestID = this.DestID;
            return clone;
        }

        /// <summary>
        /// Creates a deep copy of current object
        /// </summary>
        /// <returns>Copy of current object</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
