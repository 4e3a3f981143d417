namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using Ixnedex.Host.MessageFramework;
    using Utilities;
    using Ixnedex.Host.Messages.Tip.Structures;
    
    /// <summary>
    /// Reply holding one terminal's MAC and three counted lists, packed in order: MAC, uplink
    /// groups, downlink port groups, flooding queue sizes.
    /// </summary>
    public sealed class GetOnuQueueConfigurationResponse : PackableBase, IMessageResponse, IEquatable<GetOnuQueueConfigurationResponse>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GetOnuQueueConfigurationResponse"/> class.
        /// </summary>
        public GetOnuQueueConfigurationResponse()
        {
            // Initialize fields
            this.onuMac = new MacAddress();

            // Initialize collections
            this.upLinks = new BoundedList<OnuQueueConfigGroup>(-1, 8);

            // Each list is built with its own bounds: up to 8 uplinks, 4 downlink ports and 1
            // flooding queue size; the setters below keep these bounds fixed.
            this.dnPorts = new BoundedList<OnuQueueConfigGroup>(-1, 4);

            this.floodingQueueSizes = new BoundedList<byte>(-1, 1);

        }
        
        #endregion
        #region OnuMac

        private MacAddress onuMac;
        
        public MacAddress OnuMac
        {
            [DebuggerStepThrough]
            get { return this.onuMac; }
            [DebuggerStepThrough]
            set
            {
                // A null MAC would break Pack, Equals and Clone.
                if (value == null) { throw new ArgumentNullException(); }

                this.onuMac = value;
            }            
        }
        #endregion
        #region UpLinks
        private BoundedList<OnuQueueConfigGroup> upLinks;
        /// <summary>
        /// Gets the number of items in the UpLinks array
        /// </summary>
        public byte UpLinksCount
        {
            // The byte cast is lossless while the list stays within its maximum of 8.
            [DebuggerStepThrough]
            get { return (byte) this.UpLinks.Count; }
        }

        public BoundedList<OnuQueueConfigGroup> UpLinks
        {
            [DebuggerStepThrough]
            get { return this.upLinks; }

            [DebuggerStepThrough]
            set
            {
                if (value == null) { throw new ArgumentNullException(); }

                // Verify all limitations are same as before
                if (value.MinimumEntries != this.upLinks.MinimumEntries || value.MaximumEntries != this.upLinks.MaximumEntries)
                {
                    // Swapping in a list with other bounds would let the wire limits drift, so
                    // only lists with the same bounds are accepted.
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.upLinks = value;
            }
        }
        #endregion
        #region DnPorts
        private BoundedList<OnuQueueConfigGroup> dnPorts;
        /// <summary>
        /// Gets the number of items in the DnPorts array
        /// </summary>
        public byte DnPortsCount
        {
            // The byte cast is lossless while the list stays within its maximum of 4.
            [DebuggerStepThrough]
            get { return (byte) this.DnPorts.Count; }
        }

        public BoundedList<OnuQueueConfigGroup> DnPorts
        {
            [DebuggerStepThrough]
            get { return this.dnPorts; }

            [DebuggerStepThrough]
            set
            {
                if (value == null) { throw new ArgumentNullException(); }

                // Verify all limitations are same as before
                if (value.MinimumEntries != this.dnPorts.MinimumEntries || value.MaximumEntries != this.dnPorts.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.dnPorts = value;
            }
        }
        #endregion
        #region FloodingQueueSizes
        private BoundedList<byte> floodingQueueSizes;
        /// <summary>
        /// Gets the number of items in the FloodingQueueSizes array
        /// </summary>
        public byte FloodingQueueSizesCount
        {
            // The byte cast is lossless while the list stays within its maximum of 1.
            [DebuggerStepThrough]
            get { return (byte) this.FloodingQueueSizes.Count; }
        }

        public BoundedList<byte> FloodingQueueSizes
        {
            [DebuggerStepThrough]
            get { return this.floodingQueueSizes; }

            [DebuggerStepThrough]
            set
            {
                if (value == null) { throw new ArgumentNullException(); }

                // Verify all limitations are same as before
                if (value.MinimumEntries != this.floodingQueueSizes.MinimumEntries || value.MaximumEntries != this.floodingQueueSizes.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.floodingQueueSizes = value;
            }
        }
        #endregion

        #region Implementation of IMessagePart
        ushort IMessagePart.MessageID
        {
            // Matches the request's ID so the reply pairs with GetOnuQueueConfigurationRequest.
            [DebuggerStepThrough]
            get { return 0x57; }
        }
        #endregion

        #region Implementation of IEquatable<GetOnuQueueConfigurationResponse>

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// True if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        public bool Equals(GetOnuQueueConfigurationResponse other)
        {
            if (ReferenceEquals(other, null)) { return false; }

            // Lists are compared entry by entry, so two separate lists holding equal items count
            // as equal.
            return this.OnuMac.Equals(other.OnuMac) && this.UpLinks.EntriesEqual(other.UpLinks) && this.DnPorts.EntriesEqual(other.DnPorts) && this.FloodingQueueSizes.EntriesEqual(other.FloodingQueueSizes);
        }
        #endregion

        #region Implementation of IPackable

        /// <summary>
        /// Packs this instance into a stream
        /// </summary>
        /// <param name="writer">The stream.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Write order must match Unpack exactly: MAC, then each list written as a count byte
            // followed by its items.
            this.OnuMac.Pack(writer);

            // Send UpLinks count
            writer.Write(this.UpLinksCount);

            // Send UpLinks items
            for (int i=0; i < this.UpLinks.Count; i++)
            {
                this.UpLinks[i].Pack(writer);
            }

            // Send DnPorts count
            writer.Write(this.DnPortsCount);

            // Send DnPorts items
            for (int i=0; i < this.DnPorts.Count; i++)
            {
                this.DnPorts[i].Pack(writer);
            }

            // Send FloodingQueueSizes count
            writer.Write(this.FloodingQueueSizesCount);

            // Send FloodingQueueSizes items
            for (int i=0; i < this.FloodingQueueSizes.Count; i++)
            {
                // Each flooding queue size is one raw byte with no framing.
                writer.Write(this.FloodingQueueSizes[i]);
            }

        }

        /// <summary>
        /// Unpacks this instance from a stream
        /// </summary>
        /// <param name="reader">The stream.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads fields in the same order Pack wrote them; a mismatch would shift every later
            // field.
            this.OnuMac.Unpack(reader);

            // Read UpLinks count
            byte upLinksCount = reader.ReadByte();

            // Clear existing UpLinks items
            this.UpLinks.Clear();
            // Read UpLinks items
            while (this.UpLinks.Count < upLinksCount)
            {
                OnuQueueConfigGroup item = new OnuQueueConfigGroup();
                item.Unpack(reader);
                this.UpLinks.Add(item);
            }

            // Read DnPorts count
            byte dnPortsCount = reader.ReadByte();

            // Clear existing DnPorts items
            this.DnPorts.Clear();
            // Read DnPorts items
            while (this.DnPorts.Count < dnPortsCount)
            {
                OnuQueueConfigGroup item = new OnuQueueConfigGroup();
                item.Unpack(reader);
                this.DnPorts.Add(item);
            }

            // Read FloodingQueueSizes count
            byte floodingQueueSizesCount = reader.ReadByte();

            // Clear existing FloodingQueueSizes items
            this.FloodingQueueSizes.Clear();
            // Read FloodingQueueSizes items
            while (this.FloodingQueueSizes.Count < floodingQueueSizesCount)
            {
                // Each flooding size takes exactly one byte, matching Pack.
                byte item = reader.ReadByte();
                this.FloodingQueueSizes.Add(item);
            }

        }
        #endregion
        #region Implementation of IHasByteLength

        /// <summary>
        /// Gets the byte length for this type. 
        /// </summary>
        /// <returns>The byte length for this type.</returns>
        /// <remarks>Some implementing types may not know exactly how long their included
        /// objects will be until they are actually packed, this should be treated as as 
        /// accurate estimate, and not used to determine actual packed byte length</remarks>
        public int GetByteLength()
        {
            // Example: with 2 uplink groups of n bytes each, no downlink ports and 1 flooding
            // size, the total is 6 + 1 + 2n + 1 + 1 + 1 = 10 + 2n.
            int ret = 0;
            unchecked
            {
                // OnuMac                
                ret += 6;
                // Arrays are preceeded by count byte
                ret++;
                // All UpLinks entries
                for (int i = 0; i < this.UpLinks.Count; i++)
                {
                    ret += this.UpLinks[i].GetByteLength();
                }
                // Arrays are preceeded by count byte
                ret++;
                // All DnPorts entries
                for (int i = 0; i < this.DnPorts.Count; i++)
                {
                    ret += this.DnPorts[i].GetByteLength();
                }
                // Arrays are preceeded by count byte
                ret++;
                // Flooding sizes add one byte each.
                ret += this.FloodingQueueSizes.Count;
            }
            return ret;
        }
        #endregion
            #region Implementation of ICloneable
        /// <summary>
        /// Creates a new instance with the same values as this instance
        /// </summary>
        /// <returns>A new instance with the same values as this instance</returns>
        public GetOnuQueueConfigurationResponse Clone()
        {
            GetOnuQueueConfigurationResponse ret = new GetOnuQueueConfigurationResponse();
            // Every field is cloned so the copy shares no list or MAC with this instance; the
            // setters accept these clones because Clone keeps the same bounds.
            ret.OnuMac = this.OnuMac.Clone();
            ret.UpLinks = this.UpLinks.Clone();
            ret.DnPorts = this.DnPorts.Clone();
            ret.FloodingQueueSizes = this.FloodingQueueSizes.Clone();
            return ret;
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
        #region ToSetRequestConversion

        /// <summary>
        /// Populates a new <see cref="SetOnuQueueConfigurationRequest"/> message with the values in this <see cref="GetOnuQueueConfigurationResponse"/>
        /// </summary>
        /// <returns>A new <see cref="SetOnuQueueConfigurationRequest"/> message containing the same values, where applicable</returns>
        public SetOnuQueueConfigurationRequest ToSetRequest()
        {
            SetOnuQueueConfigurationRequest message = new SetOnuQueueConfigurationRequest();                       
            message.OnuMac = this.OnuMac.Clone();
            // The set request's list setters must accept lists with these bounds, so both messages
            // need the same limits.
            message.UpLinks = this.UpLinks.Clone();
            message.DnPorts = this.DnPorts.Clone();
            message.FloodingQueueSizes = this.FloodingQueueSizes.Clone();
            return message;
        }
        #endregion
    }
}
