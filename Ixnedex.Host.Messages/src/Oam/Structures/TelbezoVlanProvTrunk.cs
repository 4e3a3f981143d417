/*
 * Represents the Trunk mode of a TELBEZO VLAN provisioning entry: a default VLAN followed by any
 * number of permitted VLANs, all packed after the base class's data. Mode is pinned to Trunk by
 * storing it on the base in the constructor and rejecting other values in the overriding setter.
 * GetSpecificByteLength, Pack and UnpackClassifiedFields each handle the default VLAN first and
 * then the list. The list is read until the reader's stream is exhausted, so its size on the wire
 * comes from the bytes available rather than from a count field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework; 

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoVlanProvTrunk
            :
                TelbezoVlanProvBase,
                IEquatable<TelbezoVlanProvTrunk>
    {
        public TelbezoVlanProvTrunk()
            : base()
        {
            // Both fields start as non-null objects so the PermittedVlans setter can read the
            // current list's bounds.
            defaultVlan = new TelbezoVlanElement();
            permittedVlans = new BoundedList<TelbezoVlanElement>();
            base.Mode = TelbezoVlanMode.Trunk;
        }

        public TelbezoVlanProvTrunk(TelbezoVlanElement defaultVlan, IEnumerable<TelbezoVlanElement> permittedVlans)
            : this()
        {
            // Assigned through the setter, so a null default VLAN throws ArgumentNullException.
            DefaultVlan = defaultVlan;
            PermittedVlans.AddRange(permittedVlans);
        }

        public TelbezoVlanProvTrunk(TelbezoVlanElement defaultVlan, params TelbezoVlanElement[] permittedVlans)
            : this()
        {
            DefaultVlan = defaultVlan;
            this.PermittedVlans.AddRange(permittedVlans);
        }

        private TelbezoVlanElement defaultVlan;

        public TelbezoVlanElement DefaultVlan
        {
            get
            {
                return defaultVlan;
            }
            set
            {
                if (value == DefaultVlan)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                defaultVlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DefaultVlan"));
            }
        }

        private BoundedList<TelbezoVlanElement> permittedVlans;

        public BoundedList<TelbezoVlanElement> PermittedVlans
        {
            get
            {
                return permittedVlans;
            }
            set
            {
                if (value == PermittedVlans)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // A replacement list must keep the same entry limits as the current one.
                if (value.MinimumEntries != permittedVlans.MinimumEntries ||
                    value.MaximumEntries != permittedVlans.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                permittedVlans = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PermittedVlans"));
            }
        }

        public override TelbezoVlanMode Mode
        {
            get
            {
                return base.Mode;

            }
            set
            {
                // Reassigning Trunk does nothing; other modes throw.
                if (value != TelbezoVlanMode.Trunk)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Trunk");
                }
            }
        }

        public bool Equals(TelbezoVlanProvTrunk other)
        {
            if (other == null)
            {
                return false;
            }
            if (!base.Equals(other))
            {
                return false;
            }
            // After the base comparison, the default VLAN and the permitted list are compared by
            // value.
            if (!DefaultVlan.Equals(other.DefaultVlan))
            {
                return false;
            }
            if (!PermittedVlans.EntriesEqual(other.PermittedVlans))
            {
                return false;
            }
            return true;
        }

        public override bool Equals(TelbezoVlanProvBase other)
        {
            if (other == null)
            {
                return false;
            }
            if (!typeof(TelbezoVlanProvTrunk).IsAssignableFrom(other.GetType()))
            {
                return false;
            }
            return Equals((TelbezoVlanProvTrunk)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            // Order matters: UnpackClassifiedFields reads the default VLAN before the list, so
            // Pack writes it first too.
            base.Pack(writer);
            DefaultVlan.Pack(writer);
            for (int i = 0; i < PermittedVlans.Count; i++)
            {
                PermittedVlans[i].Pack(writer);
            }
        }

        public TelbezoVlanProvTrunk CloneSpecific()
        {
            TelbezoVlanProvTrunk ret = new TelbezoVlanProvTrunk();
            // Deep-copies both VLAN parts; Mode comes from the new object's constructor.
            ret.DefaultVlan = DefaultVlan.Clone();
            ret.PermittedVlans = PermittedVlans.Clone();
            return ret;
        }

        protected override int GetSpecificByteLength()
        {
            int ret = 0;
            // Counts 4 bytes for the default VLAN and 4 per permitted VLAN, so three permitted
            // VLANs give 4 + 12 = 16.
            ret += 4;
            ret += (4 * PermittedVlans.Count);
            return ret;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // The default VLAN is filled in place. A failure inside it is rewrapped with the
                // DefaultVlan path and the inner FailurePath.
                DefaultVlan.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("DefaultVlan", ex.FailurePath);
            }
            try
            {
                PermittedVlans.Clear();
                // Elements are read until the stream's Position reaches its Length, so no count
                // byte is needed. Only a MessageUnpackException is rewrapped under PermittedVlans.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    TelbezoVlanElement listItem = new TelbezoVlanElement();
                    listItem.Unpack(reader);
                    PermittedVlans.Add(listItem);
                }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("PermittedVlans", ex.FailurePath);
            }
        }

        public override object Clone() { return CloneSpecific(); }
    }
}
