/*
 * Holds a three-byte identifier that can be built from a byte list, a stream or a hex string, and
 * written back as three raw bytes. Equality compares bytes one by one. == is defined through != so
 * that null checks are handled in one place. The hash code comes from the text form, so equal
 * bytes give equal hashes.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

namespace Utilities
{
    public class Oui : IPackable, ICloneable
    {
        /// <summary>
        /// Constructors and Unpack replace this array rather than filling it in place.
        /// </summary>
        public byte[] ouiBytes = new byte[3];

        public static Oui Telbezo
        {
            get { return new Oui("111111"); }
        }

        public static Oui Tek
        {
            get { return new Oui("000db6"); }
        }

        public static Oui Kt
        {
            get { return new Oui("aaaaaa"); }
        }

        public static Oui Velbenex
        {
            get { return new Oui("00D0CB"); }
        }

        public static Oui Lorretor
        {
            get { return new Oui("000CD5"); }
        }

        public Oui()
        {
        }

        public Oui(IList<byte> bytes)
        {
            ouiBytes = bytes.ToArray();
        }

        public static Oui Default
        {
            get { return new Oui(); }
        }

        public Oui(BinaryReader br)
        {
            // BinaryReader.ReadBytes returns fewer than three bytes if the stream ends early.
            ouiBytes = br.ReadBytes(3);
        }

        public Oui(string bytes)
        {
            // Convert the string to a byte array
            // Supports strings like "0xfa 00 0f" or "FA000F"
            bytes = bytes.Replace("0x", "");
            // "0xfa 00 0f" has become "fa 00 0f" by this point, and removing the spaces leaves
            // "fa000f" for conversion.
            while (bytes.IndexOf(" ") != -1)
            {
                bytes = bytes.Replace(" ", "");
            }

            ouiBytes = util.StringToByteArray(bytes);

            // This constructor rejects any string that does not convert to exactly three bytes.
            if (ouiBytes.Length != 3)
            {
                throw new Exception("Must specify 3 bytes for OUI, you gave " + bytes);
            }
        }

        public override string ToString()
        {
            return util.WriteBytes(ouiBytes);
        }

        public void Pack(BinaryWriter b)
        {
            // The bytes are written with no length prefix, so the reader must know to read exactly
            // three, as Unpack does.
            b.Write(ouiBytes);
        }

        public void Unpack(BinaryReader b)
        {
            ouiBytes = b.ReadBytes(3);
        }

        public static bool operator ==(Oui a, Oui b)
        {
            // The arguments are swapped and passed to !=, which holds the null handling.
            return !(b != a);
        }

        public static bool operator !=(Oui a, Oui b)
        {
            // Casting to object forces reference comparison, so these null checks do not call back
            // into this operator.
            if ((object)a == null && (object)b == null)
            {
                return false;
            }

            if ((object)a == null || (object)b == null)
            {
                return true;
            }

            // Both operands are non-null here, so the result comes from the byte comparison in
            // Equals.
            return !a.Equals(b);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            Oui x = (Oui)obj;
            // The loop runs over this instance's length and returns false at the first byte that
            // differs.
            for (int i = 0; i < ouiBytes.Length; i++)
            {
                if (ouiBytes[i] != x.ouiBytes[i])
                {
                    return false;
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        public Oui Clone()
        {
            // The array is copied, so changing the clone's bytes leaves the original unchanged.
            return new Oui { ouiBytes = (byte[])ouiBytes.Clone() };
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public static Oui Parse(string str)
        {
            return new Oui(str);
        }
    }
}
