/*
 * Holds a three-field path record, a 16-bit PathId and two byte-sized table sizes, that packs to a
 * fixed 4 bytes. Each setter raises PropertyChanged only when the value changes. Pack and Unpack
 * walk the fields in the same order, so a packed record reads back with the same values.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class DestPathV2 : PackableNotifyBase, ICustomType, IEquatable<DestPathV2>
    {
        private ushort pathId;
        private byte downTableSize;
        private byte upTableSize;

        /// <summary>
        /// All three fields start at 0, so the three-argument constructor raises no PropertyChanged
        /// for any argument that is 0.
        /// </summary>
        public DestPathV2() { pathId = 0; downTableSize = 0; upTableSize = 0; }

        public DestPathV2(ushort pathId, byte downTableSize, byte upTableSize)
            : this()
        {
            this.PathId = pathId;
            this.DownTableSize = downTableSize;
            this.UpTableSize = upTableSize;
        }

        public ushort PathId
        {
            get { return pathId; }
            set
            {
                if (value == PathId) { return; }
                pathId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PathId"));
            }
        }

        public byte DownTableSize
        {
            get { return downTableSize; }
            set
            {
                if (value == DownTableSize) { return; }
                downTableSize = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DownTableSize"));
            }
        }

        public byte UpTableSize
        {
            get { return upTableSize; }
            set
            {
                if (value == UpTableSize) { return; }
                upTableSize = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpTableSize"));
            }
        }

        public bool Equals(DestPathV2 other)
        {
            if (other == null) { return false; }
            // Equal only when all three fields match; a null other gives false.
            if (PathId.Equals(other.PathId)
                && DownTableSize.Equals(other.DownTableSize)
                && UpTableSize.Equals(other.UpTableSize)) { return true; } else { return false; }
        }

        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes the ushort little-endian. For example, PathId 0x0102 with sizes
            // 3 and 4 produces the bytes 02 01 03 04.
            writer.Write(PathId);
            writer.Write(DownTableSize);
            writer.Write(UpTableSize);
        }

        public DestPathV2 Clone()
        {
            DestPathV2 r = new DestPathV2();
            r.PathId = PathId;
            r.DownTableSize = DownTableSize;
            r.UpTableSize = UpTableSize;
            return r;
        }

        /// <summary>
        /// 2 bytes for PathId plus 1 each for the two table sizes, 4 in all.
        /// </summary>
        public int GetByteLength()
        {
            int size = 0;
            size += 2; // size of PathId
            size += 1; // size of DownTableSize
            size += 1; // size of UpTableSize
            return size;
        }

        public override void Unpack(BinaryReader reader)
        {
            // Each read is wrapped on its own. A stream that ends after 3 bytes therefore fails at
            // UpTableSize, the exception names that field, and the fields already read keep their
            // new values.
            try { PathId = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("PathId"); }
            try { DownTableSize = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("DownTableSize"); }
            try { UpTableSize = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("UpTableSize"); }
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion ICloneable Members
    }
}
