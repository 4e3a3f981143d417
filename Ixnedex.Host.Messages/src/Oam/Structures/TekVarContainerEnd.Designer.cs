using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TekVarContainerEnd
        : TekVarContainerBase, IEquatable<TekVarContainerEnd>
    {
        private BoundedList<byte> unknown;
        
        public TekVarContainerEnd()
            : base()
        {
            this.unknown = new BoundedList<byte>();
            base.Branch = TekBranch.End;
        }
        
        public TekVarContainerEnd(IEnumerable<byte> unknown)
            : this()
        {
            this.Unknown.AddRange(unknown);
        }
        
        public TekVarContainerEnd(params byte[] unknown)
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
                if(value == null) throw new ArgumentNullException();
                if((value.MinimumEntries != this.unknown.MinimumEntries) ||
                   (value.MaximumEntries != this.unknown.MaximumEntries))
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.unknown = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Unknown"));
       
            }
        }

        public override TekBranch Branch
        {
            get { return base.Branch; }
            set
            {
                if(value != TekBranch.End) throw new MessageFrameworkOperationException("Classifier value cannot be changed from End");
            }
        }

        public Boolean Equals(TekVarContainerEnd other)
        {
            if(other == null) return false;
            if(!base.Equals(other)) return false;
            if(!this.Unknown.EntriesEqual(other.Unknown)) return false;

            
            return true;
        }

        public override Boolean Equals(TekVarContainerBase other)
        {
            return (other != null) && typeof(TekVarContainerEnd).IsAssignableFrom(other.GetType()) && this.Equals((TekVarContainerEnd)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            for(Int32 i=0; i < this.Unknown.Count; i++)
            {
                writer.Write(this.Unknown[i]);
            }
        }

        public TekVarContainerEnd CloneSpecific()
        {
            TekVarContainerEnd copy = new TekVarContainerEnd();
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
                while(reader.BaseStream.Position < reader.BaseStream.Length)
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
