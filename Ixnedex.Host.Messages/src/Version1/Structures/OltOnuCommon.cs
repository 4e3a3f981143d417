/*
 * Models one IGMP group on an ONU as an IP address plus a one-byte port bitmap, and packs it as
 * the address followed by that byte. GetByteLength counts the address as four bytes and the bitmap
 * as one, a fixed total of five. The descriptor classes expose both fields by name, label and
 * description. They route reads and writes through the properties, so setter checks and change
 * notifications also apply to edits made through them.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    #region Structures.OltOnuCommon items

    #region OnuIgmpGroup

    /// <summary>
    /// Single ONU IGMP group info
    /// </summary>
    public class OnuIgmpGroup : MessageFramework.PackableNotifyBase, MessageFramework.ICustomType, IEquatable<OnuIgmpGroup>
    {
        #region Private fields

        /// <summary>
        /// Both fields are set in the default constructor. The Ip setter keeps ip non-null, which
        /// Pack, Unpack, Equals and Clone rely on when they call into it without checks.
        /// </summary>
        private IpAddress ip;
        private OnuIgmpPortBitmap ports;

        #endregion

        #region Constructors

        public OnuIgmpGroup()
        {
            this.ip = new IpAddress();
            this.ports = OnuIgmpPortBitmap.None;
        }

        /// <summary>
        /// Assigns through the setters, so a null ip throws ArgumentNullException here as well.
        /// </summary>
        public OnuIgmpGroup(IpAddress ip, OnuIgmpPortBitmap ports)
            : this()
        {
            this.Ip = ip;
            this.Ports = ports;
        }

        #endregion

        #region Public properties

        public IpAddress Ip
        {
            get
            {
                return this.ip;
            }

            set
            {
                // The equality check runs first, so assigning the value already held returns
                // without raising PropertyChanged.
                if (value == this.Ip) return;
                if (value == null) throw new ArgumentNullException();

                this.ip = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Ip"));
            }
        }

        public OnuIgmpPortBitmap Ports
        {
            get
            {
                return this.ports;
            }

            // Any byte value is accepted, including bit combinations that have no named member.
            set
            {
                if (value == this.Ports) return;
                
                this.ports = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Ports"));
            }
        }

        #endregion

        #region IEquatable<OnuIgmpGroup> Members

        /// <summary>
        /// Determines whether the specified <see cref="OnuIgmpGroup"/> is equal to
        /// this instance.
        /// </summary>
        /// <param name="other"><see cref="OnuIgmpGroup"/> to compare with.</param>
        /// <returns>
        ///   <c>true</c> if objects contain equal data;
        ///   otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(OnuIgmpGroup other)
        {
            if (other == null) return false;

            // Both the address and the bitmap must match. The address is compared through
            // IpAddress.Equals, not by reference.
            return this.Ip.Equals(other.Ip) && 
                   this.Ports.Equals(other.Ports);
        }
        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Appends this object in binary representation to the given stream.
        /// </summary>
        /// <param name="writer">Writer to write to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The address is written before the ports byte, and Unpack reads them in the same
            // order.
            this.Ip.Pack(writer);
            writer.Write((byte)this.Ports);
        }

        #endregion

        #region ICloneable Members

        public OnuIgmpGroup Clone()
        {
            var result = new OnuIgmpGroup();
            // Assigns the result of Ip.Clone() rather than the same IpAddress reference.
            result.Ip = this.Ip.Clone();
            result.Ports = this.Ports;

            return result;
        }

        #endregion

        #region IHasByteLength Members

        public int GetByteLength()
        {
            var result = 0;

            result += sizeof(UInt32);
            result += sizeof(byte);

            return result;
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Initializes the object from stream.
        /// </summary>
        /// <param name="reader">Reader to read from.</param>
        /// <exception cref="MessageUnpackException">Thrown when stream is missing necessary data, or data is out of bounds.</exception>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Reads into the existing IpAddress instance instead of creating a new one. Any
                // failure is replaced by a MessageUnpackException naming Ip, without the inner
                // failure path.
                this.Ip.Unpack(reader);
            }
			catch (Exception)
			{
		        throw new MessageUnpackException("Ip");
			}

			try
            {
                // If the address read succeeded but this byte cannot be read, the object keeps the
                // new address and its old ports value.
                this.Ports = (OnuIgmpPortBitmap)reader.ReadByte();
            }
			catch (Exception)
			{
		        throw new MessageUnpackException("Ports");
			}
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }

    #endregion

    #region OnuIgmpGroupDescriptor

    /// <summary>
    /// Uses Categories.Igmp with null as the final base argument, and lists the fields as Ip then
    /// Ports.
    /// </summary>
    class OnuIgmpGroupDescriptor : StructureDescriptor<OnuIgmpGroup>
    {
        public OnuIgmpGroupDescriptor()
            : base("OnuIgmpGroup", "ONU IGMP Group", "Single ONU IGMP group info", Categories.Igmp, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuIgmpGroup_IpFieldDescriptor(),
                new OnuIgmpGroup_PortsFieldDescriptor(),
            };
        }
    }

    class OnuIgmpGroup_IpFieldDescriptor : FieldDescriptor<IpAddress, OnuIgmpGroup>
    {
        public OnuIgmpGroup_IpFieldDescriptor()
            : base("Ip", "IP", "IP address of the group")
        {
        }

        public override IpAddress GetValue(OnuIgmpGroup parent)
        {
            return parent.Ip;
        }

        public override void SetValue(OnuIgmpGroup parent, IpAddress value)
        {
            // Goes through the Ip property, so null is rejected here too.
            parent.Ip = value;
        }
    }

    class OnuIgmpGroup_PortsFieldDescriptor : FieldDescriptor<OnuIgmpPortBitmap, OnuIgmpGroup>
    {
        public OnuIgmpGroup_PortsFieldDescriptor()
            : base("Ports", "Ports", "Ports to which the group applies")
        {
        }

        public override OnuIgmpPortBitmap GetValue(OnuIgmpGroup parent)
        {
            return parent.Ports;
        }

        public override void SetValue(OnuIgmpGroup parent, OnuIgmpPortBitmap value)
        {
            parent.Ports = value;
        }
    }

    #endregion

    #endregion
}
