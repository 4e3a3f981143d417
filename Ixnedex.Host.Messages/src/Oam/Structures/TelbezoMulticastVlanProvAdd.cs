/*
 * Represents the Add variant of multicast VLAN provisioning, whose payload is a variable-length
 * list of VLAN tags. The constructor fixes the Operation classifier to Add and starts an empty
 * list, and the other constructors append the given tags. Pack writes the tags back to back after
 * the base part, and GetSpecificByteLength counts two bytes per tag. UnpackClassifiedFields reads
 * tags until the stream ends, so the number of tags is implied by the remaining bytes rather than
 * by a count field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public partial class TelbezoMulticastVlanProvAdd : TelbezoMulticastVlanProv, IEquatable<TelbezoMulticastVlanProvAdd>
    {
        /// <summary>
        /// Replacements must carry the same entry bounds as the list created in the constructor.
        /// </summary>
        private BoundedList<VlanTag> multicastVlans;

        public TelbezoMulticastVlanProvAdd()
        {
            multicastVlans = new BoundedList<VlanTag>();
            base.Operation = TelbezoMulticastVlanOperation.Add;                              //Classifier
        }

        public TelbezoMulticastVlanProvAdd(IEnumerable<VlanTag> multicastVlans)
            : this()
        {
            MulticastVlans.AddRange(multicastVlans);
        }

        /// <summary>
        /// Calling with no arguments passes an empty array, which leaves the list empty.
        /// </summary>
        public TelbezoMulticastVlanProvAdd(params VlanTag[] multicastVlans)
            : this()
        {
            MulticastVlans.AddRange(multicastVlans);
        }

        public BoundedList<VlanTag> MulticastVlans
        {
            get { return multicastVlans; }
            set
            {
                if (ReferenceEquals(value, MulticastVlans))
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // Bounds are compared with the list currently held, so they stay those of the
                // default-constructed list for the life of the instance.
                if (value.MinimumEntries != multicastVlans.MinimumEntries || value.MaximumEntries != multicastVlans.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                multicastVlans = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MulticastVlans"));
            }
        }

        public override TelbezoMulticastVlanOperation Operation
        {
            get
            {
                return base.Operation;
            }
            set
            {
                if (value != TelbezoMulticastVlanOperation.Add)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Add");
            }
        }

        public bool Equals(TelbezoMulticastVlanProvAdd other)
        {
            if (other == null)
                return false;

            // Compares list entries, not list references.
            return base.Equals(other)
                && MulticastVlans.EntriesEqual(other.MulticastVlans);
        }

        public override bool Equals(TelbezoMulticastVlanProv other)
        {
            return other != null
                && typeof(TelbezoMulticastVlanProvAdd).IsAssignableFrom(other.GetType())
                && Equals((TelbezoMulticastVlanProvAdd)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            for(int i = 0; i < MulticastVlans.Count; i++)
                MulticastVlans[i].Pack(writer);
        }

        public TelbezoMulticastVlanProvAdd CloneSpecific()
        {
            TelbezoMulticastVlanProvAdd clone = new TelbezoMulticastVlanProvAdd();
            // The clone is assigned through the setter, so the cloned list must keep the original
            // bounds or the bound check throws.
            clone.MulticastVlans = MulticastVlans.Clone();
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // Two bytes per tag; for example, three VLANs give 6 bytes.
            length += 2 * MulticastVlans.Count;
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // MulticastVlans
            try
            {
                // Clearing first makes unpacking replace the tags already present instead of
                // appending to them.
                MulticastVlans.Clear();
                // Every remaining byte in the stream is taken as tag data, so the stream must end
                // where this structure ends; reading Position and Length also needs a seekable
                // stream.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    VlanTag curr = new VlanTag();
                    curr.Unpack(reader);
                    MulticastVlans.Add(curr);
                }
            }
            catch(Exception)
            {
                // Any failure, including a tag cut short at the end of the stream, becomes a
                // MessageUnpackException naming MulticastVlans with no inner path.
                throw new MessageUnpackException("MulticastVlans");
            }
            
        }

        public override Object Clone()
        {
            return CloneSpecific();
        }
    }
}
