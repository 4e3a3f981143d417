/*
 * Holds a fixed ten-byte identifier. Every constructor enforces that length, so any instance
 * always has exactly ten bytes. It converts to and from hex strings and the message-layer Duid
 * structure, and equality and hashing are based on byte content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;

namespace PcHostGui.Templates
{
    public class Duid : IEnumerable<byte>, ICloneable
    {
        List<byte> bytes;

        #region Construction

        public Duid()
        {
            bytes = new List<byte>();
            for (int i = 0; i < 10; i++)
                bytes.Add(0);
        }

        /// <summary>
        /// The input is copied into a new list. Any length other than ten throws
        /// InvalidOperationException.
        /// </summary>
        public Duid(IEnumerable<byte> bytes)
        {
            List<byte> list = new List<byte>(bytes);

            if (list.Count != 10)
                throw new InvalidOperationException();

            this.bytes = list;
        }

        /// <summary>
        /// A shared static instance, made with the parameterless constructor.
        /// </summary>
        public static readonly Duid Default = new Duid();

        #endregion

        public byte this[int idx]
        {
            get
            {
                return bytes[idx];
            }
            set
            {
                bytes[idx] = value;
            }
        }

        /// <summary>
        /// Writes two uppercase hex digits per byte, so the result is always 20 characters.
        /// </summary>
        public override string ToString()
        {
            StringBuilder ret = new StringBuilder();
            foreach (var b in bytes)
                ret.Append(b.ToString("X2"));
            return ret.ToString();
        }

        public static Duid Parse(string str)
        {
            byte[] data = util.StringToByteArray(str);
            return new Duid(data);
        }

        /// <summary>
        /// Unlike Parse, this pads with zero bytes or cuts off at ten bytes, so any parsed length
        /// gives a valid instance.
        /// </summary>
        public static Duid SafeParse(string str)
        {
            byte[] data = util.StringToByteArray(str);
            List<byte> list = new List<byte>();
            for (int i = 0; i < 10; i++)
            {
                list.Add(i < data.Length ? data[i] : (byte)0);
            }
            return new Duid(list);
        }

        public override bool Equals(object obj)
        {
            Duid other = obj as Duid;
            if (other == null)
                return false;

            return TemplateCommon.AreListsEqual(bytes, other.bytes);
        }

        /// <summary>
        /// Built from the hex string, so two instances that are equal by bytes also get the same
        /// hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        public IEnumerator<byte> GetEnumerator()
        {
            return bytes.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public Ixnedex.Host.Messages.Tip.Structures.Duid ToMsgStructure()
        {
            return new Ixnedex.Host.Messages.Tip.Structures.Duid(bytes);
        }

        public static Duid FromMsgStucture(Ixnedex.Host.Messages.Tip.Structures.Duid msgDuid)
        {
            return new Duid(msgDuid.Bytes);
        }

        /// <summary>
        /// The constructor copies the enumerated bytes into a new list, so the clone's indexer
        /// writes do not affect the original.
        /// </summary>
        public object Clone()
        {
            return new Duid(this);
        }
    }
}
