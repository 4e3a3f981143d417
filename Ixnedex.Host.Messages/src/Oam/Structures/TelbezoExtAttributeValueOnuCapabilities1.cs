/*
 * Holds the fields of the ONU capabilities extended attribute value and converts them to and from
 * bytes. UnpackClassifiedFields reads a width byte and bounds the rest of the read by it. It
 * stores that byte in widthCache, fills the fields in a fixed order and keeps any trailing bytes
 * as unparsed bytes. Pack writes the width and the same fields back in the same order. Every Has
 * property tests widthCache alone, so the fields are either all present or all absent, and Width,
 * GetSpecificByteLength and Pack all follow those flags.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Equality covers the base part, every field value and every presence flag, and Clone returns
    /// a copy that keeps the same presence flags.
    /// </summary>
    public class TelbezoExtAttributeValueOnuCapabilities1 : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueOnuCapabilities1>

    {
        //Global Fields
        private TelbezoSupportedServices services;
        /// <summary>
        /// Counts and queue sizes are single bytes on the wire, while the two bitmaps below take
        /// eight bytes each.
        /// </summary>
        private byte numGEPorts;
        private ulong gEBitmap;
        private byte numFEPorts;
        private ulong fEBitmap;
        private byte numPotsPorts;
        private byte numE1Ports;
        private byte numUpstreamQueues;
        private byte maxQueuesPerPortUp;
        private byte numDownstreamQueues;
        private byte maxQueuesPerPortDown;
        private byte batteryBackup;
        /// <summary>
        /// Holds the width byte last read from the wire or assigned through Width. It is zero by
        /// default, so a new instance reports every field present. At 128 or more, every Has
        /// property is false and Width returns this value unchanged.
        /// </summary>
        private byte widthCache;
        /// <summary>
        /// Holds the bytes left in the bounded reader after the known fields. Width counts them and
        /// Pack writes them after the fields. The collection starts empty, so a new instance adds
        /// nothing.
        /// </summary>
        private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);

        /// <summary>
        /// Leaves widthCache at zero, so all fields count as present. Leaf is set through base
        /// because the override's setter stores nothing.
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities1()
        {
            services = TelbezoSupportedServices.None;
            numGEPorts = 0;
            gEBitmap = 0;
            numFEPorts = 0;
            fEBitmap = 0;
            numPotsPorts = 0;
            numE1Ports = 0;
            numUpstreamQueues = 0;
            maxQueuesPerPortUp = 0;
            numDownstreamQueues = 0;
            maxQueuesPerPortDown = 0;
            batteryBackup = 0;
            base.Leaf = TelbezoLeafExtAttribute.OnuCapabilities1;
        }

        /// <summary>
        /// Chains to the default constructor first so Leaf is set, then assigns through the
        /// properties. They raise PropertyChanged only for values that differ from the zero
        /// defaults.
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities1(TelbezoSupportedServices services, byte numGEPorts, ulong gEBitmap, byte numFEPorts, ulong fEBitmap, byte numPotsPorts, byte numE1Ports, byte numUpstreamQueues, byte maxQueuesPerPortUp, byte numDownstreamQueues, byte maxQueuesPerPortDown, byte batteryBackup)
            : this()
        {
            this.Services = services;
            this.NumGEPorts = numGEPorts;
            this.GEBitmap = gEBitmap;
            this.NumFEPorts = numFEPorts;
            this.FEBitmap = fEBitmap;
            this.NumPotsPorts = numPotsPorts;
            this.NumE1Ports = numE1Ports;
            this.NumUpstreamQueues = numUpstreamQueues;
            this.MaxQueuesPerPortUp = maxQueuesPerPortUp;
            this.NumDownstreamQueues = numDownstreamQueues;
            this.MaxQueuesPerPortDown = maxQueuesPerPortDown;
            this.BatteryBackup = batteryBackup;
        }

        
        //Field properties

        public TelbezoSupportedServices Services
        {
            get
            {
                return this.services;
            }
            set
            {
                // Comparing with the current value first means PropertyChanged fires only on a
                // real change, and every setter below follows this pattern.
                if (value == this.Services) return;
                this.services = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Services"));
            }
        }

        /// <summary>
        /// Every Has property repeats this test on widthCache alone. A width byte from 128 to 255
        /// marks all fields absent, while 0 to 127 marks all present, so a width of 0 still counts
        /// as present.
        /// </summary>
        public Boolean HasServices
        {
            get
            {
                if (widthCache >= 128)
                    return false;
                return true;
            }
        }

        public byte NumGEPorts
        {
            get
            {
                return this.numGEPorts;
            }
            set
            {
                if (value == this.NumGEPorts) return;
                this.numGEPorts = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("NumGEPorts"));
            }
        }

        public Boolean HasNumGEPorts
        {
            get
            {
                if (widthCache >= 128)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// The 64-bit value is packed and unpacked as eight bytes, unlike the one-byte fields
        /// around it.
        /// </summary>
        public ulong GEBitmap
        {
            get
            {
                return this.gEBitmap;
            }
            set
            {
                if (value == this.GEBitmap) return;
                this.gEBitmap = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("GEBitmap"));
            }
        }

        public Boolean HasGEBitmap
        {
            get
            {
                if (widthCache >= 128)
                    return false;
                return true;
            }
        }

        public byte NumFEPorts
        {
            get
            {
                return this.numFEPorts;
            }
            set
            {
                if (value == this.NumFEPorts) return;
                this.numFEPorts = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("NumFEPorts"));
            }
        }

        public Boolean HasNumFEPorts
        {
            get
            {
                if (widthCache >= 128)
                    return false;
                return true;
            }
        }

        public ulong FEBitmap
        {
            get
            {
                return this.fEBitmap;
            }
            set
            {
                if (value == this.FEBitmap) return;
                this.fEBitmap = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("FEBitmap"));
            }
        }

        public Boolean HasFEBitmap
        {
            get
            {
                if (widthCache >= 128)
                    return false;
                return true;
            }
        }

        public byte NumPotsPorts
        {
            get
            {
                return this.numPotsPorts;
            }
            set
            {
                if (value == this.NumPotsPorts) return;
                this.numPotsPorts = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("NumPotsPorts"));
            }
        }

        public Boolean HasNumPotsPorts
        {
            get
            {
                if (widthCache >= 128)
                    return false;
                return true;
            }
        }

        public byte NumE1Ports
        {
            get
            {
                return this.numE1Ports;
            }
            set
            {
                if (value == this.NumE1Ports) return;
                this.numE1Ports = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("NumE1Ports"));
            }
        }

        public Boolean HasNumE1Ports
        {
            get
            {
                if (widthCache >= 128)
                    return false;
                return true;
            }
        }

        public byte NumUpstreamQueues
        {
            get
            {
                return this.numUpstreamQueues;
            }
            set
            {
                if (value == this.NumUpstreamQueues) return;
                this.numUpstreamQueues = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("NumUpstreamQueues"));
            }
        }

        public Boolean HasNumUpstreamQueues
        {
            get
            {
                if (widthCache >= 128)
                    return false;
                return true;
            }
        }

        public byte MaxQueuesPerPortUp
        {
            get
            {
                return this.maxQueuesPerPortUp;
            }
            set
            {
                if (value == this.MaxQueuesPerPortUp) return;
                this.maxQueuesPerPortUp = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MaxQueuesPerPortUp"));
            }
        }

        public Boolean HasMaxQueuesPerPortUp
        {
            get
            {
                if (widthCache >= 128)
                    return false;
                return true;
            }
        }

        public byte NumDownstreamQueues
        {
            get
            {
                return this.numDownstreamQueues;
            }
            set
            {
                if (value == this.NumDownstreamQueues) return;
                this.numDownstreamQueues = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("NumDownstreamQueues"));
            }
        }

        public Boolean HasNumDownstreamQueues
        {
            get
            {
                if (widthCache >= 128)
                    return false;
                return true;
            }
        }

        public byte MaxQueuesPerPortDown
        {
            get
            {
                return this.maxQueuesPerPortDown;
            }
            set
            {
                if (value == this.MaxQueuesPerPortDown) return;
                this.maxQueuesPerPortDown = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MaxQueuesPerPortDown"));
            }
        }

        public Boolean HasMaxQueuesPerPortDown
        {
            get
            {
                if (widthCache >= 128)
                    return false;
                return true;
            }
        }

        public byte BatteryBackup
        {
            get
            {
                return this.batteryBackup;
            }
            set
            {
                if (value == this.BatteryBackup) return;
                this.batteryBackup = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("BatteryBackup"));
            }
        }

        /// <summary>
        /// Like the other presence flags, this is false only when widthCache is 128 or more, so
        /// Pack then writes nothing after the width byte except unparsed bytes.
        /// </summary>
        public Boolean HasBatteryBackup
        {
            get
            {
                if (widthCache >= 128)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// When widthCache is under 128, the width is recomputed from the present fields, so
        /// editing values never makes it stale.
        /// </summary>
        public byte Width
        {
            get
            {
                // A cached width of 128 or more is returned as is, without summing any sizes.
                if (widthCache >= 128)
                    return widthCache;
                // Ten one-byte fields and two eight-byte bitmaps give 26 bytes. For example, 4
                // unparsed bytes make Width 30.
                int calcWidth = this.unparsedBytes.Count;
				if (HasServices) calcWidth++;
				if (HasNumGEPorts) calcWidth++;
				if (HasGEBitmap) calcWidth += 8;
				if (HasNumFEPorts) calcWidth++;
				if (HasFEBitmap) calcWidth += 8;
				if (HasNumPotsPorts) calcWidth++;
				if (HasNumE1Ports) calcWidth++;
				if (HasNumUpstreamQueues) calcWidth++;
				if (HasMaxQueuesPerPortUp) calcWidth++;
				if (HasNumDownstreamQueues) calcWidth++;
				if (HasMaxQueuesPerPortDown) calcWidth++;
				if (HasBatteryBackup) calcWidth++;
				// A single byte cannot encode more than 128, so a larger size throws. Exactly 128
				// is encoded as 0, as with 26 field bytes plus 102 unparsed bytes.
				if (calcWidth > 128)
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                if (calcWidth == 128)
                    calcWidth = 0;
                return (byte)calcWidth;
            }
            set
            {
                // Only widthCache is replaced. A value under 128 is ignored by the getter, which
                // recomputes, while a value of 128 or more makes every field absent.
                widthCache = value;
            }
        }

        public override TelbezoLeafExtAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Only OnuCapabilities1 is accepted, and even that is not stored here, since the
                // constructor set it through base.
                if (value != TelbezoLeafExtAttribute.OnuCapabilities1)
                    throw new MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from OnuCapabilities1");
            }
        }

        public IList<Byte> GetUnparsedBytes()
        {
            // Returns the read-only collection itself, so callers see an IList but cannot add or
            // change entries through it.
            return this.unparsedBytes;
        }

        public Boolean Equals(TelbezoExtAttributeValueOnuCapabilities1 other)
        {
            // Casting to Object makes the null test a reference comparison rather than a call to
            // any overloaded operator.
            if ((other as Object) == null)
                return false;
            // Compares each value together with its presence flag. Unparsed bytes and the raw
            // widthCache are not compared, so instances with different trailing bytes can still be
            // equal.
            return (
                base.Equals(other) &&
		              this.Services.Equals(other.Services) && this.HasServices == other.HasServices &&
		              this.NumGEPorts.Equals(other.NumGEPorts) && this.HasNumGEPorts == other.HasNumGEPorts &&
		              this.GEBitmap.Equals(other.GEBitmap) && this.HasGEBitmap == other.HasGEBitmap &&
		              this.NumFEPorts.Equals(other.NumFEPorts) && this.HasNumFEPorts == other.HasNumFEPorts &&
		              this.FEBitmap.Equals(other.FEBitmap) && this.HasFEBitmap == other.HasFEBitmap &&
		              this.NumPotsPorts.Equals(other.NumPotsPorts) && this.HasNumPotsPorts == other.HasNumPotsPorts &&
		              this.NumE1Ports.Equals(other.NumE1Ports) && this.HasNumE1Ports == other.HasNumE1Ports &&
		              this.NumUpstreamQueues.Equals(other.NumUpstreamQueues) && this.HasNumUpstreamQueues == other.HasNumUpstreamQueues &&
		              this.MaxQueuesPerPortUp.Equals(other.MaxQueuesPerPortUp) && this.HasMaxQueuesPerPortUp == other.HasMaxQueuesPerPortUp &&
		              this.NumDownstreamQueues.Equals(other.NumDownstreamQueues) && this.HasNumDownstreamQueues == other.HasNumDownstreamQueues &&
		              this.MaxQueuesPerPortDown.Equals(other.MaxQueuesPerPortDown) && this.HasMaxQueuesPerPortDown == other.HasMaxQueuesPerPortDown &&
		              this.BatteryBackup.Equals(other.BatteryBackup) && this.HasBatteryBackup == other.HasBatteryBackup
		            );
        }

        public override Boolean Equals(TelbezoExtAttributeValueBase other)
        {
            // IsAssignableFrom accepts this type or any subtype before the cast, so the typed
            // Equals always receives a castable instance.
            return (other != null) && typeof(TelbezoExtAttributeValueOnuCapabilities1).IsAssignableFrom(other.GetType()) && this.Equals((TelbezoExtAttributeValueOnuCapabilities1)other);
        }

        /// <summary>
        /// Field order and sizes must match UnpackClassifiedFields. The bitmaps are written as
        /// 8-byte values in BinaryWriter's little-endian order. Unparsed bytes are counted in Width
        /// and are written last, after the known fields.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Writes the base part first, then the width byte. That byte comes from the Width
            // getter, which throws if the content exceeds 128 bytes.
            base.Pack(writer);
            writer.Write(this.Width);
			// Services goes out as a one-byte cast, matching the ReadByte in
			// UnpackClassifiedFields.
			if (this.HasServices) writer.Write((byte)this.Services);
			if (this.HasNumGEPorts) writer.Write(this.NumGEPorts);
			if (this.HasGEBitmap) writer.Write(this.GEBitmap);
			if (this.HasNumFEPorts) writer.Write(this.NumFEPorts);
			if (this.HasFEBitmap) writer.Write(this.FEBitmap);
			if (this.HasNumPotsPorts) writer.Write(this.NumPotsPorts);
			if (this.HasNumE1Ports) writer.Write(this.NumE1Ports);
			if (this.HasNumUpstreamQueues) writer.Write(this.NumUpstreamQueues);
			if (this.HasMaxQueuesPerPortUp) writer.Write(this.MaxQueuesPerPortUp);
			if (this.HasNumDownstreamQueues) writer.Write(this.NumDownstreamQueues);
			if (this.HasMaxQueuesPerPortDown) writer.Write(this.MaxQueuesPerPortDown);
			if (this.HasBatteryBackup) writer.Write(this.BatteryBackup);
			// Writes the trailing bytes kept from unpacking unchanged, after the known fields.
			writer.Write(this.unparsedBytes.ToArray());
		}

        /// <summary>
        /// The clone copies the field values, the width cache and the unparsed bytes, so it reports
        /// the same fields present as its source.
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities1 CloneSpecific()
        {
            // Starting from a new instance sets Leaf. Copying widthCache directly carries over the
            // presence flags, which have no setters of their own.
            TelbezoExtAttributeValueOnuCapabilities1 cloned = new TelbezoExtAttributeValueOnuCapabilities1();
            cloned.Services = this.Services;
            cloned.NumGEPorts = this.NumGEPorts;
            cloned.GEBitmap = this.GEBitmap;
            cloned.NumFEPorts = this.NumFEPorts;
            cloned.FEBitmap = this.FEBitmap;
            cloned.NumPotsPorts = this.NumPotsPorts;
            cloned.NumE1Ports = this.NumE1Ports;
            cloned.NumUpstreamQueues = this.NumUpstreamQueues;
            cloned.MaxQueuesPerPortUp = this.MaxQueuesPerPortUp;
            cloned.NumDownstreamQueues = this.NumDownstreamQueues;
            cloned.MaxQueuesPerPortDown = this.MaxQueuesPerPortDown;
            cloned.BatteryBackup = this.BatteryBackup;
            cloned.widthCache = this.widthCache;
            // The read-only collection is shared between source and clone rather than copied.
            cloned.unparsedBytes = this.unparsedBytes;
            return cloned;
        }
        
        protected override int GetSpecificByteLength()
        {
            // Counts the width byte plus the sizes Width sums, giving 27 with all fields present
            // and no unparsed bytes. When widthCache is 128 or more, only the width byte and
            // unparsed bytes count, and Width's mapping of 128 to 0 does not apply here.
            int lengthCalculator = 0;
            lengthCalculator += this.unparsedBytes.Count;
				lengthCalculator += 1; 	// Width
				if (HasServices) lengthCalculator++;
				if (HasNumGEPorts) lengthCalculator++;
				if (HasGEBitmap) lengthCalculator += 8;
				if (HasNumFEPorts) lengthCalculator++;
				if (HasFEBitmap) lengthCalculator += 8;
				if (HasNumPotsPorts) lengthCalculator++;
				if (HasNumE1Ports) lengthCalculator++;
				if (HasNumUpstreamQueues) lengthCalculator++;
				if (HasMaxQueuesPerPortUp) lengthCalculator++;
				if (HasNumDownstreamQueues) lengthCalculator++;
				if (HasMaxQueuesPerPortDown) lengthCalculator++;
				if (HasBatteryBackup) lengthCalculator++;
				return lengthCalculator;
		}

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {

            Byte widthRaw = 0;
            try
            {
            	// This byte decides how much of the stream the structure's fields may use.
            	widthRaw = reader.ReadByte();
            	// Builds a new reader of the same runtime type by reflection over a
            	// ConstrainedStream on the base stream, so that type must have a constructor
            	// taking a Stream. The length given is 128 for width 0, the width itself for 1 to
            	// 127, and 0 for 128 or more, matching Width's encoding and the Has flags.
            	reader = (BinaryReader)reader.GetType().GetConstructor(new Type[] { typeof(Stream) })
            		.Invoke(new Object[] {new ConstrainedStream(reader.BaseStream, (uint)(widthRaw == 0 ? 128 : (widthRaw < 128 ? widthRaw : 0)))});
            }
           	catch (Exception e)
            {
                // Any failure reading the width byte or building the reader is reported as an
                // unpack error naming Width.
                throw new MessageUnpackException("Width");
            }
            // Must be stored before any field is read, since every Has check below depends on it.
            this.widthCache = widthRaw;
            try
            {
                // Each field is read only when present and in the order Pack writes it. Any read
                // failure is turned into an unpack error naming that field.
                if (HasServices) this.Services = (TelbezoSupportedServices)reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("Services");
            }
            try
            {
                if (HasNumGEPorts) this.NumGEPorts = reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("NumGEPorts");
            }
            try
            {
                // Reads eight bytes in BinaryReader's little-endian order, matching the ulong
                // written by Pack.
                if (HasGEBitmap) this.GEBitmap = reader.ReadUInt64();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("GEBitmap");
            }
            try
            {
                if (HasNumFEPorts) this.NumFEPorts = reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("NumFEPorts");
            }
            try
            {
                // Follows the same eight-byte read as GEBitmap, placed after NumFEPorts as in
                // Pack.
                if (HasFEBitmap) this.FEBitmap = reader.ReadUInt64();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("FEBitmap");
            }
            try
            {
                if (HasNumPotsPorts) this.NumPotsPorts = reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("NumPotsPorts");
            }
            try
            {
                if (HasNumE1Ports) this.NumE1Ports = reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("NumE1Ports");
            }
            try
            {
                if (HasNumUpstreamQueues) this.NumUpstreamQueues = reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("NumUpstreamQueues");
            }
            try
            {
                if (HasMaxQueuesPerPortUp) this.MaxQueuesPerPortUp = reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("MaxQueuesPerPortUp");
            }
            try
            {
                if (HasNumDownstreamQueues) this.NumDownstreamQueues = reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("NumDownstreamQueues");
            }
            try
            {
                if (HasMaxQueuesPerPortDown) this.MaxQueuesPerPortDown = reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("MaxQueuesPerPortDown");
            }
            try
            {
                // Battery backup is the last known field, so whatever the bounded stream still
                // holds after it becomes unparsed bytes.
                if (HasBatteryBackup) this.BatteryBackup = reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("BatteryBackup");
            }
            // Takes Length minus Position of the new reader's stream. If that stream reports 30,
            // the 26 field bytes leave 4 here.
            unparsedBytes = new ReadOnlyCollection<Byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override Object Clone()
        {
            // Returns the typed copy from CloneSpecific as an Object.
            return this.CloneSpecific();
        }
    }
}
