namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.IO;
    using MessageFramework;
    using Utilities;

    /// <summary>
    /// A structure which represents IGMP snooping configuration (per port).
    /// </summary>
    public sealed class OnuIgmpSnoopingPortCfg : PackableBase, ICustomType, IEquatable<OnuIgmpSnoopingPortCfg>
    {
        /// <summary>
        /// Maxmimum number of IGMP groups.
        /// </summary>
        private byte numIgmpGroups;

        /// <summary>
        /// Queue index for classification.
        /// </summary>
        private byte queueForClassification;

        /// <summary>
        /// Initializes a new instance of the <see cref="OnuIgmpSnoopingPortCfg"/> class.
        /// </summary>
        public OnuIgmpSnoopingPortCfg()
        {
            // A default instance is zero in both fields, and it packs as two zero bytes.
            this.numIgmpGroups = 0;
            this.queueForClassification = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnuIgmpSnoopingPortCfg"/> class.
        /// </summary>
        /// <param name="numIgmpGroups">Maxmimum number of IGMP groups.</param>
        /// <param name="queueForClassification">Queue index for classification.</param>
        public OnuIgmpSnoopingPortCfg(byte numIgmpGroups, byte queueForClassification) : this()
        {
            // Values are assigned through the properties, which accept any byte.
            this.NumIgmpGroups = numIgmpGroups;
            this.QueueForClassification = queueForClassification;
        }

        /// <summary>
        /// Gets or sets maximum number of IGMP groups.
        /// </summary>
        public byte NumIgmpGroups
        {
            get
            {
                return this.numIgmpGroups;
            }

            set
            {
                this.numIgmpGroups = value;
            }
        }

        /// <summary>
        /// Gets or sets queue index for classification.
        /// </summary>
        public byte QueueForClassification
        {
            get
            {
                return this.queueForClassification;
            }

            set
            {
                this.queueForClassification = value;
            }
        }

        /// <summary>
        /// Determines whether or not this instance and a specified <see cref="OnuIgmpSnoopingPortCfg"/>
        /// object have the same value.
        /// </summary>
        /// <param name="other">The object to be compared to this instance.</param>
        /// <returns>
        /// true if the value of this instance is the same as the value of the 
        /// other parameter, otherwise false.
        /// </returns>
        public bool Equals(OnuIgmpSnoopingPortCfg other)
        {
            if (other == null)
            {
                return false;
            }

            // Two instances are equal only when both byte fields match.
            return this.NumIgmpGroups.Equals(other.NumIgmpGroups)
                && this.QueueForClassification.Equals(other.QueueForClassification);
        }

        /// <summary>
        /// Writes this instance to a <see cref="BinaryWriter"/> stream.
        /// </summary>
        /// <param name="writer">The writer object to write this instance to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire order is the group count byte, then the queue byte. Unpack must read in the
            // same order.
            writer.Write(this.NumIgmpGroups);
            writer.Write(this.QueueForClassification);
        }

        /// <inheritdoc />
        public OnuIgmpSnoopingPortCfg Clone()
        {
            // Both fields are bytes, so a field-by-field copy gives a fully independent clone.
            var clone = new OnuIgmpSnoopingPortCfg();

            clone.NumIgmpGroups = this.NumIgmpGroups;
            clone.QueueForClassification = this.QueueForClassification;

            return clone;
        }

        /// <summary>
        /// Retrieves the length of this instance in bytes.
        /// </summary>
        /// <returns>The length of this instance in bytes.</returns>
        public int GetByteLength()
        {
            // The length is fixed at 1 + 1 = 2 bytes, matching the two bytes written by Pack.
            int length = 0;

            length += sizeof(byte);
            length += sizeof(byte);

            return length;
        }

        /// <summary>
        /// Reads the contents of a <see cref="BinaryReader"/> object and sets the value of this 
        /// instance to the data read.
        /// </summary>
        /// <param name="reader">The reader object to read the contents from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Each field is read as one raw byte, so any value from 0 to 255 is accepted.
            this.NumIgmpGroups = reader.ReadByte();
            this.QueueForClassification = reader.ReadByte();
        }

        /// <summary>
        /// Returns a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        object ICloneable.Clone()
        {
            // The explicit ICloneable implementation returns the typed clone.
            return this.Clone();
        }
    }
}
