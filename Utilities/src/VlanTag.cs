using System;
using System.Globalization;
using System.IO;

namespace Utilities
{
    /// <summary>
    /// An 802.1Q tag control field: priority (COS) in bits 15-13, CFI in bit 12, VID in bits
    /// 11-0. The public field vlan holds the whole 16-bit tag. Packs as 2 bytes in network order.
    /// </summary>
    [Serializable]
    [FixedByteLength(2)]
    public class VlanTag : IComparable, ICloneable, IPackable, IComparable<VlanTag>, IEquatable<VlanTag>, IHasByteLength
    {
        /// <summary>
        /// The full 16-bit tag.
        /// </summary>
        public ushort vlan;

        private const ushort VidMask = 0x0FFF;
        private const ushort CfiMask = 0x1000;
        private const int CosShift = 13;

        /// <summary>
        /// Creates the tag 0 (VID 0, CFI 0, COS 0).
        /// </summary>
        public VlanTag()
        {
        }

        /// <summary>
        /// Creates the tag from its full 16-bit value; a plain VID below 4096 gives COS 0, CFI 0.
        /// </summary>
        public VlanTag(ushort tag)
        {
            vlan = tag;
        }

        public VlanTag(int tag)
            : this(checked((ushort)tag))
        {
        }

        public VlanTag(ushort vid, Priority cos)
            : this(vid, false, cos)
        {
        }

        public VlanTag(ushort vid, bool cfi, Priority cos)
        {
            if (vid > VidMask)
                throw new ArgumentOutOfRangeException("vid", "A VID must be 0 to 4095");
            if ((byte)cos > 7)
                throw new ArgumentOutOfRangeException("cos", "A priority must be 0 to 7");
            vlan = (ushort)(((int)cos << CosShift) | (cfi ? CfiMask : 0) | vid);
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        public VlanTag(VlanTag other)
        {
            vlan = other.vlan;
        }

        /// <summary>
        /// Reads the 2 tag bytes, network order, from the reader.
        /// </summary>
        public VlanTag(BinaryReader b)
        {
            Unpack(b);
        }

        /// <summary>
        /// VLAN id, 0 to 4095.
        /// </summary>
        public ushort Vid
        {
            get { return (ushort)(vlan & VidMask); }
            set
            {
                if (value > VidMask)
                    throw new ArgumentOutOfRangeException("value", "A VID must be 0 to 4095");
                vlan = (ushort)((vlan & ~VidMask) | value);
            }
        }

        /// <summary>
        /// Canonical format indicator bit.
        /// </summary>
        public bool Cfi
        {
            get { return (vlan & CfiMask) != 0; }
            set { vlan = (ushort)(value ? vlan | CfiMask : vlan & ~CfiMask); }
        }

        /// <summary>
        /// Priority code point, 0 to 7.
        /// </summary>
        public Priority Cos
        {
            get { return (Priority)(vlan >> CosShift); }
            set
            {
                if ((byte)value > 7)
                    throw new ArgumentOutOfRangeException("value", "A priority must be 0 to 7");
                vlan = (ushort)((vlan & 0x1FFF) | ((int)value << CosShift));
            }
        }

        /// <summary>
        /// The full 16-bit tag; same as the field vlan.
        /// </summary>
        public ushort ToU16()
        {
            return vlan;
        }

        /// <summary>
        /// Text "COS|CFI|VID" in decimal, the VlanTagBox form, e.g. "5|0|100".
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}|{1}|{2}", (byte)Cos, Cfi ? 1 : 0, Vid);
        }

        /// <summary>
        /// Parses "COS|CFI|VID" (COS 0-7, CFI 0 or 1, VID 0-4095, decimal). Anything else throws
        /// FormatException.
        /// </summary>
        public static VlanTag Parse(string s)
        {
            if (s == null)
                throw new ArgumentNullException("s");
            string[] parts = s.Split('|');
            byte cos, cfi;
            ushort vid;
            if (parts.Length != 3 ||
                !byte.TryParse(parts[0].Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out cos) || cos > 7 ||
                !byte.TryParse(parts[1].Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out cfi) || cfi > 1 ||
                !ushort.TryParse(parts[2].Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out vid) || vid > VidMask)
            {
                throw new FormatException("Not a VLAN tag \"COS|CFI|VID\": " + s);
            }
            return new VlanTag(vid, cfi == 1, (Priority)cos);
        }

        #region IPackable Members

        /// <summary>
        /// Writes the 2 bytes in network order whatever the writer's byte order.
        /// </summary>
        public void Pack(BinaryWriter b)
        {
            b.Write((byte)(vlan >> 8));
            b.Write((byte)vlan);
        }

        public void Unpack(BinaryReader b)
        {
            byte[] bytes = b.ReadBytes(2);
            if (bytes.Length != 2)
                throw new EndOfStreamException("A VLAN tag needs 2 bytes");
            vlan = (ushort)(bytes[0] << 8 | bytes[1]);
        }

        #endregion

        #region Equality and ordering

        public static bool operator ==(VlanTag a, VlanTag b)
        {
            object ax = a, bx = b;
            if (ax == null && bx == null) return true;
            if (ax == null || bx == null) return false;
            return a.Equals(b);
        }

        public static bool operator !=(VlanTag a, VlanTag b)
        {
            return !(a == b);
        }

        public bool Equals(VlanTag other)
        {
            return (object)other != null && vlan == other.vlan;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as VlanTag);
        }

        public override int GetHashCode()
        {
            return vlan.GetHashCode();
        }

        public int CompareTo(VlanTag other)
        {
            if ((object)other == null)
                return 1;
            return vlan.CompareTo(other.vlan);
        }

        public int CompareTo(object obj)
        {
            return CompareTo(obj as VlanTag);
        }

        #endregion

        #region ICloneable Members

        public VlanTag Clone()
        {
            return new VlanTag(this);
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Always 2.
        /// </summary>
        public int GetByteLength()
        {
            return 2;
        }
    }
}
