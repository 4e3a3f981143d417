/*
 * Builds the request that asks for every static entry of one destination to be cleared, carrying
 * just a 16-bit destination ID. After DestID is set, any Send overload hands this object and a
 * fresh empty response to OltCommunication.Send, with the default timeout, a TimeSpan or
 * milliseconds. SendResult then wraps the outcome and refuses a successful reply whose DestID
 * differs. The ID travels as two bytes in Pack and Unpack, and equality and cloning use the same
 * single field.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Clear all static entries for a destination
    /// </summary>
    public sealed class ClearAllDestinationStaticEntriesRequest : PackableBase, IMessageRequest, IEquatable<ClearAllDestinationStaticEntriesRequest>, ICloneable
    {
        /// <summary>
        /// Sole payload field, zero until assigned.
        /// </summary>
        private ushort destID;

        public ClearAllDestinationStaticEntriesRequest()
            : base()
        {
                    destID = 0;
        }

        /// <summary>
        /// Chains to the parameterless constructor, then sets the ID through the property.
        /// </summary>
        public ClearAllDestinationStaticEntriesRequest(ushort destID) 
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
            // Must match the message ID of ClearAllDestinationStaticEntriesResponse and of its
            // descriptor.
            get { return 471; }
        }

        /// <summary>
        /// Sends the message and returns the result.
        /// The default timeout is used.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            // A new response instance is created per call, so a reply is never unpacked into an
            // object from an earlier send.
            return new SendResult(olt.Send(this, new ClearAllDestinationStaticEntriesResponse()));
        }

        /// <summary>
        /// Sends the message and returns the result.
        /// The specified timeout is used.
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new ClearAllDestinationStaticEntriesResponse(), timeout));
        }

        /// <summary>
        /// Sends the message and returns the result.
        /// The specified timeout is used.
        /// </summary>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new ClearAllDestinationStaticEntriesResponse(), timeoutMs));
        }

        #region SendResult
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Only a successful send is checked. If the reply's DestID differs from the request's,
            /// the constructor throws IDFieldMismatchException instead of completing. Example:
            /// sending DestID 12 and getting 3 back reports "DestID value was 12, is now 3".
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

            public new ClearAllDestinationStaticEntriesRequest Request
            {
                // The cast holds because every Send overload passes this request type.
                get { return (ClearAllDestinationStaticEntriesRequest)base.Request; }
            }

            public new ClearAllDestinationStaticEntriesResponse Response
            {
                get { return (ClearAllDestinationStaticEntriesResponse)base.Response; }
            }
        }
        #endregion


        /// <summary>
        /// Compares DestID only, and a null argument returns false.
        /// </summary>
        public bool Equals(ClearAllDestinationStaticEntriesRequest other)
        {
            if (other == null)
                return false;

            return this.DestID == other.DestID;
        }

        public override void Pack(BinaryWriter writer)
        {
            // Writes one two-byte unsigned value, which Unpack reads back with ReadUInt16.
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

        public ClearAllDestinationStaticEntriesRequest Clone()
        {
            // The copy is built through the parameterless constructor and then given the same ID.
            ClearAllDestinationStaticEntriesRequest result = new ClearAllDestinationStaticEntriesRequest();
            result.DestID = this.DestID;
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
