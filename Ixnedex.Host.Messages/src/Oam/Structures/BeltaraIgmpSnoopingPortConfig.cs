/*
 * Holds an IGMP snooping port setting made of two single-byte fields and packs them as exactly two
 * bytes in a fixed order. Pack, Unpack and GetByteLength agree on that layout: group count first,
 * then relative queue, one byte each. Property setters raise change notifications only when a
 * value really changes. Both Clone methods return a new object with the same two values.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class BeltaraIgmpSnoopingPortConfig : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<BeltaraIgmpSnoopingPortConfig>
    {
        private byte numberOfIgmpGroups;
        private byte relativeQueueForClassification;

        /// <summary>
        /// Sets the fields directly, so building a default object raises no change notifications.
        /// </summary>
        public BeltaraIgmpSnoopingPortConfig()
        {
            this.numberOfIgmpGroups = 0;
            this.relativeQueueForClassification = 0;
        }

        public BeltaraIgmpSnoopingPortConfig(byte numberOfIgmpGroups, byte relativeQueueForClassification) 
            : this()
        {
            // Assigns through the properties, so any non-zero argument raises a change
            // notification during construction.
            this.NumberOfIgmpGroups = numberOfIgmpGroups;
            this.RelativeQueueForClassification = relativeQueueForClassification;
        }

        public byte NumberOfIgmpGroups
        {
            get { return this.numberOfIgmpGroups; }
            set
            {
                // Skipping equal values means OnPropertyChanged runs only for real changes.
                if (value == this.NumberOfIgmpGroups)
                {
                    return;
                }

                this.numberOfIgmpGroups = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("NumberOfIgmpGroups"));
            }
        }

        public byte RelativeQueueForClassification
        {
            get { return this.relativeQueueForClassification; }
            set
            {
                if (value == this.RelativeQueueForClassification)
                {
                    return;
                }

                this.relativeQueueForClassification = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("RelativeQueueForClassification"));
            }
        }

        public bool Equals(BeltaraIgmpSnoopingPortConfig other)
        {
            if (!ReferenceEquals(other, null))
            {
                // Equal only when both bytes match. A null argument returns false.
                return this.NumberOfIgmpGroups.Equals(other.NumberOfIgmpGroups) &&
                       this.RelativeQueueForClassification.Equals(other.RelativeQueueForClassification);
            }

            return false;
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The write order fixes the wire layout and must match the read order in Unpack.
            writer.Write(this.NumberOfIgmpGroups);
            writer.Write(this.RelativeQueueForClassification);
        }

        public BeltaraIgmpSnoopingPortConfig Clone()
        {
            BeltaraIgmpSnoopingPortConfig clone = new BeltaraIgmpSnoopingPortConfig();

            clone.NumberOfIgmpGroups = this.NumberOfIgmpGroups;
            clone.RelativeQueueForClassification = this.RelativeQueueForClassification;
            return clone;
        }

        /// <summary>
        /// Always 2, one byte per field, matching what Pack writes and Unpack reads.
        /// </summary>
        public int GetByteLength()
        {
            int total = 0;
            total += 1;
            total += 1;
            return total;
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Separate try blocks let the unpack error name the exact field that failed. If the
            // stream ends after one byte, the error names RelativeQueueForClassification.
            try
            {
                this.NumberOfIgmpGroups = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumberOfIgmpGroups");
            }

            try
            {
                this.RelativeQueueForClassification = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RelativeQueueForClassification");
            }
        }

        /// <summary>
        /// The explicit ICloneable implementation returns the typed clone, so both routes give the
        /// same copy.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
