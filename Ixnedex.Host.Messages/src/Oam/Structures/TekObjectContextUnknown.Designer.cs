using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TekObjectContextUnknown
        : TekObjectContextBase, IEquatable<TekObjectContextUnknown>
    {
        private BoundedList<byte> unknown;   // BYTE

        public TekObjectContextUnknown()
            : base()
        {
            this.unknown = new BoundedList<byte>();

            this.ObjectType = TekObjectType.Unknown;

        }

        
        public TekObjectContextUnknown(IEnumerable<byte> unknown)
            : this()
        {
            this.Unknown.AddRange(unknown);
        }
        
        public TekObjectContextUnknown(params byte[] unknown)
            : this()
        {
            this.Unknown.AddRange(unknown);
        }

        public BoundedList<byte> Unknown
        {
            get { return this.unknown; }
            set
            {
                if (value == this.Unknown) return;
                if (value == null) throw new ArgumentNullException();
                if ((value.MinimumEntries != this.unknown.MinimumEntries) ||
                   (value.MaximumEntries != this.unknown.MaximumEntries))
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                unknown = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Unknown"));
       
            }
        }

        public Boolean HasUnknown
        {
            get
            {
                            if (this.lengthCache >= 128) return false;
                return true;
            }
        }

        public Boolean Equals(TekObjectContextUnknown other)
        {
            if (other == null) return false;
            if (!base.Equals(other)) return false;
            if(!this.Unknown.EntriesEqual(other.Unknown)) return false;

            if (this.HasUnknown != other.HasUnknown) return false;
            
            return true;
        }

        public override Boolean Equals(TekObjectContextBase other)
        {
            return (other != null) && typeof(TekObjectContextUnknown).IsAssignableFrom(other.GetType()) && this.Equals((TekObjectContextUnknown)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            if(this.HasUnknown)
                for (Int32 i = 0; i < this.Unknown.Count; i++)
                {
                    writer.Write(this.Unknown[i]);
                }
                        
            
        }

        public TekObjectContextUnknown CloneSpecific()
        {
            TekObjectContextUnknown copy = new TekObjectContextUnknown();
            copy.Unknown = this.Unknown.Clone();
            return copy;

        }

        protected override int GetSpecificByteLength()
        {
            Int32 byteLength = 0;

            if (this.HasUnknown) byteLength += this.Unknown.Count;
             

            return byteLength;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                if(this.HasUnknown)
                {
                    this.Unknown.Clear();
                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        Byte item = reader.ReadByte();
                        this.Unknown.Add(item);
                    }
                }
            }
            catch (Exception) { throw new MessageUnpackException("Unknown"); }
                 
                
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override Object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
