/*
 * Holds message 515, which writes a destination's PPPoE+ tag bytes, and packs it in the same
 * layout as the get reply. Each Send overload pairs the request with a new empty set response and
 * sends both over an OltCommunication. The outcome is wrapped in SendResult, whose constructor
 * rejects a successful reply that names a different destination. ToGetResponse copies the fields
 * back into the get reply type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Manage destination-based PPPoE+ entries
    /// </summary>
    public sealed class SetPppoePlusEntryForDestinationBasedModesRequest : PackableBase, IMessageRequest, IEquatable<SetPppoePlusEntryForDestinationBasedModesRequest>
    {
        /// <summary>
        /// Typed view over SendMessageResponse; the DestID check runs in the constructor, so a
        /// caller holding a SendResult from a successful send knows both sides agree on the
        /// destination.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Checked only on success; a mismatch throws IDFieldMismatchException naming both
                // values, e.g. "DestID value was 5, is now 0".
                if (base.IsSuccess) 
                {
                    if (!this.Request.DestID.Equals(this.Response.DestID)) throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID));
                }
            }

            /// <summary>
            /// Casts through object so the base-typed Request and Response come back as the
            /// concrete types; the cast throws if the base holds another type.
            /// </summary>
            public new SetPppoePlusEntryForDestinationBasedModesRequest Request { get { return (SetPppoePlusEntryForDestinationBasedModesRequest)(object)base.Request; } }
            public new SetPppoePlusEntryForDestinationBasedModesResponse Response { get { return (SetPppoePlusEntryForDestinationBasedModesResponse)(object)base.Response; } }
        }


        private ushort destID;
        /// <summary>
        /// Target destination ID (0 for all destinations)
        /// </summary>
        public ushort DestID { get { return this.destID; } set { this.destID = value; } }
        /// <summary>
        /// Number of elements in Tag Value
        /// </summary>
        public byte TagValueCount { get { return (byte)this.TagValue.Count; } }
        /// <summary>
        /// Never null after construction; the TagValue setter rejects null and any list whose
        /// MinimumEntries or MaximumEntries differ from the current one.
        /// </summary>
        private BoundedList<byte> tagValue;
        /// <summary>
        /// Relay-Session-ID TAG value
        /// </summary>
        public BoundedList<byte> TagValue { get { return this.tagValue; } set { if (value == null) throw new ArgumentNullException(); if (value.MinimumEntries != this.tagValue.MinimumEntries || value.MaximumEntries != this.tagValue.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); this.tagValue = value; } }

        public SetPppoePlusEntryForDestinationBasedModesRequest()
            : base()
        {
            this.destID = 0;
            this.tagValue = new BoundedList<byte>();
        }


        /// <summary>
        /// Chains to the default constructor first so the tag list exists before AddRange appends
        /// the given bytes to it.
        /// </summary>
        public SetPppoePlusEntryForDestinationBasedModesRequest(ushort destID, IEnumerable<byte> tagValue)
            : this()
        {
            this.DestID = destID;
            this.TagValue.AddRange(tagValue);
        }

        ushort IMessagePart.MessageID { get { return 515; } }


        /// <summary>
        /// The three overloads differ only in how the timeout is given; each passes a new
        /// SetPppoePlusEntryForDestinationBasedModesResponse along with the request.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetPppoePlusEntryForDestinationBasedModesResponse()));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetPppoePlusEntryForDestinationBasedModesResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetPppoePlusEntryForDestinationBasedModesResponse(), timeoutMs));
        }

        public bool Equals(SetPppoePlusEntryForDestinationBasedModesRequest other)
        {
            if (other == null) return false;
            return this.DestID.Equals(other.DestID) && this.TagValue.EntriesEqual(other.TagValue);
        }


        /// <summary>
        /// Layout is DestID (2 bytes, little-endian), count (1 byte), then tag bytes; DestID 0x0102
        /// with one tag 0x7F packs as 02 01 01 7F, four bytes.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            writer.Write(this.DestID);
            writer.Write(this.TagValueCount);
            for (int i0 = 0; i0 < this.TagValue.Count; i0++) writer.Write(this.TagValue[i0]);
        }

        /// <summary>
        /// Reads the count first, clears old entries, then loops until the list reaches the count;
        /// a count of 0 leaves the list empty.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            this.DestID = reader.ReadUInt16();
            byte tagValueCount = reader.ReadByte();
            this.TagValue.Clear();
            while (TagValue.Count < tagValueCount) { byte item = reader.ReadByte(); this.TagValue.Add(item); }
        }

        /// <summary>
        /// Three fixed bytes plus one per tag byte, e.g. 3 + 4 = 7 for four tags.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 2;
            length += 1;
            length += this.TagValue.Count;
            return length;
        }

        /// <summary>
        /// Clones the tag list so the copy does not share the list instance with this request.
        /// </summary>
        public SetPppoePlusEntryForDestinationBasedModesRequest Clone()
        {
            SetPppoePlusEntryForDestinationBasedModesRequest result = new SetPppoePlusEntryForDestinationBasedModesRequest();
            result.DestID = this.DestID;
            result.TagValue = this.TagValue.Clone();
            return result;
        }
        object ICloneable.Clone() { return this.Clone(); }


        /// <summary>
        /// Inverse of the get reply's ToSetRequest: the same DestID and a cloned tag list, placed
        /// in a message-514 reply.
        /// </summary>
        public GetPppoePlusEntryForDestinationBasedModesResponse ToGetResponse()
        {
            GetPppoePlusEntryForDestinationBasedModesResponse result = new GetPppoePlusEntryForDestinationBasedModesResponse();
            result.DestID = this.DestID;
            result.TagValue = this.TagValue.Clone();
            return result;
        }


    }
}
