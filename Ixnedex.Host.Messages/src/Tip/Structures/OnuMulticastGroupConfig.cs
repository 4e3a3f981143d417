/*
 * Holds one ONU multicast group entry (domain ID, port bitmap, reserved byte, join state and group
 * label) and converts it to and from a binary stream. Pack, GetByteLength and Unpack all follow
 * the same field order and sizes, so a change to one must be mirrored in the other two. Every
 * property setter returns early when the value is unchanged and otherwise raises PropertyChanged.
 * The descriptor classes let generic code list the fields by name and read or write each one
 * through the matching property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// <para>
    /// ONU multicast group config
    /// </para>
    /// </summary>
    public class OnuMulticastGroupConfig : PackableNotifyBase, ICustomType, IEquatable<OnuMulticastGroupConfig>
    {
        private byte domainID;
        private uint portBmp;
        private byte reserved;
        private MulticastGroupJoinState joinState;
        private MulticastGroupLabel groupLabel;
        
        /// <summary>
        /// The label is created here so it is never null; Unpack reads into this existing instance
        /// rather than creating a new one.
        /// </summary>
        public OnuMulticastGroupConfig()
        {
            domainID = 0;
            portBmp = 0;
            reserved = 0;
            joinState = MulticastGroupJoinState.None;
            groupLabel = new MulticastGroupLabel();
        }
        
        /// <summary>
        /// <para><b>Parameter:</b> domainID - ONU multicast domain ID</para>
        /// <para><b>Parameter:</b> portBmp - Bitmap of ports associated with this group</para>
        /// <para><b>Parameter:</b> reserved - Reserved -- set to 0</para>
        /// <para><b>Parameter:</b> joinState - Join mode/state for the group</para>
        /// <para><b>Parameter:</b> groupLabel - ONU multicast group label -- the first field must be a destination address</para>
        /// </summary>
        public OnuMulticastGroupConfig(byte domainID, uint portBmp, byte reserved, MulticastGroupJoinState joinState, MulticastGroupLabel groupLabel)
            : this()
        {
            // Assigning through the properties applies their checks, so passing a null groupLabel
            // throws ArgumentNullException.
            this.DomainID = domainID;
            this.PortBmp = portBmp;
            this.Reserved = reserved;
            this.JoinState = joinState;
            this.GroupLabel = groupLabel;
        }
        /// <summary>
        /// <para>
        /// ONU multicast domain ID
        /// </para>
        /// </summary>
        public byte DomainID
        {
            get { return domainID; }
            set
            {
                // Returning early on an equal value means no PropertyChanged event is raised when
                // nothing changes.
                if (value == DomainID) return;
                domainID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DomainID"));
            }
        }
        /// <summary>
        /// <para>
        /// Bitmap of ports associated with this group
        /// </para>
        /// </summary>
        public uint PortBmp
        {
            get { return portBmp; }
            set
            {
                if (value == PortBmp) return;
                portBmp = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PortBmp"));
            }
        }
        /// <summary>
        /// <para>
        /// Reserved -- set to 0
        /// </para>
        /// </summary>
        public byte Reserved
        {
            get { return reserved; }
            set
            {
                if (value == Reserved) return;
                reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }
        /// <summary>
        /// <para>
        /// Join mode/state for the group
        /// </para>
        /// </summary>
        public MulticastGroupJoinState JoinState
        {
            get { return joinState; }
            set
            {
                if (value == JoinState) return;
                joinState = value;
                OnPropertyChanged(new PropertyChangedEventArgs("JoinState"));
            }
        }
        /// <summary>
        /// <para>
        /// ONU multicast group label -- the first field must be a destination address
        /// </para>
        /// </summary>
        public MulticastGroupLabel GroupLabel
        {
            get { return groupLabel; }
            set
            {
                // Null is rejected, so Pack, Equals, Clone and GetByteLength can call members of
                // the label without checking it first.
                if (value == GroupLabel) return;
                if (value == null) throw new ArgumentNullException();
                groupLabel = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GroupLabel"));
            }
        }
        
        /// <summary>
        /// Determines whether the specified Ixnedex.Host.Messages.Tip.Structures.OnuMulticastGroupConfig is equal to this instance.
        /// </summary>
        /// <param name="other">
        /// A <see cref="OnuMulticastGroupConfig"/>
        /// </param>
        /// <returns>
        /// A <see cref="System.Boolean"/> that is true if this instance is equal to other, false otherwise
        /// </returns>
        public bool Equals(OnuMulticastGroupConfig other)
        {
            if (other == null) return false;
            // Reserved takes part in equality, so two entries that differ only in that byte are
            // not equal; the label is compared with its own Equals.
            return (
                    (DomainID == other.DomainID) 
                    && (PortBmp == other.PortBmp) 
                    && (Reserved == other.Reserved) 
                    && (JoinState == other.JoinState) 
                    && (GroupLabel.Equals(other.GroupLabel)) 
                    );
        }
        
        /// <summary>
        /// <para>
        /// Writes the object to a stream writer in binary form
        /// </para>
        /// <para>
        /// <b>Parameter:</b> writer - BinaryWriter to serialize the object to
        /// </para>
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // Wire layout is DomainID (1 byte), PortBmp (4 bytes, little-endian as BinaryWriter
            // writes a uint), Reserved (1 byte), JoinState (1 byte), then the label's own
            // encoding.
            writer.Write(DomainID);
            writer.Write(PortBmp);
            writer.Write(Reserved);
            // The enum is written as a single byte, matching the byte read back in Unpack.
            writer.Write((byte)JoinState);
            this.GroupLabel.Pack(writer);
        }
        
        /// <summary>
        /// Creates a deep copy of the current Ixnedex.Host.Messages.Tip.Structures.OnuMulticastGroupConfig object
        /// </summary>
        public OnuMulticastGroupConfig Clone()
        {
            // The copy gets a cloned label, so editing the copy's label does not affect this
            // instance.
            OnuMulticastGroupConfig newObject = new OnuMulticastGroupConfig();
            newObject.DomainID = this.DomainID;
            newObject.PortBmp = this.PortBmp;
            newObject.Reserved = this.Reserved;
            newObject.JoinState = this.JoinState;
            newObject.GroupLabel = this.GroupLabel.Clone();
            return newObject;
        }
        
        /// <summary>
        /// Seven fixed bytes plus the label's size; for example, a label that packs to 6 bytes
        /// gives 1 + 4 + 1 + 1 + 6 = 13.
        /// </summary>
        public int GetByteLength()
        {
            int retVal = 0;
            retVal += 1;
            retVal += (4);
            retVal += 1;
            retVal += 1;
            // The label's size is obtained through IHasByteLength because its length depends on
            // its own contents.
            retVal += ((IHasByteLength)GroupLabel).GetByteLength();
            return retVal;
        }
        /// <summary>
        /// Fields are read in the same order Pack writes them, and each one is assigned through its
        /// property, so listeners see change events. If a later read fails, the fields read before
        /// it keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Each read has its own try block so the exception names the field that failed,
                // such as "DomainID" when the stream has no bytes left.
                DomainID = reader.ReadByte();
            }
            catch (Exception) { throw new MessageUnpackException("DomainID"); }
            try
            {
                PortBmp = reader.ReadUInt32();
            }
            catch (Exception) { throw new MessageUnpackException("PortBmp"); }
            try
            {
                Reserved = reader.ReadByte();
            }
            catch (Exception) { throw new MessageUnpackException("Reserved"); }
            try
            {
                // Any byte value is accepted and cast to the enum; nothing checks that it names a
                // defined member.
                JoinState = (MulticastGroupJoinState)reader.ReadByte();
            }
            catch (Exception) { throw new MessageUnpackException("JoinState"); }
            try
            {
                // Only a MessageUnpackException from the label is caught, and it is rethrown with
                // "GroupLabel" placed ahead of the inner failure path. Other exception types pass
                // through unchanged.
                GroupLabel.Unpack(reader);
            }
            catch (MessageUnpackException ue) { throw new MessageUnpackException("GroupLabel", ue.FailurePath); }
        }
        
        /// <summary>
        /// The explicit ICloneable member returns the same deep copy as the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
    
    /// <summary>
    /// Describes the structure type OnuMulticastGroupConfig.
    /// </summary>
    internal class OnuMulticastGroupConfigDescriptor : StructureDescriptor<OnuMulticastGroupConfig>
    {
        /// <summary>
        /// Registers the structure under the Igmp category, with a display name and a description.
        /// </summary>
        public OnuMulticastGroupConfigDescriptor()
            : base("OnuMulticastGroupConfig", "ONU Multicast Group Config", "One ONU multicast group identifier", Categories.Igmp, null)
        {
        }

        /// <inheritdoc />
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A new array of field descriptors is built on each call, listed in the same order as
            // the wire layout.
            return new IFieldDescriptor[]
            {
                new OnuMulticastGroupConfig_DomainIDFieldDescriptor(), 
                new OnuMulticastGroupConfig_PortBmpFieldDescriptor(), 
                new OnuMulticastGroupConfig_ReservedFieldDescriptor(), 
                new OnuMulticastGroupConfig_JoinStateFieldDescriptor(), 
                new OnuMulticastGroupConfig_GroupLabelFieldDescriptor(), 
            };
        }
    }

    /// <summary>
    /// Exposes DomainID by name for generic access. Reads and writes go through the property, so
    /// its change notification applies.
    /// </summary>
    internal class OnuMulticastGroupConfig_DomainIDFieldDescriptor : FieldDescriptor<byte, OnuMulticastGroupConfig>
    {
        public OnuMulticastGroupConfig_DomainIDFieldDescriptor()
            : base("DomainID", "Domain I D", "ONU multicast domain ID")
        {
        }

        /// <inheritdoc />
        public override byte GetValue(OnuMulticastGroupConfig parent)
        {
            return parent.DomainID;
        }

        /// <inheritdoc />
        public override void SetValue(OnuMulticastGroupConfig parent, byte value)
        {
            parent.DomainID = value;
        }
    }

    /// <summary>
    /// Exposes PortBmp; the full 32-bit bitmap is read and written as a single value.
    /// </summary>
    internal class OnuMulticastGroupConfig_PortBmpFieldDescriptor : FieldDescriptor<uint, OnuMulticastGroupConfig>
    {
        public OnuMulticastGroupConfig_PortBmpFieldDescriptor()
            : base("PortBmp", "Port Bmp", "Bitmap of ports associated with this group")
        {
        }

        /// <inheritdoc />
        public override uint GetValue(OnuMulticastGroupConfig parent)
        {
            return parent.PortBmp;
        }

        /// <inheritdoc />
        public override void SetValue(OnuMulticastGroupConfig parent, uint value)
        {
            parent.PortBmp = value;
        }
    }

    /// <summary>
    /// Exposes Reserved; the setter accepts any byte value, including nonzero ones.
    /// </summary>
    internal class OnuMulticastGroupConfig_ReservedFieldDescriptor : FieldDescriptor<byte, OnuMulticastGroupConfig>
    {
        public OnuMulticastGroupConfig_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "Reserved -- set to 0")
        {
        }

        /// <inheritdoc />
        public override byte GetValue(OnuMulticastGroupConfig parent)
        {
            return parent.Reserved;
        }

        /// <inheritdoc />
        public override void SetValue(OnuMulticastGroupConfig parent, byte value)
        {
            parent.Reserved = value;
        }
    }

    /// <summary>
    /// Exposes JoinState; the value is passed straight to the property with no check that it is a
    /// defined member.
    /// </summary>
    internal class OnuMulticastGroupConfig_JoinStateFieldDescriptor : FieldDescriptor<MulticastGroupJoinState, OnuMulticastGroupConfig>
    {
        public OnuMulticastGroupConfig_JoinStateFieldDescriptor()
            : base("JoinState", "Join State", "Join mode/state for the group")
        {
        }

        /// <inheritdoc />
        public override MulticastGroupJoinState GetValue(OnuMulticastGroupConfig parent)
        {
            return parent.JoinState;
        }

        /// <inheritdoc />
        public override void SetValue(OnuMulticastGroupConfig parent, MulticastGroupJoinState value)
        {
            parent.JoinState = value;
        }
    }

    /// <summary>
    /// Exposes GroupLabel. Because SetValue uses the property, setting a null label through this
    /// descriptor throws ArgumentNullException.
    /// </summary>
    internal class OnuMulticastGroupConfig_GroupLabelFieldDescriptor : FieldDescriptor<MulticastGroupLabel, OnuMulticastGroupConfig>
    {
        public OnuMulticastGroupConfig_GroupLabelFieldDescriptor()
            : base("GroupLabel", "Group Label", "ONU multicast group label -- the first field must be a destination address")
        {
        }

        /// <inheritdoc />
        public override MulticastGroupLabel GetValue(OnuMulticastGroupConfig parent)
        {
            // Returns the stored label itself, not a copy, so changes made to it show up in the
            // parent entry.
            return parent.GroupLabel;
        }

        /// <inheritdoc />
        public override void SetValue(OnuMulticastGroupConfig parent, MulticastGroupLabel value)
        {
            parent.GroupLabel = value;
        }
    }
    
    
}
