/*
 * Response half of message 512: it holds a DestID and its list of PPPoE entries, and all
 * serialization and comparison are left to the base class. Clone and ToAddRequest call
 * Entries.Clone() rather than reusing the list reference.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetPppoeEntriesResponse : GetPppoeEntriesResponseBase, IMessageResponse, IEquatable<GetPppoeEntriesResponse>
    {
        public GetPppoeEntriesResponse()
        {
        }

        /// <summary>
        /// Must equal the request's ID 512 for the pair to form one message type.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 512; } }

        public bool Equals(GetPppoeEntriesResponse other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }
        
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int byteCount = base.GetByteLength();
            return byteCount;
        }

        /// <summary>
        /// Uses Entries.Clone() rather than sharing the list reference with the source.
        /// </summary>
        public GetPppoeEntriesResponse Clone()
        {
            GetPppoeEntriesResponse cloneTarget = new GetPppoeEntriesResponse();
            cloneTarget.DestID = DestID;
            cloneTarget.Entries = Entries.Clone();
            return cloneTarget;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds an add request from fetched data, so entries read from a destination can be sent
        /// back with the same DestID.
        /// </summary>
        public AddPppoeEntriesRequest ToAddRequest()
        {
            AddPppoeEntriesRequest returnMessage = new AddPppoeEntriesRequest();
            returnMessage.DestID = DestID;
            returnMessage.Entries = Entries.Clone();
            return returnMessage;
        }
    }
}
