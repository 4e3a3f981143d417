using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TekInfoTlvUnknown
        : TekInfoTlvBase, IEquatable<TekInfoTlvUnknown>
    {
        private BoundedList<byte> unknown;   // BYTE

        public TekInfoTlvUnknown()
            : base()
        {
            this.unknown = new BoundedList<byte>();

            this.Type = TekInfoTlvType.ExtensionsSupport;

        }

        
        public TekInfoTlvUnknown(IEnumerable<byte> unknown)
            : this()
        {
            this.Unknown.AddRange(unknown);
        }
        
        public TekInfoTlvUnknown(params byte[] unknown)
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

        public Boolean Equals(TekInfoTlvUnknown other)
        {
            if (other == null) return false;
            if (!base.Equals(other)) return false;
            if(!this.Unknown.EntriesEqual(other.Unknown)) return false;

            
            return true;
        }

        public override Boolean Equals(TekInfoTlvBase other)
        {
            return (other != null) && typeof(TekInfoTlvUnknown).IsAssignableFrom(other.GetType()) && this.Equals((TekInfoTlvUnknown)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            for (Int32 i = 0; i < this.Unknown.Count; i++)
            {
                writer.Write(this.Unknown[i]);
            }
                        
            
        }

        public TekInfoTlvUnknown CloneSpecific()
        {
            TekInfoTlvUnknown copy = new TekInfoTlvUnknown();
            copy.Type = Type;
            copy.Unknown = this.Unknown.Clone();
            return copy;

        }

        protected override int GetSpecificByteLength()
        {
            Int32 byteLength = 0;
            
            byteLength += this.Unknown.Count;
             

            return byteLength;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                this.Unknown.Clear();
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    Byte item = reader.ReadByte();
                    this.Unknown.Add(item);
                }
            }
            catch (Exception) { throw new MessageUnpackException("Unknown"); }
                 
                
        }

        public override Object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
