using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TekVarContainerUnknown
        : TekVarContainerBase, IEquatable<TekVarContainerUnknown>
    {
        private ushort leaf;
        private BoundedList<byte> value;
        private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[]{});
        private byte widthCache;
        
        public TekVarContainerUnknown()
            : base()
        {
            this.leaf = 0;
            this.value = new BoundedList<byte>();
            this.Branch = TekBranch.End;
        }
        
        public TekVarContainerUnknown(UInt16 leaf, IEnumerable<byte> value)
            : this()
        {
            this.Leaf = leaf;
            this.Value.AddRange(value);
        }
        
        public TekVarContainerUnknown(UInt16 leaf, params byte[] value)
            : this()
        {
            this.Leaf = leaf;
            this.Value.AddRange(value);
        }

        public UInt16 Leaf
        {
            get { return this.leaf; }
            set
            {
                if (value == this.Leaf) return;
                this.leaf = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Leaf"));
       
            }
        }

        public BoundedList<byte> Value
        {
            get { return this.value; }
            set
            {
                if (value == this.Value) return;
                if(value == null) throw new ArgumentNullException();
                if((value.MinimumEntries != this.value.MinimumEntries) ||
                   (value.MaximumEntries != this.value.MaximumEntries))
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.value = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Value"));
       
            }
        }

        public Boolean HasValue
        {
            get
            {
                if(this.widthCache >= 128) return false;
                return true;
            }
        }

        public Byte Width
        {
            get
            {
                if(this.widthCache >= 128) return this.widthCache;

                Int32 length = this.unparsedBytes.Count;
                if(this.HasValue) length += this.Value.Count;

                if(length > 128)
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");

                if(length == 128) length = 0;

                return (Byte)length;
                
            }
            set
            {
                this.widthCache = value;
                
            }
        }

        public IList<Byte> GetUnparsedBytes()
        {
            return this.unparsedBytes;
        }

        public Boolean Equals(TekVarContainerUnknown other)
        {
            if(other == null) return false;
            if(!base.Equals(other)) return false;
            if (!Leaf.Equals(other.Leaf)) return false;
            if(!this.Value.EntriesEqual(other.Value)) return false;

            if(this.HasValue != other.HasValue) return false;
            
            return true;
        }

        public override Boolean Equals(TekVarContainerBase other)
        {
            return (other != null) && typeof(TekVarContainerUnknown).IsAssignableFrom(other.GetType()) && this.Equals((TekVarContainerUnknown)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(this.Leaf);
            {
                
                writer.Write(this.Width);
                if(this.HasValue)
                    for(Int32 i=0; i < this.Value.Count; i++)
                    {
                        writer.Write(this.Value[i]);
                    }
                
            }
        }

        public TekVarContainerUnknown CloneSpecific()
        {
            TekVarContainerUnknown copy = new TekVarContainerUnknown();
            copy.Branch = this.Branch;
            copy.Leaf = this.Leaf;
            copy.Value = this.Value.Clone();
            return copy;

        }

        protected override int GetSpecificByteLength()
        {
            Int32 byteLength = 0;
            
            byteLength += this.unparsedBytes.Count;
            byteLength += 2;
            
            byteLength++;
            if(this.HasValue)
                byteLength += this.Value.Count;

            return byteLength;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try { this.Leaf = reader.ReadUInt16(); }
            catch (Exception){ throw new MessageUnpackException("Leaf"); }
            { //start scope
                Byte width = 0;
                try
                {
                    width = reader.ReadByte();  // it's a byte length
                    reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new object[] { new ConstrainedStream(reader.BaseStream, width != 0 ? (width < 128 ? width : 0) : 128) });
                }
                catch (Exception) { throw new MessageUnpackException("Width"); }

                this.widthCache = width;
                
                try
                {
                    if(this.HasValue)
                    {
                        this.Value.Clear();
                        while(reader.BaseStream.Position < reader.BaseStream.Length)
                        {
                            Byte item = reader.ReadByte();
                            this.Value.Add(item);
                        }
                    }
                }
                catch (Exception) { throw new MessageUnpackException("Value"); }
            } //end scope
                
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override Object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
