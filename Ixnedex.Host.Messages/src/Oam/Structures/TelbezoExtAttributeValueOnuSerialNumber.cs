using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// ONU serial number extended attribute: a one-byte width followed by fixed-size vendor, model,
    /// MAC, hardware and software fields.
    /// </summary>
    public class TelbezoExtAttributeValueOnuSerialNumber : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueOnuSerialNumber>
    {
        #region Private Fields

        private BoundedList<byte> vendorID;
        private UInt32 onuModel;
        private MacAddress onuMac;
        private BoundedList<byte> hWVersion;
        private BoundedList<byte> sWVersion;
        /// <summary>
        /// Width byte read from the frame; 128 or more marks the container as carrying no data
        /// fields, and every Has property depends on it.
        /// </summary>
        private byte widthCache;
        /// <summary>
        /// Bytes left inside the width after the known fields were read; starts empty so Width and
        /// byte length count nothing until a frame is unpacked.
        /// </summary>
        private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);

        #endregion

        #region Public Properties

        /// <summary>
        /// Get or set the Vendor ID.
        /// </summary>
        public BoundedList<byte> VendorID
        {
            get
            {
                return vendorID;
            }
            set
            {
                // Assigning the same instance is a no-op and raises no change event.
                if (ReferenceEquals(value, VendorID)) return;
                if (value == null) throw new ArgumentNullException();
                // The replacement must keep the 4..4 bounds set in the constructor so the packed
                // field stays exactly 4 bytes.
                if (value.MinimumEntries != vendorID.MinimumEntries || value.MaximumEntries != vendorID.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                vendorID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorID"));
            }
        }

        /// <summary>
        /// Determines if the frame contains a Vendor ID field
        /// </summary>
        public bool HasVendorID 
        {
            get
            {
                // Every field shares this test, so all data fields are present or absent together.
                if (widthCache >= 128) return false;
                return true;
            }
        }

        /// <summary>
        /// Get or set the ONU Model.
        /// </summary>
        public UInt32 OnuModel
        {
            get
            {
                return onuModel;
            }
            set
            {
                if (value == OnuModel) return;
                onuModel = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuModel"));
            }
        }

        /// <summary>
        /// Determines if the frame contains a ONU Model field
        /// </summary>
        public bool HasOnuModel 
        {
            get
            {
                if (widthCache >= 128) return false;
                return true;
            }
        }

        /// <summary>
        /// Get or set the ONU MAC.
        /// </summary>
        public MacAddress OnuMac
        {
            get
            {
                return onuMac;
            }
            set
            {
                if (value == OnuMac) return;
                if (value == null) throw new ArgumentNullException();
                onuMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        /// <summary>
        /// Determines if the frame contains a ONU MAC field
        /// </summary>
        public bool HasOnuMac 
        {
            get
            {
                if (widthCache >= 128) return false;
                return true;
            }
        }

        /// <summary>
        /// Get or set the HW Version.
        /// </summary>
        public BoundedList<byte> HWVersion
        {
            get
            {
                return hWVersion;
            }
            set
            {
                if (ReferenceEquals(value, HWVersion)) return;
                if (value == null) throw new ArgumentNullException();
                // The replacement must keep the 8..8 bounds so the packed field stays exactly 8
                // bytes.
                if (value.MinimumEntries != hWVersion.MinimumEntries || value.MaximumEntries != hWVersion.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                hWVersion = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HWVersion"));
            }
        }

        /// <summary>
        /// Determines if the frame contains a HW Version field
        /// </summary>
        public bool HasHWVersion 
        {
            get
            {
                if (widthCache >= 128) return false;
                return true;
            }
        }

        /// <summary>
        /// Get or set the SW Version.
        /// </summary>
        public BoundedList<byte> SWVersion
        {
            get
            {
                return sWVersion;
            }
            set
            {
                if (ReferenceEquals(value, SWVersion)) return;
                if (value == null) throw new ArgumentNullException();
                // The replacement must keep the 16..16 bounds so the packed field stays exactly 16
                // bytes.
                if (value.MinimumEntries != sWVersion.MinimumEntries || value.MaximumEntries != sWVersion.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                sWVersion = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SWVersion"));
            }
        }

        /// <summary>
        /// Determines if the frame contains a SW Version field
        /// </summary>
        public bool HasSWVersion 
        {
            get
            {
                if (widthCache >= 128) return false;
                return true;
            }
        }

        /// <summary>
        /// Get the Width.
        /// </summary>
        public byte Width
        {
            get
            {
                // A cached width of 128 or more is returned as is, since such a container carries
                // no data fields to count.
                if ((widthCache >= 128))
                    return widthCache;

                // Otherwise the width is computed from the fields: 4 + 4 + 6 + 8 + 16 = 38 bytes
                // plus any unparsed bytes.
                int x = unparsedBytes.Count;
                if (HasVendorID)
                    x += 4;
                if (HasOnuModel)
                    x += 4;
                if (HasOnuMac)
                    x += 6;
                if (HasHWVersion)
                    x += 8;
                if (HasSWVersion)
                    x += 16;

                // A width byte can describe at most 128 bytes of content.
                if (x > 128)
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                // A full 128-byte container is encoded as width 0; unpacking maps 0 back to a
                // 128-byte limit.
                if (x == 128)
                    x = 0;
                return (byte)x;
            }
            set
            {
                widthCache = value;
            }
        }

        /// <summary>
        /// Returns the leaf for this particular ext attribute
        /// </summary>
        public override TelbezoLeafExtAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // The setter only accepts the value already held and never stores it, so the leaf
                // stays OnuSerialNumber.
                if (value != TelbezoLeafExtAttribute.OnuSerialNumber)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OnuSerialNumber");
            }
        }

        #endregion

        #region Instantiation

        /// <summary>
        /// Creates a new instance of the <see cref="TelbezoExtAttributeValueOnuSerialNumber"/> structure with default settings.
        /// </summary>
        public TelbezoExtAttributeValueOnuSerialNumber()
        {
            this.vendorID = new BoundedList<byte>(4, 4);
            this.onuModel = 0;
            this.onuMac = new MacAddress();
            this.hWVersion = new BoundedList<byte>(8, 8);
            this.sWVersion = new BoundedList<byte>(16, 16);
            // Set through base because this class's Leaf setter ignores the value it is given.
            base.Leaf = TelbezoLeafExtAttribute.OnuSerialNumber;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="TelbezoExtAttributeValueOnuSerialNumber"/> class with the provided settings.
        /// </summary>
        public TelbezoExtAttributeValueOnuSerialNumber(IList<byte> vendorID, UInt32 onuModel, MacAddress onuMac, IList<byte> hWVersion, IList<byte> sWVersion)
            : this()
        {
            // SetEntries fills the existing bounded lists in place, so the 4, 8 and 16 entry
            // bounds still apply to the caller's data.
            this.VendorID.SetEntries(vendorID);
            this.OnuModel = onuModel;
            this.OnuMac = onuMac;
            this.HWVersion.SetEntries(hWVersion);
            this.SWVersion.SetEntries(sWVersion);
        }

        #endregion

        #region External Methods

        ///<summary>
        /// gets the unparsed bytes from the deserialization of this container
        ///</summary>
        public IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }

        /// <summary>
        /// Determines whether the specified <see cref="TelbezoExtAttributeValueOnuSerialNumber"/> is equal to the current instance.
        /// </summary>
        public bool Equals(TelbezoExtAttributeValueOnuSerialNumber other)
        {
            // Comparison covers both field contents and presence, so two copies whose width bytes
            // differ across 128 are not equal.
            if (other == null)
                return false;
            if (!base.Equals(other))
                return false;
            if (!this.VendorID.EntriesEqual(other.VendorID) || this.HasVendorID != other.HasVendorID)
                return false;
            if (!this.OnuModel.Equals(other.OnuModel) || this.HasOnuModel != other.HasOnuModel)
                return false;
            if (!this.OnuMac.Equals(other.OnuMac) || this.HasOnuMac != other.HasOnuMac)
                return false;
            if (!this.HWVersion.EntriesEqual(other.HWVersion) || this.HasHWVersion != other.HasHWVersion)
                return false;
            if (!this.SWVersion.EntriesEqual(other.SWVersion) || this.HasSWVersion != other.HasSWVersion)
                return false;
            return true;
        }

        /// <summary>
        /// Determines whether the specified <see cref="TelbezoExtAttributeValueBase"/> is equal to the current instance.
        /// </summary>
        public override bool Equals(TelbezoExtAttributeValueBase other)
        {
            return other != null && typeof(TelbezoExtAttributeValueOnuSerialNumber).IsAssignableFrom(other.GetType()) && this.Equals((TelbezoExtAttributeValueOnuSerialNumber)other);
        }

        /// <summary>
        /// Serializes this structure to an OAM frame.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The base writes its own header first; the width byte and the fields follow in wire
            // order.
            base.Pack(writer);

            // Pack the width field
            writer.Write(this.Width);

            // Pack the data fields
            if (HasVendorID)
                for (int i = 0; i < VendorID.Count; i++)
                    writer.Write(this.VendorID[i]);
            if (HasOnuModel)
                writer.Write(this.OnuModel);
            if (HasOnuMac)
                this.OnuMac.Pack(writer);
            if (HasHWVersion)
                for (int i = 0; i < HWVersion.Count; i++)
                    writer.Write(this.HWVersion[i]);
            if (HasSWVersion)
                for (int i = 0; i < SWVersion.Count; i++)
                    writer.Write(this.SWVersion[i]);
            for (int i = 0; i < unparsedBytes.Count; i++)
                writer.Write(this.unparsedBytes[i]);
        }

        /// <summary>
        /// Creates a copy of this structure.
        /// </summary>
        public TelbezoExtAttributeValueOnuSerialNumber CloneSpecific()
        {
            // Data fields, the width cache and the unparsed bytes are copied, so the copy keeps
            // the source's width and presence.
            TelbezoExtAttributeValueOnuSerialNumber clone = new TelbezoExtAttributeValueOnuSerialNumber();
            clone.VendorID = this.VendorID.Clone();
            clone.OnuModel = this.OnuModel;
            clone.OnuMac = this.OnuMac.Clone();
            clone.HWVersion = this.HWVersion.Clone();
            clone.SWVersion = this.SWVersion.Clone();
            clone.widthCache = this.widthCache;
            clone.unparsedBytes = this.unparsedBytes;
            return clone;
        }

        /// <summary>
        /// Calculates and returns the byte length of this structure.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            // Matches what Pack writes: the width byte plus 38 bytes of fields when present, plus
            // unparsed bytes.
            int length = 0;
            length += this.unparsedBytes.Count;
            length+=1;     // The width field
            if (this.HasVendorID)
                length += 4;
            if (this.HasOnuModel)
                length += 4;
            if (this.HasOnuMac)
                length += 6;
            if (this.HasHWVersion)
                length += 8;
            if (this.HasSWVersion)
                length += 16;
            return length;
        }

        /// <summary>
        /// Deserializes the message from an OAM frame.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Unpack width field into temporary byte
            byte widthTemp = 0;
            try
            {
                widthTemp = reader.ReadByte();
                // Check to see if the data in the structure will exceed the value
                // specified in the Width field, if so throw an exception
                Type t = reader.GetType();
                // The rest of the read is limited to the width: 1 to 127 gives that many bytes, 0
                // gives 128, and 128 or more gives 0, so fields cannot read past the container.
                object[] o = { new ConstrainedStream(reader.BaseStream, (widthTemp != 0) ? ((widthTemp < 128) ? (long)widthTemp : 0) : 128) };
                // A new reader of the caller's reader type is built over the limited stream so
                // that later reads stop at the width.
                reader = (BinaryReader)Activator.CreateInstance(t, o);
            }
            catch (Exception ex)
            {
                // Any failure, including a missing width byte, is reported as a Width unpack
                // error.
                throw new MessageUnpackException("Width");
            }
            // Unpack the data fields
            this.widthCache = widthTemp;

            try
            {
            if (this.HasVendorID)
                for (int i = 0; i < VendorID.Count; i++)
                    this.VendorID[i] = reader.ReadByte();
            }            
            catch (Exception ex)
            {
                throw new MessageUnpackException("VendorID");
            }
            try
            {
            if (this.HasOnuModel)
                this.OnuModel = reader.ReadUInt32();
            }            
            catch (Exception ex)
            {
                throw new MessageUnpackException("OnuModel");
            }
            try
            {            
            if (this.HasOnuMac)
                this.OnuMac.Unpack(reader);
            }            
            catch (Exception ex)
            {
                throw new MessageUnpackException("OnuMac");
            }
            try
            {
            if (this.HasHWVersion)
                for (int i = 0; i < HWVersion.Count; i++)
                    this.HWVersion[i] = reader.ReadByte();
            }            
            catch (Exception ex)
            {
                throw new MessageUnpackException("HWVersion");
            }
            try
            {
            if (this.HasSWVersion)
                for (int i = 0; i < SWVersion.Count; i++)
                    this.SWVersion[i] = reader.ReadByte();
            }            
            catch (Exception ex)
            {
                throw new MessageUnpackException("SWVersion");
            }
            // Whatever the width covers beyond the known fields is kept so that Width and byte
            // length still account for it.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Creates a copy of this structure.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }
}
