using System.Collections.Generic;
using System.Linq;

namespace FrameLib
{
    public class FlPppoeTagVendorSpecific : FlPppoeTag
    {
        public List<byte> Data
        {
            get
            {
                return data;
            }
            set
            {
                this.data = value;
                // Setting Data keeps Length equal to the byte count, and Pack relies on that.
                this.Length = (ushort)this.data.Count;
            }
        }

        #region Constructors

        public FlPppoeTagVendorSpecific() : this(new List<byte>())
        {
        }

        #endregion Constructors

        #region fields

        private List<byte> data = new List<byte>();

        #endregion fields

        #region Constructors

        public FlPppoeTagVendorSpecific(List<byte> data)
            : base(FlPppoeTagType.VendorSpecific, 4)
        {
            // An empty list is turned into four zero bytes, so the tag never packs with an empty
            // value.
            if (data.Count == 0)
            {
                for (int i = 0; i < 4; ++i)
                {
                    this.data.Add((byte)0);
                }
                this.Length = (ushort)this.data.Count;
            }
            else
            {
                this.Data = data;
            }
        }

        /// <summary>
        /// This constructor does not chain to another one, so data comes only from the field
        /// initialiser before Unpack fills it.
        /// </summary>
        public FlPppoeTagVendorSpecific(System.IO.BinaryReader b)
        {
            Unpack(b);
        }

        #endregion Constructors

        #region functions

        public override void Pack(System.IO.BinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.data.ToArray());
        }

        public override void Unpack(System.IO.BinaryReader b)
        {
            base.Unpack(b);
            this.data.Clear();
            // Reads as many bytes as the Length just read by the base class; a short stream yields
            // fewer bytes.
            this.data.AddRange(b.ReadBytes(this.Length));
        }

        #endregion functions
    }
}
