/*
 * Pairs a tagged device label with a one-byte TFTP session status code, giving the per-device
 * status of a firmware operation. Pack writes the device label and then the status byte, and
 * Unpack reads them back in that order. GetByteLength adds the label's length to one byte for the
 * status. Unpacking replaces Device with whatever label TaggedLabelBase.StaticUnpack builds from
 * the stream, so the label's concrete type comes from the bytes rather than from the existing
 * object. The nested descriptor lists Device and then StatusCode, matching the wire order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using System.Reflection;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class TftpSessionDeviceStatus : PackableBase, ICustomType, IEquatable<TftpSessionDeviceStatus>
    {
        // Variables.
        private TaggedLabelBase device;
        /// <summary>
        /// Held as an enum, but it is packed and unpacked as a single byte.
        /// </summary>
        private TftpSessionStatusCode statusCode;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public TftpSessionDeviceStatus() 
        {
            // A TaggedLabelUnknown placeholder keeps Device non-null until a real label is set or
            // unpacked.
            this.device = new TaggedLabelUnknown();
            this.statusCode = TftpSessionStatusCode.Allocated;
        }

        /// <summary>
        /// Construct with parameters.
        /// </summary>
        public TftpSessionDeviceStatus(
            TaggedLabelBase device, 
            TftpSessionStatusCode statusCode
            ) 
            : this()
        {
            // Both values go through the properties, so a null device throws
            // ArgumentNullException.
            this.Device = device;
            this.StatusCode = statusCode;
        }
		
        /// <summary>
        /// Gets and sets the Device.
        /// </summary>
        public TaggedLabelBase Device
        {
            get { return this.device; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.device = value;
            }
        }

        /// <summary>
        /// Gets and sets the StatusCode.
        /// </summary>
        public TftpSessionStatusCode StatusCode
        {
            get { return this.statusCode; }
            set { this.statusCode = value; }
        }

        public bool Equals(TftpSessionDeviceStatus other)
        {
            if (other == null)
            {
                return false;
            }

            // Device.Equals is called through TaggedLabelBase, so the label subclass's override
            // decides the result. For example, a TaggedOnuPortQueueLabel device compared with a
            // device of another tagged type gives false, even when the status codes match.
            return this.Device.Equals(other.Device) 
                   && this.StatusCode.Equals(other.StatusCode)
                ;
        }

        /// <summary>
        /// Packs the current state into an array of bytes.
        /// </summary>
        /// <param name="writer"> The Binary Writer to pack into. </param>
        public override void Pack(BinaryWriter writer)
        {
            this.Device.Pack(writer);
            // Written as one byte, matching the 1 counted in GetByteLength and the single ReadByte
            // in Unpack.
            writer.Write((byte) this.StatusCode);
        }

        public TftpSessionDeviceStatus Clone()
        {
            var result = new TftpSessionDeviceStatus();
            // The label is cloned through its own Clone and cast back to TaggedLabelBase, so the
            // copy holds a separate label object of the type that Clone returns.
            result.Device = (TaggedLabelBase)this.Device.Clone();
            result.StatusCode = this.StatusCode;
            return result;
        }

        public int GetByteLength()
        {
            int result = 0;

            result += this.Device.GetByteLength();
            // One byte for the status code; for example, a device label of n bytes gives n + 1.
            result += 1;

            return result;
        }

        /// <summary>
        /// Unpacks the passed array of bytes into the structure.
        /// </summary>
        /// <param name="reader"> The Binary Reader to unpack from. </param>
        public override void Unpack(BinaryReader reader)
        {
            // A new label object built from the stream replaces the current one; the previous
            // Device instance is not reused.
            this.Device = TaggedLabelBase.StaticUnpack(reader);
            // The byte is cast without a range check, so a value that matches no named status is
            // kept as it is.
            this.StatusCode = (TftpSessionStatusCode) reader.ReadByte();
        }

        /// <summary>
        /// Explicit ICloneable implementation that returns the typed clone as an object.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    /// <summary>
    /// Mutable descriptor for an TftpSessionDeviceStatus structure.
    /// </summary>
    internal sealed class TftpSessionDeviceStatusDescriptor : StructureDescriptor<TftpSessionDeviceStatus>
    {
        public override string ShortName { get { return "TftpSessionDeviceStatus"; } }

        public override string LongName { get { return "Tftp Session Device Status"; } }

        public override string Description { get { return "TFTP upgrade status per-device"; } }

        /// <summary>
        /// Describes the usage category of this structure.
        /// </summary>
        public override ICategory Category { get { return Categories.Tftp; } }

        /// <summary>
        /// Describes how this structure is expected to tell a message what length it should have.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        /// <summary>
        /// Gets an enumerable list of the field descriptors on this structure, in order.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Same order as Pack and Unpack: device first, then status.
            IFieldDescriptor[] result = 
            {
                new DeviceFieldDescriptor(),
                new StatusCodeFieldDescriptor()
            };

            return result;
        }

        /// <summary>
        /// Describes a field on a TftpSessionDeviceStatus structure.
        /// </summary>
        private class DeviceFieldDescriptor : FieldDescriptor<TaggedLabelBase>
        {
            public override string ShortName { get { return "Device"; } }

            public override string LongName { get { return "Device"; } }

            public override string Description { get { return "The device in question (tagged OLT or tagged ONU label)"; } }

            public override TaggedLabelBase GetValue(object parent)
            {
                // Sanity
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // Only a TftpSessionDeviceStatus parent is read; a parent of any other type ends
                // in ArgumentException.
                if ((parent != null) && typeof(TftpSessionDeviceStatus).IsAssignableFrom(parent.GetType()))
                {
                    var parentTftpSessionDeviceStatus = (TftpSessionDeviceStatus)parent;

                    return parentTftpSessionDeviceStatus.Device;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, TaggedLabelBase value)
            {
                // Sanity
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(TftpSessionDeviceStatus).IsAssignableFrom(parent.GetType()))
                {
                    var parentTftpSessionDeviceStatus = (TftpSessionDeviceStatus)parent;

                    // A null value makes the Device setter throw ArgumentNullException.
                    parentTftpSessionDeviceStatus.Device = value;

                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Describes a field on a TftpSessionDeviceStatus structure.
        /// </summary>
        private class StatusCodeFieldDescriptor : FieldDescriptor<TftpSessionStatusCode>
        {
            public override string ShortName { get { return "StatusCode"; } }

            public override string LongName { get { return "Status Code"; } }

            public override string Description { get { return "Current status of firmware operation"; } }

            public override TftpSessionStatusCode GetValue(object parent)
            {
                // Sanity
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(TftpSessionDeviceStatus).IsAssignableFrom(parent.GetType()))
                {
                    var parentTftpSessionDeviceStatus = (TftpSessionDeviceStatus)parent;

                    return parentTftpSessionDeviceStatus.StatusCode;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, TftpSessionStatusCode value)
            {
                // Sanity
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(TftpSessionDeviceStatus).IsAssignableFrom(parent.GetType()))
                {
                    var parentTftpSessionDeviceStatus = (TftpSessionDeviceStatus)parent;

                    // Any enum value is stored; the StatusCode property does no validation.
                    parentTftpSessionDeviceStatus.StatusCode = value;

                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
