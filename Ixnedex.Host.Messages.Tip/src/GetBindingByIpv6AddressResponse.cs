namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;
    using Ixnedex.Host.Messages.Tip.Structures;
    using Ixnedex.Host.MessageFramework;

    using IPv6AddressBasedBindingList = Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.IPv6AddressBasedBinding>;
    /// <summary>
    /// Generated class for message 489.
    /// </summary>
    public sealed class GetBindingByIpv6AddressResponse
        : PackableBase, Ixnedex.Host.MessageFramework.IMessageResponse, IEquatable<GetBindingByIpv6AddressResponse>
    {
        #region Constructors

        /// <summary>
        /// Creates a new <see cref="GetBindingByIpv6AddressResponse"/> instance.
        /// </summary>
        public GetBindingByIpv6AddressResponse()
        {
            // Both fields start non-null, so Pack, Equals and the Entries setter can use them
            // without null checks.
            this.clientAddr = new Utilities.Ipv6Address();
            this.entries = new IPv6AddressBasedBindingList();
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the value of the ClientAddr field.
        /// </summary>
        /// <value>The client address.</value>
        public Utilities.Ipv6Address ClientAddr
        {
            get { return clientAddr; }
            set
            {
                if (value == (Utilities.Ipv6Address)null) throw new ArgumentNullException();
                clientAddr = value;
            }
        }

        /// <summary>
        /// Gets the value of the EntriesCount field.
        /// </summary>
        public ushort EntriesCount
        {
            // This is not stored. It is derived from Entries, so the count on the wire always
            // matches the list. The cast to ushort wraps if the list holds more than 65535 items;
            // for example, 65536 items would be written as 0.
            get { return (ushort)Entries.Count; }
        }

        /// <summary>
        /// Gets or sets the value of the Entries field.
        /// </summary>
        /// <value>The entries.</value>
        public IPv6AddressBasedBindingList Entries
        {
            get { return entries; }
            set
            {
                if ((object)value == null) throw new ArgumentNullException();
                // A replacement list must have the same bounds as the current one. This keeps the
                // bounds from the constructor even after a setter call or a Clone.
                if (value.MinimumEntries != entries.MinimumEntries
                    || value.MaximumEntries != entries.MaximumEntries)
                {
                    throw new ArgumentException(
                        "MinimumEntries and MaximumEntries must match current value");
                }
                entries = value;
            }
        }
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID { get { return 489; } }
        #endregion

        #region Public Methods

        /// <summary>
        /// Compares one instance of <see cref="GetBindingByIpv6AddressResponse"/> to another.
        /// </summary>
        /// <param name="other">The instance to compare to.</param>
        /// <returns><c>true</c> if the instances are equal, <c>false</c> if not.</returns>
        public bool Equals(GetBindingByIpv6AddressResponse other)
        {
            if ((object)other == null) return false;

            // Entries are compared by content with EntriesEqual and not by list reference.
            return
                ClientAddr.Equals((object)other.ClientAddr)
                && Entries.EntriesEqual(other.Entries)
            ;
        }

        /// <summary>
        /// Pack the instance on the <see cref="BinaryWriter"/> stream.
        /// </summary>
        /// <param name="writer">The stream to write the instance to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is the 16-byte address, then a 2-byte count, then each entry. Unpack and
            // GetByteLength follow the same order.
            ClientAddr.Pack(writer);

            writer.Write(EntriesCount);
            for (int index = 0; index < Entries.Count; index++)
            {
                Entries[index].Pack(writer);
            }

        }

        /// <summary>
        /// Unpacks the instance from the <see cref="BinaryReader"/> stream.
        /// </summary>
        /// <param name="reader">The stream to read the instance from.</param>
        public override void Unpack(BinaryReader reader)
        {
            ClientAddr.Unpack(reader);

            // The count comes from the wire before any entries are read. A count of 0 leaves
            // Entries empty.
            ushort tmpEntriesCount = reader.ReadUInt16();
            // Clear is needed because Unpack may run on an instance that already holds entries.
            // Without it, old entries would be kept in front of the new ones.
            Entries.Clear();
            // The loop stops on the list count and not on a separate counter. If Add ever rejects
            // an item because of MaximumEntries, the failure shows up as an exception from Add.
            while (Entries.Count < tmpEntriesCount)
            {
                IPv6AddressBasedBinding item = new IPv6AddressBasedBinding();
                item.Unpack(reader);
                Entries.Add(item);
            }
        }

        /// <summary>
        /// Gets the length of the byte representation of this instance.
        /// </summary>
        /// <returns>The length</returns>
        public int GetByteLength()
        {
            int length = 0;

            // 16 bytes for ClientAddr.
            length += 16;

            length += 2; // EntriesCount

            // Entries may differ in length, so each one is asked for its own size. For example, 3
            // entries of 20 bytes each give 16 + 2 + 60 = 78.
            for (int index = 0; index < Entries.Count; index++)
            {
                length += Entries[index].GetByteLength();
            }

            return length;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Creates a new instance that is equal to this one.
        /// </summary>
        /// <returns>An instance of <see cref="GetBindingByIpv6AddressResponse"/>.</returns>
        public GetBindingByIpv6AddressResponse Clone()
        {
            GetBindingByIpv6AddressResponse clone = new GetBindingByIpv6AddressResponse();

            clone.ClientAddr = ClientAddr.Clone();
            // This goes through the Entries setter, so the cloned list must keep the same bounds.
            clone.Entries = Entries.Clone();

            return clone;
        }
        #endregion
        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region Fields

        #region clientAddr
        private Utilities.Ipv6Address clientAddr;
        #endregion
        #region entries
        private IPv6AddressBasedBindingList entries;
        #endregion
        #endregion
    }
}
