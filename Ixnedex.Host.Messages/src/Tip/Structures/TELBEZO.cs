/*
 * Describes TELBEZO structures and enums to the message framework and implements two of the
 * structures. Each descriptor class names a structure or an enum. For structures, it returns field
 * descriptors whose GetValue and SetValue forward to the structure's properties, so fields can be
 * read and edited by name. TelbezoMulticastGroupDaVid extends the multicast group base with a MAC
 * destination address and a VLAN ID. It pins its label type to IdDaVid and packs its own fields
 * after the base ones. TelbezoAggregationVlan is a standalone structure of an EtherType followed
 * by a VLAN tag, counted as 4 bytes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Ranks this structure within the Telbezo category; the export lets MEF discover it as a
    /// descriptor factory.
    /// </summary>
    [Export(typeof(IDescriptorFactory))]
    internal class TelbezoMulticastGroupListAndLengthDescriptor : StructureDescriptor<TelbezoMulticastGroupListAndLength>
    {
        /// <summary>
        /// Passes length field info that names the Length field; the other structure descriptors in
        /// this file pass null.
        /// </summary>
        public TelbezoMulticastGroupListAndLengthDescriptor()
            : base("TelbezoMulticastGroupListAndLength", "Telbezo Multicast Group List And Length", "Holds a list of TELBEZO multicast groups and a length field", Categories.Telbezo, new TelbezoMulticastGroupListAndLengthLengthFieldInfo())
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { new TelbezoMulticastGroupListAndLength_LengthFieldDescriptor()
        , 		new TelbezoMulticastGroupListAndLength_GroupsFieldDescriptor()
         };
        }

        /// <summary>
        /// Points at the Length field with an offset of 0 and no options, unlike the OAM package's
        /// width, which uses OverrideLengthWithModifier.
        /// </summary>
        private class TelbezoMulticastGroupListAndLengthLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                get
                {
                    return new TelbezoMulticastGroupListAndLength_LengthFieldDescriptor();
                }
            }

            public int Add
            {
                get
                {
                    return 0;
                }
            }

            public LengthFieldOptions Options
            {
                get
                {
                    return LengthFieldOptions.None;
                }
            }

            public IList<byte> GetUnparsedBytes(object parent)
            {
                // Casts the parent, so any other parent type throws InvalidCastException.
                return ((TelbezoMulticastGroupListAndLength)parent).GetUnparsedBytes();
            }
        }
    }

    internal class TelbezoMulticastGroupListAndLength_LengthFieldDescriptor : FieldDescriptor<byte, TelbezoMulticastGroupListAndLength>
    {
        public TelbezoMulticastGroupListAndLength_LengthFieldDescriptor()
            : base("Length", "Length", "")
        {
        }

        /// <summary>
        /// Length is read-only through this descriptor, and there is no SetValue override, so
        /// callers that check CanSetValue see it as fixed.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override byte GetValue(TelbezoMulticastGroupListAndLength parent)
        {
            return parent.Length;
        }
    }

    /// <summary>
    /// Groups is typed as the list base, so any TelbezoMulticastGroupListBase subclass can be
    /// assigned through SetValue.
    /// </summary>
    internal class TelbezoMulticastGroupListAndLength_GroupsFieldDescriptor : FieldDescriptor<TelbezoMulticastGroupListBase, TelbezoMulticastGroupListAndLength>
    {
        public TelbezoMulticastGroupListAndLength_GroupsFieldDescriptor()
            : base("Groups", "Groups", "")
        {
        }

        public override TelbezoMulticastGroupListBase GetValue(TelbezoMulticastGroupListAndLength parent)
        {
            return parent.Groups;
        }

        public override void SetValue(TelbezoMulticastGroupListAndLength parent, TelbezoMulticastGroupListBase value)
        {
            parent.Groups = value;
        }
    }

    [Export(typeof(IDescriptorFactory))]
    internal class TelbezoMulticastGroupDaVidDescriptor : StructureDescriptor<TelbezoMulticastGroupDaVid>
    {
        public TelbezoMulticastGroupDaVidDescriptor()
            : base("TelbezoMulticastGroupDaVid", "Telbezo Multicast Group Da Vid", "Multicast label that is a user ID, MAC DA and VID", Categories.Telbezo, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Only Da and Vid are listed; the fields that come from the group base are not
            // described here.
            return new IFieldDescriptor[] { new TelbezoMulticastGroupDaVid_DaFieldDescriptor()
        , 		new TelbezoMulticastGroupDaVid_VidFieldDescriptor()
         };
        }
    }

    internal class TelbezoMulticastGroupDaVid_DaFieldDescriptor : FieldDescriptor<MacAddress, TelbezoMulticastGroupDaVid>
    {
        public TelbezoMulticastGroupDaVid_DaFieldDescriptor()
            : base("Da", "Da", "MAC destination address")
        {
        }

        public override MacAddress GetValue(TelbezoMulticastGroupDaVid parent)
        {
            return parent.Da;
        }

        /// <summary>
        /// Forwards to the Da property, whose setter rejects null.
        /// </summary>
        public override void SetValue(TelbezoMulticastGroupDaVid parent, MacAddress value)
        {
            parent.Da = value;
        }
    }

    internal class TelbezoMulticastGroupDaVid_VidFieldDescriptor : FieldDescriptor<UInt16, TelbezoMulticastGroupDaVid>
    {
        public TelbezoMulticastGroupDaVid_VidFieldDescriptor()
            : base("Vid", "Vid", "VLAN ID")
        {
        }

        public override UInt16 GetValue(TelbezoMulticastGroupDaVid parent)
        {
            return parent.Vid;
        }

        /// <summary>
        /// Any 16-bit value is stored as given; no VLAN range check is made here.
        /// </summary>
        public override void SetValue(TelbezoMulticastGroupDaVid parent, UInt16 value)
        {
            parent.Vid = value;
        }
    }

    [Export(typeof(IDescriptorFactory))]
    internal class TelbezoAggregationVlanDescriptor : StructureDescriptor<TelbezoAggregationVlan>
    {
        public TelbezoAggregationVlanDescriptor()
            : base("TelbezoAggregationVlan", "Telbezo Aggregation Vlan", "Telbezo Onu Aggregation Port Vlan", Categories.Telbezo, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Lists EtherType before VlanTag, the same order that Pack writes and Unpack reads
            // them.
            return new IFieldDescriptor[] { new TelbezoAggregationVlan_EtherTypeFieldDescriptor()
        , 		new TelbezoAggregationVlan_VlanTagFieldDescriptor()
         };
        }
    }

    internal class TelbezoAggregationVlan_EtherTypeFieldDescriptor : FieldDescriptor<UInt16, TelbezoAggregationVlan>
    {
        public TelbezoAggregationVlan_EtherTypeFieldDescriptor()
            : base("EtherType", "Ether Type", "Ethernet Type")
        {
        }

        public override UInt16 GetValue(TelbezoAggregationVlan parent)
        {
            return parent.EtherType;
        }

        public override void SetValue(TelbezoAggregationVlan parent, UInt16 value)
        {
            parent.EtherType = value;
        }
    }

    internal class TelbezoAggregationVlan_VlanTagFieldDescriptor : FieldDescriptor<VlanTag, TelbezoAggregationVlan>
    {
        public TelbezoAggregationVlan_VlanTagFieldDescriptor()
            : base("VlanTag", "Vlan Tag", "VLAN Tag")
        {
        }

        public override VlanTag GetValue(TelbezoAggregationVlan parent)
        {
            return parent.VlanTag;
        }

        public override void SetValue(TelbezoAggregationVlan parent, VlanTag value)
        {
            // Forwards to the VlanTag property, whose setter rejects null and raises
            // PropertyChanged only on a change.
            parent.VlanTag = value;
        }
    }

    [Export(typeof(IDescriptorFactory))]
    internal class Telbezo21VoipProtocolDescriptor : EnumDescriptor<Telbezo21VoipProtocol, Byte>
    {
        public Telbezo21VoipProtocolDescriptor()
            : base("Telbezo21VoipProtocol", "TELBEZO 2.1 VoIP Protocol", "TELBEZO 2.1 possible VoIP protocols", Categories.Telbezo, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[] { new EnumEntryDescriptor<byte>("H248", "H248", "H248", (byte)0)
        , 		new EnumEntryDescriptor<byte>("Sip", "SIP", "SIP", (byte)1)
         };
        }
    }

    [Export(typeof(IDescriptorFactory))]
    internal class Telbezo21RtpTidModeDescriptor : EnumDescriptor<Telbezo21RtpTidMode, Byte>
    {
        public Telbezo21RtpTidModeDescriptor()
            : base("Telbezo21RtpTidMode", "TELBEZO 2.1 RTP TID Mode", "Possible TELBEZO 2.1 RTP TID configuration modes", Categories.Telbezo, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[] { new EnumEntryDescriptor<byte>("Alignment", "Alignment", "", (byte)0)
        , 		new EnumEntryDescriptor<byte>("NonAlignment", "Non-Alignment", "", (byte)1)
         };
        }
    }

    /// <summary>
    /// Status values are 32-bit, unlike the byte-wide TELBEZO enums above. Entries run 0 to 10 in
    /// order, from Registring to NotActivated.
    /// </summary>
    [Export(typeof(IDescriptorFactory))]
    internal class Telbezo21IadPortStatusDescriptor : EnumDescriptor<Telbezo21IadPortStatus, UInt32>
    {
        public Telbezo21IadPortStatusDescriptor()
            : base("Telbezo21IadPortStatus", "TELBEZO 2.1 IAD Port Status", "TELBEZO 2.1 IAD Port Status", Categories.Telbezo, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<UInt32>> GetEntries()
        {
            return new EnumEntryDescriptor<UInt32>[] { 
                new EnumEntryDescriptor<UInt32>("Registring", "Registring", "Port is registring", (UInt32)0)
            , 	new EnumEntryDescriptor<UInt32>("Idle", "Idle", "Port is idle", (UInt32)1)
        	, 		new EnumEntryDescriptor<UInt32>("Pickup", "Pickup", "Pick up", (UInt32)2)
		    , 	new EnumEntryDescriptor<UInt32>("Dialing", "Dialing", "Dialing", (UInt32)3)
        	, 		new EnumEntryDescriptor<UInt32>("Ringing", "Ringing", "Ringing", (UInt32)4)
        	, 		new EnumEntryDescriptor<UInt32>("Ringback", "Ringback", "Ringing back", (UInt32)5)
            , 	new EnumEntryDescriptor<UInt32>("Connecting", "Connecting", "Connecting", (UInt32)6)
        	, 	new EnumEntryDescriptor<UInt32>("Connected", "Connected", "Connected", (UInt32)7)
            , 	new EnumEntryDescriptor<UInt32>("ReleasingConnection", "Releasing Connection", "Releasing Connection", (UInt32)8)
        	, 	new EnumEntryDescriptor<UInt32>("RegistrationFailure", "Registration Failure", "Port Registration Failure", (UInt32)9)
        	, 		new EnumEntryDescriptor<UInt32>("NotActivated", "Not Activated", "Port is not activated", (UInt32)10)
            };
        }
    }

    /// <summary>
    /// A multicast group label that carries a MAC destination address and a VLAN ID on top of the
    /// base group fields, with its label type pinned to IdDaVid.
    /// </summary>
    [Export(typeof(Structure))]
    [Export(typeof(ICustomType))]
    public class TelbezoMulticastGroupDaVid : TelbezoMulticastGroupBase, IEquatable<TelbezoMulticastGroupDaVid>
    {
        private MacAddress da;
        private ushort vid;

        public TelbezoMulticastGroupDaVid()
        {
            this.da = new MacAddress();
            this.vid = 0;
            // Set through base.LblType because this class's override setter only validates and
            // never stores.
            base.LblType = TelbezoMulticastLabelType.IdDaVid;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the label type and a fresh MacAddress
        /// are in place before the setters run.
        /// </summary>
        public TelbezoMulticastGroupDaVid(byte length, ushort userVlan, MacAddress da, ushort vid) : 
                this()
        {
            this.Length = length;
            this.UserVlan = userVlan;
            this.Da = da;
            this.Vid = vid;
        }

        public MacAddress Da
        {
            get
            {
                return this.da;
            }

            set
            {
                // The equality check comes first, so assigning the current address does nothing.
                // Null is then rejected, so Da stays non-null once constructed.
                if ((value == this.Da))
                {
                    return;
                }
                if ((value == null))
                {
                    throw new System.ArgumentNullException();
                }
                this.da = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Da"));
            }
        }

        public ushort Vid
        {
            get
            {
                return this.vid;
            }

            set
            {
                if ((value == this.Vid))
                {
                    return;
                }
                this.vid = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Vid"));
            }
        }

        public override TelbezoMulticastLabelType LblType
        {
            get
            {
                return base.LblType;
            }

            set
            {
                // Any other label type throws; IdDaVid itself is accepted but stored nowhere,
                // since the constructor already set it.
                if ((value != TelbezoMulticastLabelType.IdDaVid))
                {
                    throw new Ixnedex.Host.MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from IdDaVid");
                }
            }
        }

        public bool Equals(TelbezoMulticastGroupDaVid other)
        {
            if ((other == null))
            {
                return false;
            }
            // Checks the base fields first, then Da and Vid; any mismatch returns false.
            if (base.Equals(other) && this.Da.Equals(other.Da))
            {
                return this.Vid.Equals(other.Vid);
            }
            return false;
        }

        public override bool Equals(TelbezoMulticastGroupBase other)
        {
            // The type check accepts subclasses, so comparing against a group of another label
            // type returns false instead of throwing.
            return ((other != null) && typeof(TelbezoMulticastGroupDaVid).IsAssignableFrom(other.GetType()) && this.Equals(((TelbezoMulticastGroupDaVid)(other))));
        }

        public override void Pack(BinaryWriter writer)
        {
            // The base fields come first, then the address and the VID, which
            // GetSpecificByteLength counts as 6 and 2 bytes.
            base.Pack(writer);
            this.Da.Pack(writer);
            writer.Write(this.Vid);
        }

        public TelbezoMulticastGroupDaVid CloneSpecific()
        {
            // A new instance already has LblType IdDaVid, so only Length, UserVlan, Da and Vid are
            // copied; Da is cloned so the two copies do not share an address object.
            TelbezoMulticastGroupDaVid clone = new TelbezoMulticastGroupDaVid();
            clone.Length = this.Length;
            clone.UserVlan = this.UserVlan;
            clone.Da = this.Da.Clone();
            clone.Vid = this.Vid;
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            int byteLength = 0;
            // Counts only this class's fields: 6 for the address and 2 for the VID, 8 in all.
            byteLength = (byteLength + 6);
            byteLength = (byteLength + 2);
            return byteLength;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Fills the existing MacAddress in place rather than assigning a new one, so the
                // Da setter and its change event do not run for the address.
                this.Da.Unpack(reader);
            }
            catch (System.Exception)
            {
                // Each field gets its own MessageUnpackException name, so a short stream reports
                // whichever field ran out of bytes.
                throw new MessageUnpackException("Da");
            }
            try
            {
                this.Vid = reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("Vid");
            }
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    /// <summary>
    /// A standalone structure, outside the multicast group hierarchy: an EtherType followed by a
    /// VLAN tag.
    /// </summary>
    [Export(typeof(Structure))]
    [Export(typeof(ICustomType))]
    public class TelbezoAggregationVlan : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, System.ICloneable, System.IEquatable<TelbezoAggregationVlan>
    {
        private ushort etherType;
        private VlanTag vlanTag;

        public TelbezoAggregationVlan()
        {
            this.etherType = 0;
            // The tag starts as a fresh VlanTag, so Unpack can fill it in place and the property
            // is never null.
            this.vlanTag = new VlanTag();
        }

        public TelbezoAggregationVlan(ushort etherType, VlanTag vlanTag) : 
                this()
        {
            this.EtherType = etherType;
            this.VlanTag = vlanTag;
        }

        public ushort EtherType
        {
            get
            {
                return this.etherType;
            }

            set
            {
                if ((value == this.EtherType))
                {
                    return;
                }
                this.etherType = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("EtherType"));
            }
        }

        public VlanTag VlanTag
        {
            get
            {
                return this.vlanTag;
            }

            set
            {
                if ((value == this.VlanTag))
                {
                    return;
                }
                if ((value == null))
                {
                    throw new System.ArgumentNullException();
                }
                this.vlanTag = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VlanTag"));
            }
        }

        public bool Equals(TelbezoAggregationVlan other)
        {
            if ((other == null))
            {
                return false;
            }
            // Both EtherType and the tag's own Equals must match.
            return (this.EtherType.Equals(other.EtherType) && this.VlanTag.Equals(other.VlanTag));
        }

        public override void Pack(BinaryWriter writer)
        {
            // Wire order is EtherType, then the tag; Unpack reads them in the same order.
            writer.Write(this.EtherType);
            this.VlanTag.Pack(writer);
        }

        /// <summary>
        /// Typed clone; the tag is cloned too, so changing one copy's tag does not reach the other.
        /// </summary>
        public TelbezoAggregationVlan Clone()
        {
            TelbezoAggregationVlan clone = new TelbezoAggregationVlan();
            clone.EtherType = this.EtherType;
            clone.VlanTag = this.VlanTag.Clone();
            return clone;
        }

        /// <summary>
        /// A fixed 4 bytes: 2 for EtherType and 2 counted for the tag.
        /// </summary>
        public int GetByteLength()
        {
            int byteLength = 0;
            byteLength = (byteLength + 2);
            byteLength = (byteLength + 2);
            return byteLength;
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.EtherType = reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("EtherType");
            }
            try
            {
                // The tag is filled in place, so the VlanTag setter and its change event do not
                // run here, and any failure inside it is reported as VlanTag.
                this.VlanTag.Unpack(reader);
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("VlanTag");
            }
        }

        /// <summary>
        /// ICloneable callers get the same copy, tag included, through this explicit
        /// implementation.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }

}
