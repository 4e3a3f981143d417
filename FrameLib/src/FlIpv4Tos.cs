using System.ComponentModel;
using Utilities;

namespace FrameLib
{
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlIpv4Tos : IPackable
    {
        #region fields

        private byte tos;

        #endregion fields

        #region constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public FlIpv4Tos()
        {
            ;
        }

        public FlIpv4Tos(System.IO.BinaryReader b)
        {
            Unpack(b);
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Precedence is the top three bits, so the value is 0 to 7; on set, higher bits of the
        /// value are lost by the byte cast.
        /// </summary>
        public byte TosPri
        {
            get
            {
                return (byte) (tos >> 5);
            }
            set
            {
                this.tos = (byte) ((tos & 0x1F) | (value << 5));
            }
        }

        /// <summary>
        /// The low five bits hold the flags; set masks the value to 0x1F so the precedence bits
        /// stay as they were.
        /// </summary>
        public FrameLib.TosFlags TosFlags
        {
            get
            {
                return (FrameLib.TosFlags)
                    (tos & 31);
            }
            set
            {
                this.tos = (byte) ((tos & 0xE0) | ((byte) value & 0x1F));
            }
        }

        #endregion properties

        #region functions

        public void Pack(System.IO.BinaryWriter b)
        {
            // Exactly one byte is written, matching the single byte read in Unpack.
            b.Write(this.tos);
        }

        public void Unpack(System.IO.BinaryReader b)
        {
            this.tos = b.ReadByte();
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }

        #endregion functions
    }
}
