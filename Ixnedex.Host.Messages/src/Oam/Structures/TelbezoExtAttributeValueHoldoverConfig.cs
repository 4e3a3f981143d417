/*
 * Reads and writes an OAM extended attribute value that holds an ONU holdover state and holdover
 * time. The wire layout is a one-byte width, two 32-bit fields, then any trailing bytes kept as
 * unparsed. Unpacking reads the width and caps later reads at the length that width gives. It
 * fills both fields only when the width is below 128 and keeps whatever is left as unparsed bytes.
 * Packing writes the same layout back. The cached width ties these paths together, because
 * presence checks, Width, Pack, length reporting and equality all depend on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// ONU holdover config
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TelbezoExtAttributeValueHoldoverConfig : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueHoldoverConfig>
    {
        private TelbezoEnabledState _holdoverState;
        private uint _holdoverTime;
        /// <summary>
        /// Width byte as last read from the wire, zero on a new object. A value of 128 or more
        /// makes both Has properties false and is returned unchanged by Width. Anything lower lets
        /// Width be recomputed from the content.
        /// </summary>
        private byte _widthCache;
        /// <summary>
        /// Starts as an empty read-only collection, so Width, Pack and GetSpecificByteLength work
        /// on an object that was never unpacked.
        /// </summary>
        private System.Collections.ObjectModel.ReadOnlyCollection<byte> unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(new byte[0]);

        /// <summary>
        /// Constructor.
        /// </summary>
        public TelbezoExtAttributeValueHoldoverConfig()
        {
            _holdoverState = (TelbezoEnabledState)0;
            _holdoverTime = 0;
            // Set through base.Leaf because the overridden setter below only validates and never
            // stores a value.
            base.Leaf = TelbezoLeafExtAttribute.HoldoverConfig;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public TelbezoExtAttributeValueHoldoverConfig(TelbezoEnabledState holdoverState, uint holdoverTime) : this()
        {
            HoldoverState = holdoverState;
            HoldoverTime = holdoverTime;
        }

        /// <summary>
        /// ONU state holdover status
        /// </summary>
        [WalkMatch]
        public TelbezoEnabledState HoldoverState
        {
            get
            {
                return _holdoverState;
            }
            set
            {
                if (value == this._holdoverState)
                {
                    return;
                }

                _holdoverState = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HoldoverState"));
            }
        }

        /// <summary>
        /// Whether HoldoverState is valid to access.
        /// </summary>
        public bool HasHoldoverState
        {
            get
            {
                // Presence depends only on the cached width. A value of 128 or more marks the
                // field absent, and on a new object the cache is 0, so the field is present.
                if (_widthCache >= 128)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// ONU state holdover time, in milliseconds
        /// </summary>
        [WalkMatch]
        public uint HoldoverTime
        {
            get
            {
                return _holdoverTime;
            }
            set
            {
                if (value == this._holdoverTime)
                {
                    return;
                }

                _holdoverTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HoldoverTime"));
            }
        }

        /// <summary>
        /// Whether HoldoverTime is valid to access.
        /// </summary>
        public bool HasHoldoverTime
        {
            get
            {
                if (_widthCache >= 128)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Width in bytes [computed upon pack].
        /// </summary>
        [DefaultValue(0)]
        [RefreshProperties(RefreshProperties.All)]
        public byte Width
        {
            get
            {
                if (_widthCache >= 128)
                {
                    return _widthCache;
                }
                // The computed width is the unparsed bytes plus 4 for each present field, without
                // the width byte itself. Example: 2 unparsed bytes give 2 + 4 + 4 = 10.
                var length = unparsedBytes.Count;
                if (HasHoldoverState) { length += 4; }
                if (HasHoldoverTime) { length += 4; }
                if (length > 128) 
                {
                    throw new System.InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                }
                // A width of exactly 128 is written as 0, which UnpackClassifiedFields reads back
                // as a 128-byte limit. Example: 120 unparsed bytes give 128 and pack as 0, while
                // 121 give 129 and throw above.
                if (length == 128)
                {
                    length = 0;
                }
                return (byte)length;
            }
            set
            {
                _widthCache = value;
            }
        }

        /// <summary>
        /// LEAF[Required].
        /// </summary>
        [DefaultValue(TelbezoLeafExtAttribute.HoldoverConfig)]
        [ReadOnly(true)]
        [WalkMatch]
        [RefreshProperties(RefreshProperties.All)]
        public override TelbezoLeafExtAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // HoldoverConfig is the only value accepted, and accepting it stores nothing,
                // since the constructor already set it on the base.
                if (value != TelbezoLeafExtAttribute.HoldoverConfig)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from HoldoverConfig");
                }
            }
        }

        public IList<byte> GetUnparsedBytes()
        {
            return this.unparsedBytes;
        }

        /// <summary>
        /// Equals.
        /// </summary>
        /// <returns>bool</returns>
        public bool Equals(TelbezoExtAttributeValueHoldoverConfig other)
        {
            if (((object)other) == null)
                return false;
            // The presence flags are compared along with the values, but the cached width and
            // unparsed bytes are not compared. Two objects that differ only in trailing bytes
            // therefore compare equal.
            return 
                base.Equals(other) &&
                this.HoldoverState.Equals(other.HoldoverState) &&
                this.HasHoldoverState == other.HasHoldoverState &&
                this.HoldoverTime.Equals(other.HoldoverTime) &&
                this.HasHoldoverTime == other.HasHoldoverTime &&
                true;
        }

        /// <summary>
        /// Equals.
        /// </summary>
        /// <returns>bool</returns>
        public override bool Equals(TelbezoExtAttributeValueBase other)
        {
            // The runtime type check lets this overload return false for other attribute value
            // types instead of failing on the cast. It still admits subclasses of this type.
            return (
                (((object)other) != null) &&
                typeof(TelbezoExtAttributeValueHoldoverConfig).IsAssignableFrom(other.GetType()) &&
                Equals((TelbezoExtAttributeValueHoldoverConfig)other));
        }

        /// <summary>
        /// Pack.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The write order is the wire layout read back by UnpackClassifiedFields: base fields,
            // width byte, state, time, then unparsed bytes. Reading Width can throw after the base
            // fields are already written.
            base.Pack(writer);
            writer.Write(Width);
            if (HasHoldoverState) { writer.Write((uint)HoldoverState); }
            if (HasHoldoverTime) { writer.Write(HoldoverTime); }
            foreach (var b in this.unparsedBytes) { writer.Write(b); }
        }

        /// <summary>
        /// CloneSpecific
        /// </summary>
        /// <returns>TelbezoExtAttributeValueHoldoverConfig</returns>
        public TelbezoExtAttributeValueHoldoverConfig CloneSpecific()
        {
            // The state and time are copied along with the cached width and unparsed bytes.
            var result = new TelbezoExtAttributeValueHoldoverConfig();
            result.HoldoverState = this.HoldoverState;
            result.HoldoverTime = this.HoldoverTime;
            result._widthCache = this._widthCache;
            // The clone gets the same read-only collection instance, not a copy of its bytes.
            result.unparsedBytes = this.unparsedBytes;
            return result;
        }

        protected override int GetSpecificByteLength()
        {
            // Unlike Width, this total counts the width byte itself. Example: 2 unparsed bytes
            // with both fields present give 2 + 1 + 4 + 4 = 11.
            var result = 0;
            result += this.unparsedBytes.Count;
            result += 1;
            if (HasHoldoverState) { result += 4; }
            if (HasHoldoverTime) { result += 4; }
            return result;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            //container width [required].
            byte length = 0;
            try
            {
                // The width byte sets the read limit: 0 gives 128 bytes, 1 to 127 give that many
                // bytes, and 128 or more give a limit of 0.
                length = reader.ReadByte();
                // A new reader of the same runtime type is built over a ConstrainedStream, so
                // every read that follows, including the final remainder, goes through the limited
                // stream. The reader type needs a constructor that takes just a stream. Any
                // failure in this step is reported as a MessageUnpackException for Width.
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new object[] 
                            { new ConstrainedStream(
                                reader.BaseStream, 
                                (uint)(length == 0 ? 128 : (length < 128 ? length : 0))) });
            }
            catch (Exception) { throw new MessageUnpackException("Width"); }
            // Stored before the field reads because HasHoldoverState and HasHoldoverTime depend on
            // it. Example: a width of 10 allows state and time and leaves 2 bytes as unparsed.
            this._widthCache = length;

            //HoldoverState [optional].
            try
            {
                if (HasHoldoverState)
                {
                    this.HoldoverState = (TelbezoEnabledState)reader.ReadUInt32();
                }
            }
            catch (Exception) { throw new MessageUnpackException("HoldoverState"); }

            //HoldoverTime [optional].
            try
            {
                if (HasHoldoverTime)
                {
                    this.HoldoverTime = reader.ReadUInt32();
                }
            }
            catch (Exception) { throw new MessageUnpackException("HoldoverTime"); }

            // Whatever is left in the stream after the fields becomes the unparsed bytes, measured
            // as the stream's length minus its position.
            this.unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        #region ICloneable Members

        public override object Clone()
        {
            return this.CloneSpecific();
        }

        #endregion

    }
}
