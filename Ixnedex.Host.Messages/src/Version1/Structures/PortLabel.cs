using Ixnedex.Host.MessageFramework;
using System;
using System.ComponentModel;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// A packable structure made of a MAC address and a port, 8 bytes on the wire.
    /// </summary>
    public class PortLabel : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<PortLabel>
    {

        /// <summary>
        /// Field for Mac
        /// </summary>
        private MacAddress mac;

        /// <summary>
        /// Field for Port
        /// </summary>
        private ushort port;

        /// <summary>
        /// Initializes a new PortLabel StructureDefinitionEntry
        /// </summary>
        public PortLabel()
        {
            this.mac = new MacAddress();
            this.port = 0;
        }

        /// <summary>
        /// Initializes a new PortLabel StructureDefinitionEntry
        /// </summary>
        public PortLabel(MacAddress mac, ushort port)
            : this()
        {
            // The values go through the setters, so a null mac throws ArgumentNullException.
            this.Mac = mac;
            this.Port = port;
        }

        /// <summary>
        /// Gets or sets the The 6 byte mac address bytes
        /// </summary>
        public MacAddress Mac
        {
            get
            {
                return this.mac;
            }
            set
            {
                // An equal value is ignored and raises no notification; null is rejected after
                // that check.
                if (value == this.Mac)
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                this.mac = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Mac"));
            }
        }

        /// <summary>
        /// Gets or sets the The OLT/ONU port in question
        /// </summary>
        public ushort Port
        {
            get
            {
                return this.port;
            }
            set
            {
                if (value == this.Port)
                    return;
                this.port = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        /// <summary>
        /// Determines if the two PortLabel structures are equal
        /// </summary>
        /// <param name="other">PortLabel object to compare to</param>
        /// <returns>True if the PortLabel structures are equal</returns>
        public bool Equals(PortLabel other)
        {
            // Cheap check first
            if (other == null)
                return false;

            // Standard fields
            // Bail out early if we can
            if (!this.Mac.Equals(other.Mac))
                return false;
            return this.Port.Equals(other.Port);
        }

        /// <summary>
        /// Writes the PortLabel structure to the binary writer
        /// </summary>
        /// <param name="writer">Writer to write the bytes to</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire order is 6 MAC bytes and then a 2-byte port. Unpack and GetByteLength
            // depend on this order.
            this.Mac.Pack(writer);
            writer.Write(this.Port);
        }

        /// <summary>
        /// Makes a shallow clone of this PortLabel structure: all fields in the structure are cloned except for lists which are simply copied except for standard strings which are immutable
        /// </summary>
        /// <returns>A shallow clone of the PortLabel structure</returns>
        public PortLabel Clone()
        {
            PortLabel clonedObject = new PortLabel();
            clonedObject.Mac = this.Mac.Clone();
            clonedObject.Port = this.Port;
            return clonedObject;
        }
        public int GetByteLength()
        {
            int byteLen = 0;
            // 6 + 2 gives 8, which must match what Pack writes.
            byteLen += 6;
            byteLen += 2;
            return byteLen;
        }

        /// <summary>
        /// Reads the PortLabel structure from the binary reader
        /// </summary>
        /// <param name="reader">Reader to read from</param>
        public override void Unpack(BinaryReader reader)
        {
            // A failure is reported by field name, and the original exception is not carried
            // along.
            try
            {
                this.Mac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Mac");
            }
            try
            {
                this.Port = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }
        }

        /// <summary>
        /// Implicit interface implementation for the clone message
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
