/*
 * Base for vendor-extended messages that start with a one-byte opcode followed by opcode-specific
 * fields. Subclasses supply the specific unpack, length and clone; this class packs the opcode,
 * reads it back, and adds one byte to every length. StaticUnpack reads the opcode itself and
 * chooses the concrete type: FirmwareUpdate for that opcode and the unknown type for any other. It
 * then lets the chosen type read the rest.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public abstract class LorretorVendorExtendedBase
        :
        PackableNotifyBase,
        ICustomType,
        IBytePackable,
        IPackable,
        IHasByteLength,
        ICloneable,
        IEquatable<LorretorVendorExtendedBase>
    {
        #region Instance Data
        //  The 1 byte field containing the specific opcode for this vendor extension.
        private LorretorOpCode op;
        #endregion

        #region Abstract Members
        protected abstract void UnpackClassifiedFields( BinaryReader reader );
        public abstract Object Clone();
        protected abstract Int32 GetSpecificByteLength();
        #endregion
        public LorretorVendorExtendedBase()
        {
            op = default(LorretorOpCode);
        }

        public virtual LorretorOpCode Op
        {
            get { return op; }
            set
            {
                if (value == Op) { return; }
                op = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Op"));
            }
        }

        #region IEquatable<LorretorVendorExtendedBase> Members
        public virtual Boolean Equals(LorretorVendorExtendedBase other)
        {
            if (other == null)
            {
                return false;
            }
            return ( (Op.Equals(other.Op)) 
                    && true );
        }
        #endregion

        #region IPackable Members
        public override void Pack( BinaryWriter writer )
        {
            // Writes the opcode as one byte, matching the single byte read back in
            // UnpackCommonFields and StaticUnpack.
            writer.Write((Byte)(Op));
        }

        public override void Unpack(BinaryReader reader)
        {
            // Common fields must be read before the classified fields, because the opcode byte
            // comes first on the wire.
            UnpackCommonFields( ref reader );
            UnpackClassifiedFields( reader );
        }

        protected void UnpackCommonFields( ref BinaryReader reader )
        {
            try
            { Op = (LorretorOpCode)reader.ReadByte(); }
            catch(Exception)
            { throw new MessageUnpackException("Op"); }
        }


        public static LorretorVendorExtendedBase StaticUnpack(BinaryReader reader)
        {
            LorretorOpCode op = default(LorretorOpCode);
            try
            { op = (LorretorOpCode)reader.ReadByte(); }
            catch(Exception)
            { throw new MessageUnpackException("Op"); }

            // Only FirmwareUpdate gets a dedicated type; every other byte value, including ones
            // the enum does not name, falls through to the unknown type so parsing still goes on.
            if (op == LorretorOpCode.FirmwareUpdate)
            {
                LorretorVendorExtendedFirmwareUpdate message = new LorretorVendorExtendedFirmwareUpdate();
                // Op is set from the byte already read, and UnpackClassifiedFields is called
                // directly rather than Unpack, so the opcode byte is not read twice.
                message.Op = op;
                    message.UnpackClassifiedFields( reader );
                return message;
            }
            LorretorVendorExtendedUnknown uknL1 = new LorretorVendorExtendedUnknown();
            uknL1.Op = op;
            uknL1.UnpackClassifiedFields( reader );
            return uknL1;
        }
        #endregion

        #region IHasByteLength Members
        protected Int32 GetCommonByteLength()
        {
            Int32 length = 0;
            length += sizeof(Byte); /* Op */
            return length;
        }

        /// <summary>
        /// The total length is 1 for the opcode plus the subclass part; for example, a subclass
        /// reporting 4 gives 5.
        /// </summary>
        public Int32 GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }
        #endregion
    }
}
