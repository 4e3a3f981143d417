/*
 * Holds the reply to message 515, which carries only the destination ID, packed as two
 * little-endian bytes. ToGetRequest turns it into a message-514 query for the same destination.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetPppoePlusEntryForDestinationBasedModesResponse : PackableBase, IMessageResponse, IEquatable<SetPppoePlusEntryForDestinationBasedModesResponse>
    {
        /// <summary>
        /// The only field; the request's SendResult compares it with the request's DestID after a
        /// successful send.
        /// </summary>
        private ushort destID;
        /// <summary>
        /// Target destination ID (0 for all destinations)
        /// </summary>
        public ushort DestID { get { return this.destID; } set { this.destID = value; } }

        public SetPppoePlusEntryForDestinationBasedModesResponse()
            : base()
        {
            this.destID = 0;
        }

        ushort IMessagePart.MessageID { get { return 515; } }
        public bool Equals(SetPppoePlusEntryForDestinationBasedModesResponse other)
        {
            if (other == null) return false;
            return this.DestID.Equals(other.DestID);
        }

        
        public override void Pack(System.IO.BinaryWriter writer)
        {
            writer.Write(this.DestID);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            this.DestID = reader.ReadUInt16();
        }

        /// <summary>
        /// Always 2 bytes, matching the single ushort written by Pack.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 2;
            return length;
        }

        public SetPppoePlusEntryForDestinationBasedModesResponse Clone()
        {
            SetPppoePlusEntryForDestinationBasedModesResponse result = new SetPppoePlusEntryForDestinationBasedModesResponse();
            result.DestID = this.DestID;
            return result;
        }
        object ICloneable.Clone() { return this.Clone(); }

        /// <summary>
        /// Copies only DestID, since that is the only field this reply holds.
        /// </summary>
        public GetPppoePlusEntryForDestinationBasedModesRequest ToGetRequest()
        {
            GetPppoePlusEntryForDestinationBasedModesRequest result = new GetPppoePlusEntryForDestinationBasedModesRequest();
            result.DestID = this.DestID;
            return result;
        }

        
        
    }
}
