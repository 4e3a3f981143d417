using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Response listing the links currently blocked on an OLT EPON port
    /// </summary>
    public sealed class GetListOfBlockedLinksResponse : PackableBase, IMessageResponse, IEquatable<GetListOfBlockedLinksResponse>
    {
        /// <summary>
        /// Constructs an empty GetListOfBlockedLinksResponse
        /// </summary>
        public GetListOfBlockedLinksResponse()
            :base()
        {
            // Both fields start non-null so Pack, Equals and Clone can dereference them without
            // checks; the setters keep that rule.
            this.port = new PortLabel();
            this.linkMacs = new BoundedList<MacAddress>();
        }

        PortLabel port;
        /// <summary>
        /// Gets or sets the OLT EPON port to control
        /// </summary>
        public PortLabel Port
        {
            get { return port; }
            set
            {
                // Null is refused so the port field is never null after construction.
                if (value == null)
                    throw new ArgumentNullException();

                port = value;
            }
        }

        BoundedList<MacAddress> linkMacs;
        /// <summary>
        /// Gets or sets the Blocked links
        /// </summary>
        public BoundedList<MacAddress> LinkMacs
        {
            get { return linkMacs; }
            set
            {
                // Null is refused for the same reason as Port; Pack and GetByteLength read the
                // list directly.
                if (value == null)
                    throw new ArgumentNullException();
                // A replacement list must carry the same entry bounds as the one built in the
                // constructor, so callers cannot widen or narrow the allowed count by swapping
                // lists.
                if (value.MinimumEntries != linkMacs.MinimumEntries || value.MaximumEntries != linkMacs.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                linkMacs = value;
            }
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            // Must match the request and the descriptor, which both use 69, so the response pairs
            // with its request.
            get { return 69; } //0x0045
        }

        #endregion

        #region IEquatable<GetListOfBlockedLinksResponse> Members

        /// <summary>
        /// Determines if this instance is equal to another
        /// </summary>
        /// <param name="other">The instance to compare this instance to</param>
        /// <returns>true if the instance are equal, false otherwise</returns>
        public bool Equals(GetListOfBlockedLinksResponse other)
        {
            if( other == null)
                return false;

            // Entries are compared with EntriesEqual rather than list reference equality, so two
            // responses holding equal MACs in the same order compare equal.
            return Port.Equals(other.Port)
                && LinkMacs.EntriesEqual(other.LinkMacs);
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Writes the message to a binary writer
        /// </summary>
        /// <param name="writer">The binary writer to pack the message into</param>
        public override void Pack(BinaryWriter writer)
        {
            // Port is written first and the MACs follow with no count, so the receiver can only
            // find the list's end from the payload length.
            Port.Pack(writer);
            for (int i = 0; i < linkMacs.Count; ++i)
                linkMacs[i].Pack(writer);
        }

        /// <summary>
        /// Reads the message from a binary reader
        /// </summary>
        /// <param name="reader">The binary reader to unpack the message from</param>
        public override void Unpack(BinaryReader reader)
        {
            Port.Unpack(reader);
            // Clearing first lets a reused instance be unpacked again without keeping entries from
            // an earlier payload.
            linkMacs.Clear();
            // With no count on the wire, every remaining byte after the port is read as MAC
            // entries. Anything else left in the stream is consumed too, and a trailing partial
            // entry throws when the reader runs out.
            while(reader.BaseStream.Position < reader.BaseStream.Length)
            {
                MacAddress item = new MacAddress();
                item.Unpack(reader);
                linkMacs.Add(item);
            }
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Gets the length of the message when sent over the OLT interface
        /// </summary>
        /// <returns>The byte length</returns>
        public int GetByteLength()
        {
            int byteLength = 0;
            byteLength += Port.GetByteLength();
            // Counts six bytes per entry, which agrees with Pack only while each MacAddress packs
            // to six bytes. For example, three blocked links add 18 bytes to the port's length.
            byteLength += 6*linkMacs.Count;
            return byteLength;
        }

        #endregion

        #region ICloneable<GetListOfBlockedLinksResponse> Members

        public GetListOfBlockedLinksResponse Clone()
        {
            GetListOfBlockedLinksResponse copy =  new GetListOfBlockedLinksResponse();
            // Port and list are cloned rather than shared, so changing the copy leaves this
            // instance untouched. Assigning the cloned list still passes the bounds check in the
            // setter.
            copy.Port = Port.Clone();
            copy.LinkMacs = LinkMacs.Clone();
            return copy;
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
