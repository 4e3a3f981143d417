/*
 * Implements the trunk variant of the port VLAN TLV. The base class carries Mode, and this
 * subclass pins it to Trunk. It adds a default EtherType, a default VlanTag and a bounded list of
 * trunk table entries. Pack writes the base part, then EtherType, tag and each entry.
 * GetSpecificByteLength counts those same trailing bytes. UnpackClassifiedFields reads them back,
 * taking entries until the stream ends. Equals and Clone cover the base part and all three fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.ComponentModel.Design.Serialization;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class TelbezoOnuPortVlanTrunk : TelbezoOnuPortVlanTlv, IEquatable<TelbezoOnuPortVlanTrunk>
    {
        private UInt16 etherType;
        private VlanTag vlanTag;
        /// <summary>
        /// Its Minimum/MaximumEntries come from the default BoundedList constructor, and the Trunk
        /// setter only accepts lists with the same bounds.
        /// </summary>
        private BoundedList<TelbezoOnuPortVlanTrunkTable> trunk;

        public TelbezoOnuPortVlanTrunk() :
            base()
        {
            this.etherType = 0;
            this.vlanTag = new VlanTag();
            this.trunk = new BoundedList<TelbezoOnuPortVlanTrunkTable>();
            // Assigns through base.Mode because this class's Mode setter only validates and never
            // stores a value.
            base.Mode = TelbezoOnuPortVlanMode.Trunk;
        }
        public TelbezoOnuPortVlanTrunk(UInt16 etherType, VlanTag vlanTag, IEnumerable<TelbezoOnuPortVlanTrunkTable> trunk) :
            this()
        {
            this.EtherType = etherType;
            this.VlanTag = vlanTag;
            // Adds to the existing list rather than replacing it, so the bounds set in the default
            // constructor stay in force.
            this.Trunk.AddRange(trunk);
        }
        public TelbezoOnuPortVlanTrunk(UInt16 etherType, VlanTag vlanTag, params TelbezoOnuPortVlanTrunkTable[] trunk) :
            this()
        {
            this.EtherType = etherType;
            this.VlanTag = vlanTag;
            this.Trunk.AddRange(trunk);
        }

        
        public UInt16 EtherType
        {
            get { return this.etherType; }
            set
            {
                if (value == this.EtherType)
                    return;
                this.etherType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EtherType"));
            }
        }
        
        public VlanTag VlanTag
        {
            get { return this.vlanTag; }
            set
            {
                if (value == this.VlanTag)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                this.vlanTag = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VlanTag"));
            }
        }
        
        public BoundedList<TelbezoOnuPortVlanTrunkTable> Trunk
        {
            get { return this.trunk; }
            set
            {
                if (value == this.Trunk)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // Replacement lists must carry identical bounds. For example, a list built with
                // different limits is refused with ArgumentException before the field changes.
                if ((value.MinimumEntries != this.trunk.MinimumEntries) || (value.MaximumEntries != this.trunk.MaximumEntries))
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
					this.trunk = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Trunk"));
            }
        }

        public override TelbezoOnuPortVlanMode Mode
        {
            get { return base.Mode; }
            set
            {
                // Trunk is accepted silently and stored nowhere, since base.Mode already holds
                // Trunk. Any other mode throws.
                if (value != TelbezoOnuPortVlanMode.Trunk)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Trunk");
            }
        }

        public bool Equals(TelbezoOnuPortVlanTrunk other)
        {
            if (other == null)
                return false;
            
            // Defers to the base class before comparing the trunk-specific fields.
            if (!base.Equals(other))
                return false;
            if (!this.EtherType.Equals(other.EtherType))
                return false;
            if (!this.VlanTag.Equals(other.VlanTag))
                return false;
            // EntriesEqual is used so two distinct list objects can still compare equal.
            if (!this.Trunk.EntriesEqual(other.Trunk))
                return false;

            return true;
        }

        public override bool Equals(TelbezoOnuPortVlanTlv other)
        {
            // IsAssignableFrom lets subclasses of TelbezoOnuPortVlanTrunk match. Any other TLV
            // type returns false without a cast.
            return (other != null) && (typeof(TelbezoOnuPortVlanTrunk).IsAssignableFrom(other.GetType())) && this.Equals((TelbezoOnuPortVlanTrunk)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            // The base part goes first, and the entries are written last with no count. This
            // matches UnpackClassifiedFields, which relies on the entries running to the end of
            // the stream.
            base.Pack(writer);
                writer.Write(this.EtherType);
                this.VlanTag.Pack(writer);
                for (Int32 i = 0; i < this.Trunk.Count; i++)
                {
                    this.Trunk[i].Pack(writer);
                }
        }

        /// <summary>
        /// The new instance already has Mode Trunk from its constructor. The cloned list passes the
        /// Trunk setter's bounds check as long as it keeps the original bounds.
        /// </summary>
        public TelbezoOnuPortVlanTrunk CloneSpecific()
        {
            TelbezoOnuPortVlanTrunk that = new TelbezoOnuPortVlanTrunk();
            that.EtherType = this.EtherType;
            that.VlanTag = this.VlanTag.Clone();
            that.Trunk = this.Trunk.Clone();
            return that;

        }

        /// <summary>
        /// Counts only the bytes written after base.Pack: 2 for EtherType, 2 for the tag and 4 per
        /// entry. For example, 3 entries give 2 + 2 + 12 = 16.
        /// </summary>
        protected override Int32 GetSpecificByteLength()
        {
            Int32  byteLength = 0;
            byteLength += 2;
            byteLength += 2;
            byteLength += 4 * this.Trunk.Count;
            return byteLength;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                this.EtherType = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("EtherType");
            }
            try
            {
                this.VlanTag.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VlanTag");
            }
            try
            {
                    // Clearing first means a repeated Unpack replaces the entries instead of
                    // appending to the old ones.
                    this.Trunk.Clear();
                    // With no entry count on the wire, every remaining byte in the stream is taken
                    // as entries. Trailing data after the trunk would be parsed as more entries.
                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        TelbezoOnuPortVlanTrunkTable value = new TelbezoOnuPortVlanTrunkTable();
                        value.Unpack(reader);
                        this.Trunk.Add(value);
                    }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Trunk", ex.FailurePath);
            }
        }
        /// <summary>
        /// The object-typed override hands back the strongly typed copy from CloneSpecific.
        /// </summary>
        override public Object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
