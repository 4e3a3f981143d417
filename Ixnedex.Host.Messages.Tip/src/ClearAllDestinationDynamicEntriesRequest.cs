/*
 * Builds the request that asks for every dynamic entry of one destination to be cleared; its only
 * payload is a 16-bit destination ID. A caller sets DestID and then calls one of the Send
 * overloads. Each overload passes this object and a new empty response to OltCommunication.Send
 * and wraps the outcome in SendResult. SendResult rejects a successful reply that does not echo
 * the same DestID. Pack, Unpack, GetByteLength, Equals and Clone all work on that one field.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Clear all dynamic entries for a destination
    /// </summary>
    public sealed class ClearAllDestinationDynamicEntriesRequest : PackableBase, IMessageRequest, IEquatable<ClearAllDestinationDynamicEntriesRequest>, ICloneable
    {
        /// <summary>
        /// The only payload field. It is zero until set, and it is the sole value written to and
        /// read from the wire.
        /// </summary>
        private ushort destID;

        public ClearAllDestinationDynamicEntriesRequest()
            : base()
        {
                    destID = 0;
        }

        /// <summary>
        /// Runs the parameterless constructor first, then assigns the given ID through the
        /// property.
        /// </summary>
        public ClearAllDestinationDynamicEntriesRequest(ushort destID) 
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
            // The response class returns the same number, and the two must stay in step.
            get { return 472; }
        }

        /// <summary>
        /// Sends the message and returns the result.
        /// The default timeout is used.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            // A new response object is created on every call and passed along with this request.
            // SendResult later casts both back to their concrete types.
            return new SendResult(olt.Send(this, new ClearAllDestinationDynamicEntriesResponse()));
        }

        /// <summary>
        /// Sends the message and returns the result.
        /// The specified timeout is used.
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new ClearAllDestinationDynamicEntriesResponse(), timeout));
        }

        /// <summary>
        /// Sends the message and returns the result.
        /// The specified timeout is used.
        /// </summary>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new ClearAllDestinationDynamicEntriesResponse(), timeoutMs));
        }

        #region SendResult
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// The ID check runs as soon as the result is built. On success, a reply whose DestID
            /// differs from the request's makes this constructor throw IDFieldMismatchException, so
            /// the caller never receives a result object. Failed sends skip the check. Example:
            /// request DestID 5 and reply DestID 7 give "DestID value was 5, is now 7".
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

            public new ClearAllDestinationDynamicEntriesRequest Request
            {
                // The cast relies on the request handed to olt.Send being this type, which each
                // Send overload above ensures.
                get { return (ClearAllDestinationDynamicEntriesRequest)base.Request; }
            }

            public new ClearAllDestinationDynamicEntriesResponse Response
            {
                get { return (ClearAllDestinationDynamicEntriesResponse)base.Response; }
            }
        }
        #endregion


        /// <summary>
        /// Equality rests on DestID alone, and a null argument gives false.
        /// </summary>
        public bool Equals(ClearAllDestinationDynamicEntriesRequest other)
        {
            if (other == null)
                return false;

            return this.DestID == other.DestID;
        }

        public override void Pack(BinaryWriter writer)
        {
            // Writes the ID as one two-byte unsigned value. Unpack reads it back with ReadUInt16,
            // so the two must stay symmetric.
            writer.Write(DestID);
        }

        public override void Unpack(BinaryReader reader)
        {
            DestID = reader.ReadUInt16();
        }

        public int GetByteLength()
        {
            int result = 0;
            // Two bytes for DestID, matching what Pack writes.
            result += 2;
            return result;
        }

        public ClearAllDestinationDynamicEntriesRequest Clone()
        {
            // Builds the copy through the parameterless constructor and then the property, giving
            // a separate object with the same ID.
            ClearAllDestinationDynamicEntriesRequest result = new ClearAllDestinationDynamicEntriesRequest();
            result.DestID = this.DestID;
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
