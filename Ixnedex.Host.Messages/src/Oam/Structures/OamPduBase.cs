/*
 * Models the fixed header shared by every OAM PDU and serializes it: DA, SA, a 16-bit protocol
 * type, a subtype byte, 16-bit flags and an opcode byte, 18 bytes in all. Pack writes these fields
 * in that order. Unpack reads them back into an existing instance and then hands the rest of the
 * stream to the subclass through UnpackClassifiedFields. StaticUnpack instead reads the header
 * into locals, picks a subclass from the opcode, copies the header into it and lets it read its
 * body. Each property setter raises PropertyChanged only when the value actually changes.
 */
using System;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

/// <summary>
/// File containing definition for OamPdu. Base structure to all structures that can be sent via OAM.
/// </summary>

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Subclasses supply the body: how to read it, how many bytes it takes and how to clone the
    /// whole PDU. The header fields and their wire order are kept here.
    /// </summary>
    public abstract class OamPduBase : PackableNotifyBase, ICloneable, IEquatable<OamPduBase>
    {
        // Note: Length field is a built-in feature of the structure descriptor. - This seems somewhat inconsistent, but works since length fields are very interdependent and would not make sense as a discrete tlv/subtlv.

        private MacAddress dA;

        private MacAddress sA;

        private ProtocolType protocolType;

        private SlowProtocolSubtype subtype;

        private OamFlags flags;

        private OamOpcode code;
        /// <summary>
        /// Reads the opcode-specific body that follows the 18 header bytes. Unpack and StaticUnpack
        /// call it only after the header has been consumed, so the reader is already positioned at
        /// the body.
        /// </summary>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);
        public abstract object Clone();
        /// <summary>
        /// Byte count of the body alone; GetByteLength adds it to the fixed 18 from
        /// GetCommonByteLength.
        /// </summary>
        protected abstract int GetSpecificByteLength();

        /// <summary>
        /// Starts with new MacAddress objects rather than null, so Pack, Equals and the address
        /// setters work on a fresh PDU. The numeric fields start at 0, the flags at None and the
        /// opcode at Info.
        /// </summary>
        public OamPduBase()
        {
            dA = new MacAddress();
            sA = new MacAddress();
            protocolType = (ProtocolType)0;
            subtype = (SlowProtocolSubtype)0;
            flags = OamFlags.None;
            code = OamOpcode.Info;
        }

        /// <summary>
        /// DA represents the Destination Address at the Start of the Packet.
        /// </summary>
        public MacAddress DA
        {
            get
            {
                return dA;
            }
            set
            {
                // The equality check comes first, so assigning an equal address returns without
                // raising PropertyChanged. Only a changed, non-null value is stored.
                if (value == DA) { return; }
                if (value == null) { throw new ArgumentNullException(); }

                dA = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DA"));
            }
        }
        
        /// <summary>
        /// SA represents the Source Address at the Start of the Packet.
        /// </summary>
        public MacAddress SA
        {
            get
            {
                return sA;
            }
            set
            {
                if (value == SA) { return; }
                if (value == null) { throw new ArgumentNullException(); }

                sA = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SA"));
            }
        }
        
        /// <summary>
        /// TypeLength represents the Type/Length Field at the Start of the Packet.
        /// </summary>
        public ProtocolType ProtocolType
        {
            get
            {
                return protocolType;
            }
            set
            {
                // There is no null check, since ProtocolType is a value type. The early return
                // suppresses the event when nothing changes.
                if (value == ProtocolType) { return; }
                
                protocolType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProtocolType"));
            }
        }

        /// <summary>
        /// Subtype represents the Protocol Subtype at the Start of the Packet.
        /// </summary>
        public SlowProtocolSubtype Subtype
        {
            get
            {
                return subtype;
            }
            set
            {
                if (value == subtype) { return; }

                subtype = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Subtype"));
            }
        }

        
        /// <summary>
        /// Flags represents the Flags at the Start of the Packet.
        /// </summary>
        public OamFlags Flags
        {
            get
            {
                return flags;
            }
            set
            {
                if (value == flags) { return; }

                flags = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
            }
        }
        

        /// <summary>
        /// Code represents the Opcode of the Packet.
        /// </summary>
        public virtual OamOpcode Code
        {
            get
            {
                return code;
            }
            set
            {
                // Code is virtual, so a subclass may replace this setter. StaticUnpack assigns
                // Code through the property after constructing the subclass.
                if (value == Code) { return; }

                code = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Code"));
            }
        }


        #region IEquatable<OamPduBase> Members

        /// <summary>
        /// Compares the six header fields and ignores the body. Body fields take part in equality
        /// only through a subclass override.
        /// </summary>
        public virtual bool Equals(OamPduBase other)
        {
            if (other == null)
                return false;
            return
                DA.Equals(other.DA)
                && SA.Equals(other.SA)
                && ProtocolType.Equals(other.ProtocolType)
                && Subtype.Equals(other.Subtype)
                && Flags.Equals(other.Flags)
                && Code.Equals(other.Code)
                ;
        }

        #endregion

        /// <summary>
        /// Writes the header in wire order; the two 16-bit values go through BinaryWriter, which
        /// writes them little-endian. No body is written here, so an overriding Pack calls this
        /// first and then writes its own fields.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            DA.Pack(writer);
            SA.Pack(writer);
            writer.Write((UInt16)ProtocolType);
            writer.Write((byte)Subtype);
            writer.Write((UInt16)Flags);
            writer.Write((byte)Code);
        }

        /// <summary>
        /// Refills this instance in place: first the header, then the body through the subclass.
        /// The object's type stays as it is, whatever opcode is read.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            UnpackCommonFields(ref reader);

            UnpackClassifiedFields(reader);
        }

        /// <summary>
        /// Reads the six header fields in wire order, each in its own try block, so that any
        /// failure, such as the stream ending early, surfaces as a MessageUnpackException naming
        /// that field. For example, a stream that ends after 15 bytes has supplied 6 + 6 + 2 + 1
        /// bytes and fails at "Flags". Values are assigned through the setters, so PropertyChanged
        /// fires for each field that differs from its current value.
        /// </summary>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try
            {
                DA.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DA");
            }
            try
            {
                SA.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SA");
            }

            try
            {
                // The raw 16-bit value is cast without a range check, so numbers that match no
                // named enum member are kept as they are.
                ProtocolType = (ProtocolType)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ProtocolType");
            }

            try
            {
                Subtype = (SlowProtocolSubtype)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Subtype");
            }

            try
            {
                Flags = (OamFlags)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Flags");
            }

            try
            {
                Code = (OamOpcode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Code");
            }

        }

        /*
        * Creates new subclass instance depending on Code - unrecognized values give an OamPduUnknown.
        */
        public static OamPduBase StaticUnpack(BinaryReader reader){
            // Parses the same header as UnpackCommonFields, but into locals, because the concrete
            // type is not known until the opcode byte has been read. Failures are wrapped per
            // field in the same way.
            var DA = new MacAddress();
            try
            {
                DA.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DA");
            }
            

            var SA = new MacAddress();
            try
            {
                SA.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SA");
            }
            

            var protocolType = (ProtocolType)0;
            try
            {
                protocolType = (ProtocolType)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ProtocolType"); 
            }


            var Subtype = default(SlowProtocolSubtype);
            try
            {
                Subtype = (SlowProtocolSubtype)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Subtype");

            }

            var Flags = default(OamFlags);
            try
            {
                Flags = (OamFlags)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Flags");
            }

            var Code = default(OamOpcode);
            try
            {
                Code = (OamOpcode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Code");
            }

            // Maps each known opcode to its subclass. The same opcode-to-type pairs are listed in
            // OamPduBaseDescriptor.GetSubStructures, so a new PDU type needs an entry in both
            // places.
            switch (Code)
            {
                        case OamOpcode.Info:
                            {
                                var ret = new OamPduInfo();
                                ret.DA = DA;
                                ret.SA = SA;
                                ret.ProtocolType = protocolType;
                                ret.Subtype = Subtype;
                                ret.Flags = Flags;
                                ret.Code = Code;
                                // The header values are copied through the public setters before
                                // the body is read, so they are already in place when
                                // UnpackClassifiedFields runs.
                                ret.UnpackClassifiedFields(reader);
                                return ret;
                            }
                case OamOpcode.EventNotification:
                    {
                        var ret = new OamPduEventNotification();
                        ret.DA = DA;
                        ret.SA = SA;
                        ret.ProtocolType = protocolType;
                        ret.Subtype = Subtype;
                        ret.Flags = Flags;
                        ret.Code = Code;
                        ret.UnpackClassifiedFields(reader);
                        return ret;
                    }
                case OamOpcode.VarRequest:
                    {
                        var ret = new OamPduVarRequest();
                        ret.DA = DA;
                        ret.SA = SA;
                        ret.ProtocolType = protocolType;
                        ret.Subtype = Subtype;
                        ret.Flags = Flags;
                        ret.Code = Code;
                        ret.UnpackClassifiedFields(reader);
                        return ret;
                    }
                case OamOpcode.VarResponse:
                    {
                        var ret = new OamPduVarResponse();
                        ret.DA = DA;
                        ret.SA = SA;
                        ret.ProtocolType = protocolType;
                        ret.Subtype = Subtype;
                        ret.Flags = Flags;
                        ret.Code = Code;
                        ret.UnpackClassifiedFields(reader);
                        return ret;
                    }
                case OamOpcode.LoopbackControl:
                    {
                        var ret = new OamPduLoopbackControl();
                        ret.DA = DA;
                        ret.SA = SA;
                        ret.ProtocolType = protocolType;
                        ret.Subtype = Subtype;
                        ret.Flags = Flags;
                        ret.Code = Code;
                        ret.UnpackClassifiedFields(reader);
                        return ret;
                    }
                case OamOpcode.OrganizationSpecific:
					{
						var ret = new OamPduOrganizationSpecific();
						ret.DA = DA;
						ret.SA = SA;
						ret.ProtocolType = protocolType;
						ret.Subtype = Subtype;
						ret.Flags = Flags;
						ret.Code = Code;
						ret.UnpackClassifiedFields(reader);
						return ret;
					}
                // Any opcode not listed above, including byte values with no enum member, yields
                // an OamPduUnknown that keeps the raw Code. Parsing therefore does not fail on an
                // unrecognized opcode.
                default:
                    {
                        var ret = new OamPduUnknown();
                        ret.DA = DA;
                        ret.SA = SA;
                        ret.ProtocolType = protocolType;
                        ret.Subtype = Subtype;
                        ret.Flags = Flags;
                        ret.Code = Code;
                        ret.UnpackClassifiedFields(reader);
                        return ret;
                    }
            }
}

        /// <summary>
        /// Fixed header size: 6 + 6 + 2 + 1 + 2 + 1 = 18. The 6 counted for each address must match
        /// what MacAddress.Pack writes. If a header field is added, this sum must change along with
        /// Pack and UnpackCommonFields.
        /// </summary>
        protected int GetCommonByteLength(){
          var val = 0;
            val += 6; //DA
            val += 6; //SA
            val += 2; //ProtocolType
            val += 1; //Subtype
            val += 2; //Flags
            val += 1; //Code
            return val;
        }
        
        #region IHasByteLength Members

        /// <summary>
        /// Total wire size; for example, a body reporting 10 bytes gives 18 + 10 = 28.
        /// </summary>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        #endregion
    }
}
