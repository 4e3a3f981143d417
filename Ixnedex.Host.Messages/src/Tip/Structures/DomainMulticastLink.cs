/*
 * Holds one multicast link of a domain, an allocation option plus two short lists of 16-bit path
 * IDs, and converts it to and from bytes. Properties raise change notifications only when a value
 * actually changes, and the list setters accept only lists with the same bounds as those built in
 * the constructor. Pack writes the option, then each list as a one-byte count followed by its IDs.
 * Unpack reads the same order back, and GetByteLength computes the size Pack produces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class DomainMulticastLink : 
        PackableNotifyBase, 
        ICustomType, 
        IEquatable<DomainMulticastLink>,
        ICloneable
    {
        DomainLinkAllocOption allocOption;
        BoundedList<UInt16> floodingPathIDs;
        BoundedList<UInt16> ipmcPathIDs;

        /// <summary>
        /// Creates a new DomainMulticastLink with all fields set to their default values.
        /// </summary>
        public DomainMulticastLink()
            : base()
        {
            // Defaults are broadcast allocation and two empty lists, each built with bounds (-1,
            // 4); a replacement list must match these bounds to pass the list setters.
            allocOption = DomainLinkAllocOption.UseBroadcast;
            floodingPathIDs = new BoundedList<UInt16>(-1, 4);
            ipmcPathIDs = new BoundedList<UInt16>(-1, 4);
        }

        /// <summary>
        /// Creates a new DomainMulticastLink with all fields set to the given values.
        /// </summary>
        public DomainMulticastLink(DomainLinkAllocOption allocOption, IEnumerable<UInt16> floodingPathIDs, IEnumerable<UInt16> ipmcPathIDs)
            : this()
        {
            // Values go through the properties, so a non-default option raises a change
            // notification, and IDs are appended to the lists created by this().
            AllocOption = allocOption;
            FloodingPathIDs.AddRange(floodingPathIDs);
            IpmcPathIDs.AddRange(ipmcPathIDs);
        }

        /// <summary>
        /// Creates a new DomainMulticastLink with all fields set to the given values,
        /// the IPMC path IDs being passed as separate arguments.
        /// </summary>
        public DomainMulticastLink(DomainLinkAllocOption allocOption, IEnumerable<UInt16> floodingPathIDs, params UInt16[] ipmcPathIDs)
            : this()
        {
            // Same as the other overload; params lets the IPMC IDs be listed directly, e.g. new
            // DomainMulticastLink(opt, flooding, 10, 20).
            AllocOption = allocOption;
            FloodingPathIDs.AddRange(floodingPathIDs);
            IpmcPathIDs.AddRange(ipmcPathIDs);
        }

        public DomainLinkAllocOption AllocOption
        {
            get
            {
                return allocOption;
            }
            set
            {
                // Assigning the current value returns early, so no change notification is raised.
                if (value == AllocOption)
                {
                    return;
                }

                allocOption = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AllocOption"));
            }

        }

        public byte FloodingPathIDsCount
        {
            get
            {
                // Derived from the list, with no setter; this byte is what Pack writes ahead of
                // the IDs, and Unpack uses the byte it reads as the number of IDs to take.
                return (byte)FloodingPathIDs.Count;
            }
        }

        /// <summary>
        /// Flooding paths and rules
        /// </summary>
        public BoundedList<UInt16> FloodingPathIDs
        {
            get
            {
                return floodingPathIDs;
            }
            set
            {
                // Assigning the list already held is a no-op and null is rejected. A list whose
                // MinimumEntries or MaximumEntries differ from the current list's throws, so the
                // bounds set in the constructor can't change through this setter.
                if (value == FloodingPathIDs)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                if ((value.MinimumEntries != floodingPathIDs.MinimumEntries)
                        || (value.MaximumEntries != floodingPathIDs.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                floodingPathIDs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FloodingPathIDs"));
            }

        }

        public byte IpmcPathIDsCount
        {
            get
            {
                return (byte)IpmcPathIDs.Count;
            }
        }

        /// <summary>
        /// IPMC paths and rules
        /// </summary>
        public BoundedList<UInt16> IpmcPathIDs
        {
            get
            {
                return ipmcPathIDs;
            }
            set
            {
                // Same rules as FloodingPathIDs: the same list is a no-op, null throws, and the
                // bounds must match.
                if (value == IpmcPathIDs)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                if ((value.MinimumEntries != ipmcPathIDs.MinimumEntries)
                        || (value.MaximumEntries != ipmcPathIDs.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                ipmcPathIDs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IpmcPathIDs"));
            }

        }

        #region IEquatable<DomainMulticastLink> Members

        /// <summary>
        /// Indicates whether this instance of DomainMulticastLink is equal to
        /// another instance of DomainMulticastLink.
        /// </summary>
        /// <param name="other">An instance of DomainMulticastLink to compare with this one.</param>
        /// <returns>Indication of whether the instances are equal.</returns>
        public bool Equals(DomainMulticastLink other)
        {
            if (other == null)
                return false;

            bool result = true;

            // All three comparisons run with no early exit, and the lists are compared through
            // EntriesEqual.
            result &= AllocOption.Equals(other.AllocOption);
            result &= FloodingPathIDs.EntriesEqual(other.FloodingPathIDs);
            result &= IpmcPathIDs.EntriesEqual(other.IpmcPathIDs);

            return result;
        }


        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs the message into a sequence of bytes, using a binary writer.
        /// </summary>
        /// <param name="writer">
        ///     A binary writer object to write the resulting byte into.
        /// </param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Layout is the option as a 16-bit value, the flooding count byte and its IDs, then
            // the IPMC count byte and its IDs; BinaryWriter writes the 16-bit values
            // little-endian.
            writer.Write(((UInt16)AllocOption));
            writer.Write(FloodingPathIDsCount);
            for (int i = 0; i < FloodingPathIDs.Count; i++)
            {
                writer.Write(FloodingPathIDs[i]);
            }
            writer.Write(IpmcPathIDsCount);
            for (int i = 0; i < IpmcPathIDs.Count; i++)
            {
                writer.Write(IpmcPathIDs[i]);
            }
        }

        #endregion

        #region ICloneable Members

        public DomainMulticastLink Clone()
        {
            DomainMulticastLink clone = new DomainMulticastLink();
            // The copies go through the setters, so each cloned list must carry the same bounds as
            // the new clone's lists or the setter throws.
            clone.AllocOption = AllocOption;
            clone.FloodingPathIDs = FloodingPathIDs.Clone();
            clone.IpmcPathIDs = IpmcPathIDs.Clone();
            return clone;
        }

        #endregion

        #region IHasByteLength Members

        public int GetByteLength()
        {
            int byteLength = 0;
            // Sizes follow Pack: 2 for the option, 1 per count byte and 2 per ID. With one
            // flooding ID and two IPMC IDs: 2 + 1 + 2 + 1 + 4 = 10 bytes.
            byteLength += 2;
            byteLength += 1;
            byteLength += (2 * FloodingPathIDs.Count);
            byteLength += 1;
            byteLength += (2 * IpmcPathIDs.Count);
            return byteLength;
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Unpacks a message from a sequence of bytes, using a binary reader.
        /// </summary>
        /// <param name="reader">
        ///     A binary reader object to read the message's bytes from.
        /// </param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Each field is read in its own try block, so a failure such as the stream ending
            // early is rethrown as a MessageUnpackException naming that field. Fields already read
            // stay updated when a later one fails.
            try
            {
                // Casting the raw value to the enum does no check, so a number with no named
                // DomainLinkAllocOption member is accepted as is.
                AllocOption = (DomainLinkAllocOption)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("AllocOption");
            }

            byte numFloodingPathIDs = 0;

            try
            {
                numFloodingPathIDs = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FloodingPathIDsCount");
            }

            try
            {
                // The list is cleared, then filled until it holds the count just read; a count of
                // 0 leaves it empty.
                FloodingPathIDs.Clear();
                while (FloodingPathIDs.Count < numFloodingPathIDs)
                {
                    UInt16 item = reader.ReadUInt16();
                    FloodingPathIDs.Add(item);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FloodingPathIDs");
            }

            byte numIpmcPathIDs = 0;

            try
            {
                numIpmcPathIDs = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("IpmcPathIDsCount");
            }

            try
            {
                // Same pattern as the flooding list, using the second count byte.
                IpmcPathIDs.Clear();
                while (IpmcPathIDs.Count < numIpmcPathIDs)
                {
                    UInt16 item = reader.ReadUInt16();
                    IpmcPathIDs.Add(item);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("IpmcPathIDs");
            }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Explicit ICloneable implementation that returns the typed Clone result as object.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
