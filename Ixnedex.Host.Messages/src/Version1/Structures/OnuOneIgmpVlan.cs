/*
 * Holds the per-VLAN IGMP settings for one ONU as a 5-byte structure: a network VID, an EPON VID
 * and a group limit. Descriptor classes let the message framework get and set each field by name.
 * Every setter raises PropertyChanged only when the value changes. Pack and Unpack walk NetVid,
 * EponVid and MaxGroups in the same order, and GetByteLength sums their sizes.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using Utilities;
    using Ixnedex.Host.MessageFramework;


    public class OnuOneIgmpVlan : PackableNotifyBase, ICustomType, IEquatable<OnuOneIgmpVlan>
    {
        /// <summary>
        /// All three fields start at zero, and the default constructor sets them to zero again.
        /// </summary>
        private ushort netVid = 0;
        private ushort eponVid = 0;
        private byte maxGroups = 0;

        public OnuOneIgmpVlan()
        {
            netVid = 0;
            eponVid = 0;
            maxGroups = 0;
        }

        /// <summary>
        /// Calls the default constructor first. Since the fields are then zero, passing 0 for any
        /// argument raises no notification for that field.
        /// </summary>
        public OnuOneIgmpVlan(ushort netVid, ushort eponVid, byte maxGroups) : this()
        {
            this.NetVid = netVid;
            this.EponVid = eponVid;
            this.MaxGroups = maxGroups;
        }

        public ushort NetVid
        {
            get { return this.netVid; }
            set 
            {
                // Skipping equal values keeps a redundant assignment from raising PropertyChanged.
                if (value != this.NetVid)
                {
                    netVid = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("NetVid"));
                }
            }
        }
        public ushort EponVid
        {
            get { return this.eponVid; }
            set 
            {
                if (value != this.EponVid)
                {
                    eponVid = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("EponVid"));
                }
            }
        }
        /// <summary>
        /// MaxGroups is a byte, so the limit ranges from 0 to 255.
        /// </summary>
        public byte MaxGroups
        {
            get { return this.maxGroups; }
            set 
            {
                if (value != this.MaxGroups)
                {
                    maxGroups = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("MaxGroups"));
                }
            }
        }
        

        #region ICustomType Members

        /// <summary>
        /// Null yields false; otherwise the three fields are compared one by one, and the first
        /// mismatch returns false.
        /// </summary>
        public bool Equals(OnuOneIgmpVlan other)
        {
            if (null == other)
                return false;
            if (!NetVid.Equals(other.NetVid))
                return false;
            if (!EponVid.Equals(other.EponVid))
                return false;
            if (!MaxGroups.Equals(other.MaxGroups))
                return false;
            return true;
        }
        
        /// <summary>
        /// BinaryWriter writes each ushort as two little-endian bytes. For example, NetVid 100,
        /// EponVid 200 and MaxGroups 8 pack as 64 00 C8 00 08.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(NetVid);
            writer.Write(EponVid);
            writer.Write(MaxGroups);
        }

        /// <summary>
        /// Builds a fresh instance and copies each field through its setter, so the clone raises
        /// its own notifications for non-zero values.
        /// </summary>
        public OnuOneIgmpVlan Clone()
        {
            var clone = new OnuOneIgmpVlan();
            clone.NetVid = NetVid;
            clone.EponVid = EponVid;
            clone.MaxGroups = MaxGroups;
            return clone;
        }

        /// <summary>
        /// 2 + 2 + 1 = 5 bytes, matching the three writes in Pack.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 2;
            length += 2;
            length += 1;
            return length;
        }

        /// <summary>
        /// Reads mirror the order in Pack. A failed read is rethrown as MessageUnpackException
        /// naming that field, and fields read before it keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { NetVid = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("NetVid"); }
            try { EponVid = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("EponVid"); }
            try { MaxGroups = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("MaxGroups"); }
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

    }

    internal class OnuOneIgmpVlanDescriptor : StructureDescriptor<OnuOneIgmpVlan>
    {
        public OnuOneIgmpVlanDescriptor() : base("OnuOneIgmpVlan", "ONU One IGMP Vlan", "ONU IGMP VLAN info (per VLAN)", Categories.Igmp, null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The order here matches the wire order of Pack.
            return new IFieldDescriptor[]
            {
                new OnuOneIgmpVlan_NetVidFieldDescriptor(),
                new OnuOneIgmpVlan_EponVidFieldDescriptor(),
                new OnuOneIgmpVlan_MaxGroupsFieldDescriptor()
            };
        }
    }

    internal class OnuOneIgmpVlan_NetVidFieldDescriptor : FieldDescriptor<ushort, OnuOneIgmpVlan>
    {
        public OnuOneIgmpVlan_NetVidFieldDescriptor() : base("NetVid", "Net Vid", "Network VID") { }

        public override ushort GetValue(OnuOneIgmpVlan parent) { return parent.NetVid; }

        public override void SetValue(OnuOneIgmpVlan parent, ushort value) { parent.NetVid = value; }
    }

    internal class OnuOneIgmpVlan_EponVidFieldDescriptor : FieldDescriptor<ushort, OnuOneIgmpVlan>
    {
        public OnuOneIgmpVlan_EponVidFieldDescriptor() : base("EponVid", "EPON Vid", "EPON VID") { }

        public override ushort GetValue(OnuOneIgmpVlan parent) { return parent.EponVid; }

        public override void SetValue(OnuOneIgmpVlan parent, ushort value) { parent.EponVid = value; }
    }

    internal class OnuOneIgmpVlan_MaxGroupsFieldDescriptor : FieldDescriptor<byte, OnuOneIgmpVlan>
    {
        public OnuOneIgmpVlan_MaxGroupsFieldDescriptor() : base("MaxGroups", "Max Groups", "Maximum allowed number of groups") { }

        public override byte GetValue(OnuOneIgmpVlan parent) { return parent.MaxGroups; }

        public override void SetValue(OnuOneIgmpVlan parent, byte value) { parent.MaxGroups = value; }
    }
}
