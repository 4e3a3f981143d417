/*
 * Holds the five parameters of a loopback test and packs them into 9 bytes: frame count, payload
 * length, payload type as one byte, VLAN ID, and options as a 16-bit value. Pack, Unpack and
 * GetByteLength share that field order, so a change to one has to be made in all three. Descriptor
 * classes expose the structure and each field by name, display name and description. Their getters
 * and setters go through the properties, so PropertyChanged still fires. A separate enum
 * descriptor lists the named LoopbackOption bits with a 16-bit underlying type, the same width the
 * options are packed with.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    #region LoopbackTestRequestParams
    /// <summary>
    /// Implements ICustomType rather than a message interface and has no message ID of its own.
    /// </summary>
    public class LoopbackTestRequestParams :
        PackableNotifyBase,
        ICustomType,
        IBytePackable,
        IHasByteLength,
        ICloneable,
        IEquatable<LoopbackTestRequestParams>
    {
        #region Constructors

        /// <summary>
        /// All fields start at zero, and the enums at their zero value.
        /// </summary>
        public LoopbackTestRequestParams()
            : base()
        {
            numFrames = default(UInt16);
            payloadLen = default(UInt16);
            payloadType = default(LoopbackPayloadType);
            vid = default(UInt16);
            options = default(LoopbackOption);
        }

        /// <summary>
        /// Assigns through the setters after the defaults, so PropertyChanged fires only for
        /// arguments that differ from them.
        /// </summary>
        public LoopbackTestRequestParams(
            UInt16 numFrames,
            UInt16 payloadLen,
            LoopbackPayloadType payloadType,
            UInt16 vid,
            LoopbackOption options)
            : this()
        {
            this.NumFrames = numFrames;
            this.PayloadLen = payloadLen;
            this.PayloadType = payloadType;
            this.Vid = vid;
            this.Options = options;
        }
        #endregion //Constructors

        #region NumFrames Property
        private UInt16 numFrames;
        /// <summary>
        /// Number of frames to send
        /// </summary>
        public UInt16 NumFrames
        {
            get
            {
                return numFrames;
            }
            set
            {
                // As in every setter here, an equal value returns early and raises nothing; there
                // is no range check, so any UInt16 is accepted.
                if (value == NumFrames) return;
                
                numFrames = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NumFrames"));
                
            }
        }
        #endregion

        #region PayloadLen Property
        private UInt16 payloadLen;
        /// <summary>
        /// Length of the frame payload (in bytes)
        /// </summary>
        public UInt16 PayloadLen
        {
            get
            {
                return payloadLen;
            }
            set
            {
                if (value == PayloadLen) return;
                
                payloadLen = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PayloadLen"));
                
            }
        }
        #endregion

        #region PayloadType Property
        private LoopbackPayloadType payloadType;
        /// <summary>
        /// Type of the frame payload
        /// </summary>
        public LoopbackPayloadType PayloadType
        {
            get
            {
                return payloadType;
            }
            set
            {
                // Any value of the enum type is accepted, whether it names a member or not.
                if (value == PayloadType) return;
                
                payloadType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PayloadType"));
                
            }
        }
        #endregion

        #region Vid Property
        private UInt16 vid;
        /// <summary>
        /// VLAN ID of frame VLAN tag (0 for untagged frames)
        /// </summary>
        public UInt16 Vid
        {
            get
            {
                return vid;
            }
            set
            {
                if (value == Vid) return;
                
                vid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vid"));
                
            }
        }
        #endregion

        #region Options Property
        private LoopbackOption options;
        /// <summary>
        /// Options bitmap
        /// </summary>
        public LoopbackOption Options
        {
            get
            {
                return options;
            }
            set
            {
                if (value == Options) return;
                
                options = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Options"));
                
            }
        }
        #endregion

        #region Equality Methods
        /// <summary>
        /// All five fields are compared, the enums by their values.
        /// </summary>
        public bool Equals(LoopbackTestRequestParams other)
        {
            // If parameter is null, return false.
            if (Object.ReferenceEquals(other, null))
                return false;

            return NumFrames.Equals(other.NumFrames) && PayloadLen.Equals(other.PayloadLen) && PayloadType.Equals(other.PayloadType) && Vid.Equals(other.Vid) && Options.Equals(other.Options);
        }
        #endregion

        #region Pack Method

        /// <summary>
        /// With NumFrames 10, PayloadLen 64, a PayloadType whose value is 1, Vid 100 and Options 0,
        /// BinaryWriter's little-endian output is 0A 00 40 00 01 64 00 00 00, nine bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            
            writer.Write(NumFrames);
            writer.Write(PayloadLen);
            // Written as a single byte; Unpack reads it back with ReadByte, so the two widths must
            // stay the same.
            writer.Write((byte)PayloadType);
            writer.Write(Vid);
            writer.Write((UInt16)Options);
        }
        #endregion

        #region Clone Methods
        /// <summary>
        /// Every field is a value type, so copying them gives a fully independent object.
        /// </summary>
        public LoopbackTestRequestParams Clone()
        {
            LoopbackTestRequestParams retval = new LoopbackTestRequestParams();
            retval.NumFrames = this.NumFrames;
            retval.PayloadLen = this.PayloadLen;
            retval.PayloadType = this.PayloadType;
            retval.Vid = this.Vid;
            retval.Options = this.Options;
            return retval;
        }
        #endregion

        #region GetByteLength
        /// <summary>
        /// 2 + 2 + 1 + 2 + 2 = 9 bytes, matching what Pack writes.
        /// </summary>
        public int GetByteLength()
        {
            int byteCount = 0;

            byteCount += 2; // NumFrames
            byteCount += 2; // PayloadLen
            byteCount += 1; // PayloadType
            byteCount += 2; // Vid
            byteCount += 2; // Options

            return byteCount;
        }
        #endregion

        #region Unpack Method
        
        
        /// <summary>
        /// Reads in Pack's order. A stream that ends early makes the failing read throw, which is
        /// reported as MessageUnpackException with that field's name, and earlier fields keep their
        /// new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
        
            try
            {
                this.NumFrames = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumFrames");
            }
            try
            {
                this.PayloadLen = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PayloadLen");
            }
            try
            {
                // The byte is cast straight to the enum without checking that it names a member.
                this.PayloadType = (LoopbackPayloadType)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PayloadType");
            }
            try
            {
                this.Vid = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Vid");
            }
            try
            {
                // Cast straight from the 16-bit value, so any combination of bits is kept, named
                // or not.
                this.Options = (LoopbackOption)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Options");
            }
        }
        /// <summary>
        /// The explicit ICloneable version returns the result of the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }

    /// <summary>
    /// Registers the structure with its name, display name, description and the Loopback category;
    /// GetFields returns one descriptor per field, in the same order the fields are packed.
    /// </summary>
    internal class LoopbackTestRequestParamsDescriptor : StructureDescriptor<LoopbackTestRequestParams>
    {
        public LoopbackTestRequestParamsDescriptor()
            : base("LoopbackTestRequestParams", "Loopback Test Request Params", "Loopback test request parameters.", Categories.Loopback, null) { }

        /// <summary>
        /// Builds a new array on every call, so each caller gets its own list of descriptors.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new LoopbackTestRequestParams_NumFramesFieldDescriptor(), new LoopbackTestRequestParams_PayloadLenFieldDescriptor(), new LoopbackTestRequestParams_PayloadTypeFieldDescriptor(), new LoopbackTestRequestParams_VidFieldDescriptor(), new LoopbackTestRequestParams_OptionsFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Each field descriptor pairs a name, display name and description with a getter and setter on
    /// the parent. Setting goes through the property, so equal values are ignored and changes raise
    /// PropertyChanged.
    /// </summary>
    internal class LoopbackTestRequestParams_NumFramesFieldDescriptor : FieldDescriptor<UInt16, LoopbackTestRequestParams>
    {
        public LoopbackTestRequestParams_NumFramesFieldDescriptor()
            : base("NumFrames", "Num Frames", "Number of frames to send") { }

        public override UInt16 GetValue(LoopbackTestRequestParams parent)
        {
            return parent.NumFrames;
        }

        public override void SetValue(LoopbackTestRequestParams parent, UInt16 value)
        {
            parent.NumFrames = value;
        }
    }
    internal class LoopbackTestRequestParams_PayloadLenFieldDescriptor : FieldDescriptor<UInt16, LoopbackTestRequestParams>
    {
        public LoopbackTestRequestParams_PayloadLenFieldDescriptor()
            : base("PayloadLen", "Payload Len", "Length of the frame payload (in bytes)") { }

        public override UInt16 GetValue(LoopbackTestRequestParams parent)
        {
            return parent.PayloadLen;
        }

        public override void SetValue(LoopbackTestRequestParams parent, UInt16 value)
        {
            parent.PayloadLen = value;
        }
    }
    /// <summary>
    /// Typed as the LoopbackPayloadType enum rather than the byte it is packed as.
    /// </summary>
    internal class LoopbackTestRequestParams_PayloadTypeFieldDescriptor : FieldDescriptor<LoopbackPayloadType, LoopbackTestRequestParams>
    {
        public LoopbackTestRequestParams_PayloadTypeFieldDescriptor()
            : base("PayloadType", "Payload Type", "Type of the frame payload") { }

        public override LoopbackPayloadType GetValue(LoopbackTestRequestParams parent)
        {
            return parent.PayloadType;
        }

        public override void SetValue(LoopbackTestRequestParams parent, LoopbackPayloadType value)
        {
            parent.PayloadType = value;
        }
    }
    internal class LoopbackTestRequestParams_VidFieldDescriptor : FieldDescriptor<UInt16, LoopbackTestRequestParams>
    {
        public LoopbackTestRequestParams_VidFieldDescriptor()
            : base("Vid", "Vid", "VLAN ID of frame VLAN tag (0 for untagged frames)") { }

        public override UInt16 GetValue(LoopbackTestRequestParams parent)
        {
            return parent.Vid;
        }

        public override void SetValue(LoopbackTestRequestParams parent, UInt16 value)
        {
            parent.Vid = value;
        }
    }
    /// <summary>
    /// Typed as the LoopbackOption enum, which LoopbackOptionDescriptor below describes.
    /// </summary>
    internal class LoopbackTestRequestParams_OptionsFieldDescriptor : FieldDescriptor<LoopbackOption, LoopbackTestRequestParams>
    {
        public LoopbackTestRequestParams_OptionsFieldDescriptor()
            : base("Options", "Options", "Options bitmap") { }

        public override LoopbackOption GetValue(LoopbackTestRequestParams parent)
        {
            return parent.Options;
        }

        public override void SetValue(LoopbackTestRequestParams parent, LoopbackOption value)
        {
            parent.Options = value;
        }
    }
    #endregion //LoopbackTestRequestParams
    /// <summary>
    /// Describes LoopbackOption with UInt16 as the underlying type, the same width Pack uses for
    /// Options.
    /// </summary>
    internal class LoopbackOptionDescriptor : EnumDescriptor<LoopbackOption, UInt16>
    {
        public LoopbackOptionDescriptor()
            : base("LoopbackOption", "Loopback Option", "Loopback option bits", Categories.Loopback, true) { }

        /// <summary>
        /// RestoreDynamicMacs is the only named entry; its number comes from the enum itself, not
        /// from this list.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<UInt16>> GetEntries()
        {
            return new EnumEntryDescriptor<UInt16>[]
                {
                    new EnumEntryDescriptor<UInt16>("RestoreDynamicMacs", "Restore Dynamic Macs", "Restore dynamically learned MAC addresses when finished", (UInt16)LoopbackOption.RestoreDynamicMacs)
                };
        }
    }
}
