/*
 * Represents a multicast group label made of a VLAN tag followed by an IPv4 address, built on
 * MulticastGroupLabelBase. Pack writes the base part, then Vlan, then IpAddr, and
 * UnpackClassifiedFields reads Vlan and IpAddr in that same order into the existing objects, so
 * the two must change together. GetSpecificByteLength reports the 6 bytes these fields add. The
 * descriptor class exposes both fields to the message framework through their field descriptors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    public class MulticastGroupLabelVlanIpV4 : MulticastGroupLabelBase, IEquatable<MulticastGroupLabelVlanIpV4>
    {
        private VlanTag vlan;
        private IpAddress ipAddr;

        public MulticastGroupLabelVlanIpV4()
        {
            vlan = new VlanTag();
            ipAddr = new IpAddress();
            // Assigned through the base setter because this class's own LabelType setter never
            // stores a value.
            base.LabelType = MulticastGroupLabelId.VlanIpV4;
        }

        public MulticastGroupLabelVlanIpV4(byte length, VlanTag vlan, IpAddress ipAddr)
            : this()
        {
            Length = length;
            Vlan = vlan;
            IpAddr = ipAddr;
        }

        public VlanTag Vlan
        {
            get
            {
                return vlan;
            }
            set
            {
                // An equal value returns early; otherwise null throws, so with the constructor's
                // initial objects this field stays non-null.
                if (value == Vlan)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                vlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vlan"));
            }
        }

        public IpAddress IpAddr
        {
            get
            {
                return ipAddr;
            }
            set
            {
                // Same rule as Vlan: equal values return early and null is rejected.
                if (value == IpAddr)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                ipAddr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IpAddr"));
            }
        }

        /// <summary>
        /// Only VlanIpV4 is accepted, and even that is not stored because the constructor already
        /// set it; any other value throws MessageFrameworkOperationException.
        /// </summary>
        public override MulticastGroupLabelId LabelType
        {
            get
            {
                return base.LabelType;
            }
            set
            {
                if (value != MulticastGroupLabelId.VlanIpV4)
                { 
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from VlanIpV4");
                }
            }
        }

        public bool Equals(MulticastGroupLabelVlanIpV4 other)
        {
            if ((object)other == null)
            {
                return false;
            }
            return base.Equals(other) && Vlan.Equals(other.Vlan) && IpAddr.Equals(other.IpAddr);
        }

        public override bool Equals(MulticastGroupLabelBase other)
        {
            // Accepts this type or a subclass; labels of any other kind compare unequal.
            return (object)other != null
                && typeof(MulticastGroupLabelVlanIpV4).IsAssignableFrom(other.GetType())
                && Equals((MulticastGroupLabelVlanIpV4)other);
        }

        /// <summary>
        /// Field order here must match UnpackClassifiedFields and the sizes counted in
        /// GetSpecificByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            Vlan.Pack(writer);
            IpAddr.Pack(writer);
        }

        public MulticastGroupLabelVlanIpV4 CloneSpecific()
        {
            MulticastGroupLabelVlanIpV4 clone = new MulticastGroupLabelVlanIpV4();
            clone.Length = Length;
            clone.Vlan = Vlan.Clone();
            clone.IpAddr = IpAddr.Clone();
            return clone;
        }

        /// <summary>
        /// Vlan adds 2 and IpAddr 4, giving 6 bytes on top of the base length; a change to either
        /// packed size must be reflected here.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += 2; // Vlan
            length += 4; // IpAddr
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Unpacks into the current Vlan object rather than a new one and wraps any failure
                // as MessageUnpackException naming the field; if IpAddr then fails, Vlan already
                // holds the new data.
                Vlan.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Vlan");
            }
            try
            {
                IpAddr.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("IpAddr");
            }
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class MulticastGroupLabelVlanIpV4Descriptor : StructureDescriptor<MulticastGroupLabelVlanIpV4>
    {
        public MulticastGroupLabelVlanIpV4Descriptor()
            : base("MulticastGroupLabelVlanIpV4", "Multicast Group Label Vlan IP V4", "VLAN tag + IPv4 address", Categories.Igmp)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new MulticastGroupLabelVlanIpV4_VlanFieldDescriptor(),
                new MulticastGroupLabelVlanIpV4_IpAddrFieldDescriptor(),
            };
        }
    }
}
