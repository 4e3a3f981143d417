/*
 * Holds a value locked to the EthPortDownRateLimiting leaf: a width byte, a boolean flag, and two
 * optional UInt24 rates. Unpacking reads the width and narrows the reader to the span it gives. It
 * reads the flag unless the width is the no-fields marker, reads each rate only while at least
 * three bytes remain, and keeps any tail as unparsed bytes. Pack writes the same layout back, and
 * Width and GetSpecificByteLength recompute sizes from the presence flags. The flag's presence
 * follows the cached width, while each rate carries its own flag, set by the unpacker or by
 * callers.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using System;
    using System.ComponentModel;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    public class TelbezoExtAttributeValueEthPortDownRateLimiting : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueEthPortDownRateLimiting>
    {
        private bool rateLimitingEnabled;
private UInt24 cir;
private UInt24 pir;
        /// <summary>
        /// Holds the width as read or set; only values of 128 or more change Width or
        /// HasRateLimitingEnabled.
        /// </summary>
        private byte widthCache;
        /// <summary>
        /// Both rates count as present on a new instance, so a default value packs the flag plus
        /// two rates.
        /// </summary>
        private bool hasCir = true;
        private bool hasPir = true;
        /// <summary>
        /// Holds the bytes left in the narrowed stream after the known fields; Pack writes them
        /// back after those fields.
        /// </summary>
        private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[] { });

        /// <summary>
        /// Hands every field its default and locks the leaf; hasCir and hasPir keep their initial
        /// value of true.
        /// </summary>
        public TelbezoExtAttributeValueEthPortDownRateLimiting()
        {
            this.rateLimitingEnabled = default(bool);
            this.cir = default(UInt24);
            this.pir = default(UInt24);
            this.Leaf = TelbezoLeafExtAttribute.EthPortDownRateLimiting;
        }

        /// <summary>
        /// Assignments go through the property setters, so values differing from the defaults raise
        /// PropertyChanged.
        /// </summary>
        public TelbezoExtAttributeValueEthPortDownRateLimiting(bool rateLimitingEnabled, UInt24 cir, UInt24 pir)
            : this()
        {
            this.RateLimitingEnabled = rateLimitingEnabled;
            this.Cir = cir;
            this.Pir = pir;
        }

        public bool RateLimitingEnabled
        {
            get
            {
                return this.rateLimitingEnabled;
            }
            set
            {
                // An equal value is ignored, so no change event fires.
                if (value == this.RateLimitingEnabled)
                {
                    return;
                }
                this.rateLimitingEnabled = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("RateLimitingEnabled"));
            }
        }
        /// <summary>
        /// The flag is present unless the width cache holds the no-fields marker.
        /// </summary>
        public bool HasRateLimitingEnabled
        {
            get
            {
                if (this.widthCache >= 128)
                {
                    return false;
                }
                return true;
            }
        }

        public UInt24 Cir
        {
            get
            {
                return this.cir;
            }
            set
            {
                if (value == this.Cir)
                {
                    return;
                }
                this.cir = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Cir"));
            }
        }
        /// <summary>
        /// Set during unpack from the bytes remaining, or directly by callers; it is independent of
        /// the width cache.
        /// </summary>
        public bool HasCir
        {
            get
            {
                return this.hasCir;
            }
            set
            {
                this.hasCir = value;
            }
        }

        public UInt24 Pir
        {
            get
            {
                return this.pir;
            }
            set
            {
                if (value == this.Pir)
                {
                    return;
                }
                this.pir = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Pir"));
            }
        }
        public bool HasPir
        {
            get
            {
                return this.hasPir;
            }
            set
            {
                this.hasPir = value;
            }
        }

        public byte Width
        {
            get
            {
                // A marker is returned before the rate flags are consulted, so it overrides them
                // in the packed width.
                if (widthCache >= 128)
                {
                    return this.widthCache;
                }
                // Otherwise the size sums the present fields plus leftovers: 1 for the flag and 3
                // for each rate. All present with no leftovers gives 7; the flag and Cir alone
                // give 4.
                int ret = unparsedBytes.Count;
                if (HasRateLimitingEnabled)
                {
                    ret += 1;
                }
                if (HasCir)
                {
                    ret += 3;
                }
                if (HasPir)
                {
                    ret += 3;
                }
                if(ret > 128)
                {
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                }
                // A full 128-byte body is written as 0, matching the unpacker's reading of 0 as
                // 128.
                if(ret == 128)
                {
                    return 0;
                }
                return (byte)ret;
            }
            set
            {
                this.widthCache = value;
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
                if (value != TelbezoLeafExtAttribute.EthPortDownRateLimiting)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from EthPortDownRateLimiting");
                }
                base.Leaf = value;
            }
        }

        public IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }
        /// <summary>
        /// Compares the value and presence of all three fields; Cir and Pir values are compared
        /// even when absent, and unparsedBytes is not compared.
        /// </summary>
        public bool Equals(TelbezoExtAttributeValueEthPortDownRateLimiting other)
        {
            if (other == null)
            {
                return false;
            }
            return
                base.Equals(other) &&
                    this.RateLimitingEnabled.Equals(other.RateLimitingEnabled) &&
                    this.HasRateLimitingEnabled == other.HasRateLimitingEnabled &&
                    this.Cir.Equals(other.Cir) &&
                    this.HasCir == other.HasCir &&
                    this.Pir.Equals(other.Pir) &&
                    this.HasPir == other.HasPir;
        }

        public override bool Equals(TelbezoExtAttributeValueBase other)
        {
            return other != null && typeof(TelbezoExtAttributeValueEthPortDownRateLimiting).IsAssignableFrom(other.GetType()) &&
                this.Equals((TelbezoExtAttributeValueEthPortDownRateLimiting)other);
        }

        /// <summary>
        /// Layout is base fields, width byte, one-byte flag, Cir and Pir as packed by UInt24, then
        /// leftovers, in the order the unpacker reads them.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(this.Width);
            if (HasRateLimitingEnabled)
            {
                writer.Write(this.RateLimitingEnabled);
            }
            if (HasCir)
            {
                Cir.Pack(writer);
            }
            if (HasPir)
            {
                Pir.Pack(writer);
            }
            foreach (byte b in unparsedBytes)
            {
                writer.Write(b);
            }
        }

        public TelbezoExtAttributeValueEthPortDownRateLimiting CloneSpecific()
        {
            // The unparsed bytes are not copied, so the clone's Width is computed afresh unless it
            // is the no-fields marker.
            TelbezoExtAttributeValueEthPortDownRateLimiting retVal = new TelbezoExtAttributeValueEthPortDownRateLimiting();
            retVal.Width = this.widthCache;
            retVal.RateLimitingEnabled = this.RateLimitingEnabled;
            retVal.Cir = this.Cir.Clone();
            retVal.HasCir = this.HasCir;
            retVal.Pir = this.Pir.Clone();
            retVal.HasPir = this.HasPir;
            return retVal;
        }

        /// <summary>
        /// Includes 1 for the width byte, so all fields present with no leftovers gives 8, one more
        /// than Width.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int ret = 0;
            ret += unparsedBytes.Count;
            ret += 1;
            if (HasRateLimitingEnabled)
            {
                ret += 1;
            }
            if (HasCir)
            {
                ret += 3;
            }
            if (HasPir)
            {
                ret += 3;
            }
            return ret;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            byte width = 0;
            try
            {
                width = reader.ReadByte();
                // Width 0 means 128 bytes, 1 to 127 their own count, and 128 or more no bytes.
                // Failures here, including a reader type without a Stream constructor, surface as
                // the Width field.
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new ConstrainedStream(reader.BaseStream, width == 0 ? 128 : width < 128 ? width : 0));
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Width");
            }
            // The width is cached before HasRateLimitingEnabled is read below.
            this.widthCache = width;
            try
            {
                if (HasRateLimitingEnabled)
                {
                    // Assigning through the setter means a changed flag raises PropertyChanged
                    // during unpack.
                    this.RateLimitingEnabled = reader.ReadBoolean();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RateLimitingEnabled");
            }
            try
            {
                // A rate is present only when three bytes remain. With width 4, the flag and Cir
                // are read and Pir is absent; with width 5, the single byte left after Cir is too
                // short for Pir and goes to unparsedBytes.
                hasCir = reader.BaseStream.Length - reader.BaseStream.Position >= 3;
                if (HasCir)
                {
                    this.Cir = UInt24.StaticUnpack(reader);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Cir");
            }
            try
            {
                // Runs the same test after Cir, so a single 3-byte remainder after the flag is
                // taken as Cir and Pir is then absent.
                hasPir = reader.BaseStream.Length - reader.BaseStream.Position >= 3;
                if (HasPir)
                {
                    this.Pir = UInt24.StaticUnpack(reader);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Pir");
            }
            // Leftover bytes are kept so Pack can write them back after the known fields.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
