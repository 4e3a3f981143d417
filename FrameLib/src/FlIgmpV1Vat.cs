using System.ComponentModel;
using Utilities;

namespace FrameLib
{
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlIgmpV1Vat : IPackable
    {
        #region constructors

        public FlIgmpV1Vat()
        {
            ;
        }

        public FlIgmpV1Vat(System.IO.BinaryReader b)
        {
            Unpack(b);
        }

        #endregion constructors

        #region fields

        /// <summary>
        /// The default 0x10 means version 1 with type 0.
        /// </summary>
        private byte vat = 0x10;

        #endregion fields

        #region properties

        public IgmpV1Version Version
        {
            get
            {
                // Version sits in the high nibble; for example 0x11 gives version 1 and type 1.
                return (IgmpV1Version)((vat & 0xF0) >> 4);
            }
            set
            {
                // Shifting by four drops any bits above the nibble once the result is cast to a
                // byte.
                this.vat = (byte)((vat & 0x0F) | (((byte)value) << 4));
            }
        }

        public IgmpV1Type Type
        {
            get
            {
                return (IgmpV1Type)(vat & 0x0F);
            }
            set
            {
                // The type is masked to four bits, so the version nibble is left unchanged.
                this.vat = (byte)((vat & 0xF0) | ((byte)value & 0x0F));
            }
        }

        #endregion properties

        #region functions

        /// <summary>
        /// Pack a packet into machine ready binary data
        /// </summary>
        /// <param name="b">Binary writer to place data into</param>
        public void Pack(System.IO.BinaryWriter b)
        {
            b.Write(vat);
        }

        /// <summary>
        /// Unpack machine ready data into usable packet format
        /// </summary>
        /// <param name="b">Binary reader with data to unpack</param>
        public void Unpack(System.IO.BinaryReader b)
        {
            vat = b.ReadByte();
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }

        #endregion functions
    }
}
