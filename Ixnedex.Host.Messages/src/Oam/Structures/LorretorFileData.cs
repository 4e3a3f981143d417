using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{

    /// <summary>
    /// Non-<see cref="LorretorFileCtrl.Ack"/> downloads of a file
    /// </summary>
    public class LorretorFileData : LorretorFileBase, System.IEquatable<LorretorFileData>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="LorretorFileData"/> class.
        /// </summary>
        public LorretorFileData() : base()
        {
            // Length and Block start at zero; the data list is created with no bounds.
            length = 0;
            block = 0;
            data = new BoundedList<byte>();
            // The classifier is fixed to Data here, and the FileOp override refuses any other
            // value afterwards.
            base.FileOp = LorretorFileOp.Data;
        }
        /// <summary>
        /// Creates a new instance of the <see cref="LorretorFileData"/> class.
        /// </summary>
        /// <param name="length">The <see cref="Length"/> value.</param>
        /// <param name="block">The <see cref="Block"/> value.</param>
        /// <param name="data">The values for <see cref="Data"/>.</param>
        public LorretorFileData(ushort length, ushort block, System.Collections.Generic.IEnumerable<byte> data)
            : this()
        {
            Length = length;
            Block = block;

            // The entries are appended to the empty list made by this(), so the list starts with
            // exactly these bytes.
            Data.AddRange(data);
        }
        /// <summary>
        /// Creates a new instance of the <see cref="LorretorFileData"/> class.
        /// </summary>
        /// <param name="length">The <see cref="Length"/> value.</param>
        /// <param name="block">The <see cref="Block"/> value.</param>
        /// <param name="data">The values for <see cref="Data"/>.</param>
        public LorretorFileData(ushort length, ushort block, params byte[] data)
            : this()
        {
            Length = length;
            Block = block;

            Data.AddRange(data);
        }

        private ushort length;
        /// <summary>
        /// Length of the download
        /// </summary>
        public ushort Length
        {
            get { return length; }
            set
            {
                // Assigning the same value again raises no PropertyChanged.
                if(value == Length) return;
                length = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Length"));
            }
        }

        private ushort block;
        /// <summary>
        /// Block number
        /// </summary>
        public ushort Block
        {
            get { return block; }
            set
            {
                if(value == Block) return;
                block = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Block"));
            }
        }

        private BoundedList<byte> data;
        /// <summary>
        /// Data values
        /// </summary>
        public BoundedList<byte> Data
        {
            get { return data; }
            set
            {
                // This is a reference comparison, so the same list is a no-op and a different list
                // with equal bytes is still swapped in.
                if(value == Data) return;
                if(value == null) throw new System.ArgumentNullException();
                // The bounds must match so that a replacement cannot change the entry limits that
                // this field was created with.
                if(value.MinimumEntries != data.MinimumEntries ||
                   value.MaximumEntries != data.MaximumEntries)
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");

                data = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Data"));
            }
        }

        /// <summary>
        /// Only <see cref="LorretorFileOp.Data"/> value allowed.
        /// </summary>
        public override LorretorFileOp FileOp
        {
            get { return base.FileOp; }
            // Only Data is accepted; assigning Data again changes nothing, and any other value
            // throws.
            set
            {
                if(value != LorretorFileOp.Data)
                {
                    throw new MessageFrameworkOperationException(
                        "Classifier value cannot be changed from Data");
                }
            }
        }
        #region Overrides of PackableNotifyBase

        /// <summary>
        /// Indicates whether the current structure is equal to another instance of the same type.
        /// </summary>
        /// <param name="other">An instance to compare with this object.</param>
        /// <returns>
        /// true if the current structure is equal to the <paramref name="other"/> parameter; otherwise, false.
        ///             
        /// </returns>
        public bool Equals(LorretorFileData other)
        {
            if(other == null) return false;
            // Base fields are compared first, then Length, Block and the data bytes entry by
            // entry.
            return base.Equals(other) &&
                Length.Equals(other.Length) &&
                Block.Equals(other.Block) &&
                Data.EntriesEqual(other.Data);
        }
        /// <summary>
        /// Indicates whether the current structure is equal to another instance of the same type.
        /// </summary>
        /// <param name="other">An instance to compare with this object.</param>
        /// <returns>
        /// true if the current structure is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// 
        /// </returns>
        public override bool Equals(LorretorFileBase other)
        {
            // Any LorretorFileBase of another classifier compares unequal, never throwing on the cast.
            return other != null &&
                typeof(LorretorFileData).IsAssignableFrom(other.GetType()) &&
                Equals((LorretorFileData)other);
        }

        /// <summary>
        /// Packs the object to the specified binary writer.
        /// </summary>
        /// <param name="writer">The binary writer to write to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The base header goes first; the fields of this class follow it in the same order
            // UnpackClassifiedFields reads them.
            base.Pack(writer);

            writer.Write(Length);
            writer.Write(Block);
            // The data bytes carry no count of their own; the reader takes everything up to the
            // end of the stream.
            for(int i = 0; i < Data.Count; i++)
            {
                writer.Write(Data[i]);
            }

        }
        #region Overrides of ICloneable

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public LorretorFileData CloneSpecific()
        {
            LorretorFileData ret = new LorretorFileData();

            ret.Length = Length;
            ret.Block = Block;
            // The data is cloned so that the copy and the original do not share one list.
            ret.Data = Data.Clone();

            return ret;
        }
        #endregion

        /// <summary>
        /// Gets the length.
        /// </summary>
        /// <returns></returns>
        protected override int GetSpecificByteLength()
        {
            // Two bytes for Length, two for Block, one per data byte; for example, 10 data bytes
            // give 14.
            var length = 0;
            length += 2;
            length += 2;
            length += Data.Count;

            return length;
        }
        /// <summary>
        /// Unpacks the classifier specific fields from the binary reader.
        /// </summary>
        /// <param name="reader">The binary reader.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try { Length = reader.ReadUInt16(); }
            catch(System.Exception) { throw new MessageUnpackException("Length"); }
            try { Block = reader.ReadUInt16(); }
            catch(System.Exception) { throw new MessageUnpackException("Block"); }
            try
            {
                // The list is cleared first so that an unpack into a reused object does not append
                // to old data.
                Data.Clear();
                // Data takes every remaining byte of the stream, so it must stay the last field
                // and the stream must end at the end of this structure.
                while(reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte value = reader.ReadByte();
                    Data.Add(value);
                }
            }
            catch(System.Exception) { throw new MessageUnpackException("Data"); }

        }
        #region Implementation of ICloneable

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion

        #endregion
    }
}
