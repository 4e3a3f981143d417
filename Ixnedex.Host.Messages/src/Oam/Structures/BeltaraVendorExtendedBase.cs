using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// BeltaraVendorExtendedBase
    /// </summary>
    public abstract class BeltaraVendorExtendedBase : PackableNotifyBase, ICustomType, IBytePackable, IHasByteLength, ICloneable, IEquatable<BeltaraVendorExtendedBase>
    {

        /// <summary>
        /// A one-byte opcode classifier that selects which derived message the body unpacks into.
        /// </summary>
        private BeltaraOpCode op;
        /// <summary>
        /// Constructor
        /// </summary>
        public BeltaraVendorExtendedBase()
        {

            this.op = default(BeltaraOpCode);
        }

        /// <summary>
        /// The classifier value used to denote the type of this object
        /// </summary>
        public virtual BeltaraOpCode Op
        {
            get { return this.op; }
            set
            {
                if (value == Op)
                {
                    return;
                }

                this.op = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Op"));
            }
        }

        /// <summary>
        /// Check for equality.
        /// </summary>
        public virtual bool Equals(BeltaraVendorExtendedBase other)
        {
            if (ReferenceEquals(other, null)) return false;

            // Only the opcode is compared here. Subclasses add their body fields.
            return (Op.Equals(other.Op));
        }

        /// <summary>
        /// Pack for serialization
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The opcode is written as a single byte. Enum values above 255 would be truncated.
            writer.Write((byte)Op);
        }

        /// <summary>
        /// unpack for serialization
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // The opcode must be read first, because the body layout depends on it.
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }

        /// <summary>
        /// Unpack the non-classified fields
        /// </summary>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try { Op = (BeltaraOpCode)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Op"); }
        }

        /// <summary>
        /// Static unpack
        /// </summary>
        public static BeltaraVendorExtendedBase StaticUnpack(BinaryReader reader)
        {
            BeltaraOpCode spec = default(BeltaraOpCode);
            // The opcode byte is consumed here. The chosen subclass then reads only the rest.
            try { spec = (BeltaraOpCode)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Op"); }
            if (spec == BeltaraOpCode.Info)
            {
                // The opcode is assigned to a subclass that already fixes it, so its setter
                // accepts the same value.
                var msg = new TekVendorExtendedInfo{Op = spec};
                msg.UnpackClassifiedFields(reader);
                return msg;
            }
            if (spec == BeltaraOpCode.GetRequest)
            {
                var msg = new TekVendorExtendedGetRequest{Op = spec};
                msg.UnpackClassifiedFields(reader);
                return msg;
            }
            if (spec == BeltaraOpCode.GetResponse)
            {
                var msg = new TekVendorExtendedGetResponse{Op = spec};
                msg.UnpackClassifiedFields(reader);
                return msg;
            }
            if (spec == BeltaraOpCode.SetRequest)
            {
                var msg = new BeltaraVendorExtendedSetRequest{Op = spec};
                msg.UnpackClassifiedFields(reader);
                return msg;
            }
            if (spec == BeltaraOpCode.SetResponse)
            {
                var msg = new BeltaraVendorExtendedSetResponse{Op = spec};
                msg.UnpackClassifiedFields(reader);
                return msg;
            }
            if (spec == BeltaraOpCode.MulticastRegister)
            {
                var msg = new BeltaraVendorExtendedMulticastRegister{Op = spec};
                msg.UnpackClassifiedFields(reader);
                return msg;
            }
            if (spec == BeltaraOpCode.MulticastRegisterResponse)
            {
                var msg = new BeltaraVendorExtendedMulticastRegisterResponse{Op = spec};
                msg.UnpackClassifiedFields(reader);
                return msg;
            }
            // Unrecognised opcodes fall back to BeltaraVendorExtendedUnknown, which keeps the raw
            // opcode rather than failing.
            var msgu = new BeltaraVendorExtendedUnknown{Op = spec};
            msgu.UnpackClassifiedFields(reader);
            return msgu;
        }

        /// <summary>
        /// Returns the byte length of the non-classified fields
        /// </summary>
        protected int GetCommonByteLength()
        {
            int bytes = 0;
            // One byte for the opcode. For example, a body of 6 bytes gives a total of 7.
            bytes++;

            return bytes;
        }

        /// <summary>
        /// Calc the byte length. 
        /// </summary>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        /// <summary>
        /// Clone the object
        /// </summary>
        public abstract object Clone();
        /// <summary>
        /// Unpack the fields specific to this type
        /// </summary>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);
        /// <summary>
        /// Returns the byte length of the fields specific to this type
        /// </summary>
        protected abstract int GetSpecificByteLength();
    }
}
