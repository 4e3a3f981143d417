/*
 * Holds the five parameters of a loopback test request and converts them to and from a fixed
 * 9-byte binary form. Setters raise PropertyChanged only when a value actually changes, and Pack
 * and Unpack walk the fields in the same order. GetByteLength must agree with what Pack writes,
 * and Clone and Equals cover the same five fields, so adding a field means updating all of these
 * members together.
 */
using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class LoopbackTestRequestParams
        : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<LoopbackTestRequestParams>
    {
        private UInt16 numFrames;
        private UInt16 payloadLen;
        private LoopbackPayloadType payloadType;
        private UInt16 vid;
        private LoopbackOption options;

        /// <summary>
        /// Defaults are zero counts and VLAN ID, an Incrementing payload and no options. They are
        /// written to the fields directly, so no change events fire.
        /// </summary>
        public LoopbackTestRequestParams()
        {
            numFrames = 0;
            payloadLen = 0;
            payloadType = LoopbackPayloadType.Incrementing;
            vid = 0;
            options = LoopbackOption.None;
        }
        /// <summary>
        /// Runs this() first and then the property setters, so PropertyChanged is raised only for
        /// arguments that differ from those defaults.
        /// </summary>
        public LoopbackTestRequestParams(UInt16 numFrames, UInt16 payloadLen, LoopbackPayloadType payloadType, UInt16 vid, LoopbackOption options)
            : this()
        {
            NumFrames = numFrames;
            PayloadLen = payloadLen;
            PayloadType = payloadType;
            Vid = vid;
            Options = options;
        }

        #region Properties

        public UInt16 NumFrames
        {
            get { return numFrames; }
            set
            {
                // Comparing against the current value keeps a repeated assignment of the same
                // number from raising PropertyChanged; the other setters follow the same rule.
                if (value != NumFrames)
                {
                    numFrames = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("NumFrames"));
                }
            }
        }

        public UInt16 PayloadLen
        {
            get { return payloadLen; }
            set
            {
                if (value != PayloadLen)
                {
                    payloadLen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("PayloadLen"));
                }
            }
        }

        public LoopbackPayloadType PayloadType
        {
            get { return payloadType; }
            set
            {
                if (value != PayloadType)
                {
                    payloadType = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("PayloadType"));
                }
            }
        }

        public UInt16 Vid
        {
            get { return vid; }
            set
            {
                if (value != Vid)
                {
                    vid = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Vid"));
                }
            }
        }

        public LoopbackOption Options
        {
            get { return options; }
            set
            {
                if (value != Options)
                {
                    options = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Options"));
                }
            }
        }

        #endregion

        /// <summary>
        /// Compares all five values one by one; a null argument gives false rather than an
        /// exception.
        /// </summary>
        public bool Equals(LoopbackTestRequestParams other)
        {
            if (other == null)
                return false;

            return NumFrames.Equals(other.NumFrames) &&
                PayloadLen.Equals(other.PayloadLen) &&
                PayloadType.Equals(other.PayloadType) &&
                Vid.Equals(other.Vid) &&
                Options.Equals(other.Options);
        }

        /// <summary>
        /// BinaryWriter writes each UInt16 little-endian, so NumFrames 0x0102 goes out as bytes 02
        /// 01. PayloadType is narrowed to one byte and Options to two, giving 2+2+1+2+2 = 9 bytes
        /// in the order Unpack reads them.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(NumFrames);
            writer.Write(PayloadLen);
            writer.Write((Byte)PayloadType);
            writer.Write(Vid);
            writer.Write((UInt16)Options);
        }

        public LoopbackTestRequestParams Clone()
        {
            // Every field is a value type, so the copy shares nothing with the original.
            LoopbackTestRequestParams copy = new LoopbackTestRequestParams();
            copy.NumFrames = this.NumFrames;
            copy.PayloadLen = this.PayloadLen;
            copy.PayloadType = this.PayloadType;
            copy.Vid = this.Vid;
            copy.Options = this.Options;
            return copy;
        }

        /// <summary>
        /// Must equal the number of bytes Pack writes, which is 9 for every instance because no
        /// field has a variable length.
        /// </summary>
        public int GetByteLength()
        {
            int bytePackedSize = 0;
            bytePackedSize += 2 /*NumFrames*/;
            bytePackedSize += 2 /*PayloadLen*/;
            bytePackedSize += 1 /*PayloadType*/;
            bytePackedSize += 2 /*Vid*/;
            bytePackedSize += 2 /*Options*/;
            return bytePackedSize;
        }

#pragma warning disable 168
        /// <summary>
        /// Each field has its own try block, so a short or broken stream is reported as a
        /// MessageUnpackException naming the field that failed. Fields read before the failure keep
        /// their new values and later ones keep their old values. Reads follow Pack's order
        /// exactly.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                NumFrames = reader.ReadUInt16();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("NumFrames");
            }

            try
            {
                PayloadLen = reader.ReadUInt16();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("PayloadLen");
            }

            try
            {
                // The byte is cast to the enum without a range check, so a value with no named
                // member is stored as it is.
                PayloadType = (LoopbackPayloadType)reader.ReadByte();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("PayloadType");
            }

            try
            {
                Vid = reader.ReadUInt16();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("Vid");
            }

            try
            {
                Options = (LoopbackOption)reader.ReadUInt16();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("Options");
            }
        }
#pragma warning restore 168

        #region ICloneable Members

        /// <summary>
        /// Explicit interface member, so callers going through ICloneable get the typed Clone's
        /// result as an object.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

    }
}
