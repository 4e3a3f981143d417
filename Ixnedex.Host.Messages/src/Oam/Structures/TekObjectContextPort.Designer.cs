using System;
using System.Collections.ObjectModel;
using System.IO;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TekObjectContextPort
        : TekObjectContextBase, IEquatable<TekObjectContextPort>
    {
        private Byte portNumber;   // Byte

        public TekObjectContextPort()
            : base()
        {
            
            this.portNumber = 0;

            base.ObjectType = TekObjectType.PortObject;

        }

        
        public TekObjectContextPort(Byte portNumber)
            : this()
        {
            this.PortNumber = portNumber;
        }

        public Byte PortNumber
        {
            get { return this.portNumber; }
            set
            {
                if (value == this.PortNumber) return;
                portNumber = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PortNumber"));
       
            }
        }

        public Boolean HasPortNumber
        {
            get
            {
                            if (this.lengthCache >= 128) return false;
                return true;
            }
        }

         
        public override TekObjectType ObjectType
        { 
            get { return base.ObjectType; }
            set
                {
                    
                            if (value != TekObjectType.PortObject) throw new MessageFrameworkOperationException("Classifier value cannot be changed from PortObject");
                }
        }
        

        public Boolean Equals(TekObjectContextPort other)
        {
            if (other == null) return false;
            if (!base.Equals(other)) return false;
            if (!PortNumber.Equals(other.PortNumber)) return false;

            if (this.HasPortNumber != other.HasPortNumber) return false;
            
            return true;
        }

        public override Boolean Equals(TekObjectContextBase other)
        {
            return (other != null) && typeof(TekObjectContextPort).IsAssignableFrom(other.GetType()) && this.Equals((TekObjectContextPort)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            if(this.HasPortNumber) writer.Write(this.PortNumber);
                        
            
        }

        public TekObjectContextPort CloneSpecific()
        {
            TekObjectContextPort copy = new TekObjectContextPort();
            copy.PortNumber = this.PortNumber;
            return copy;

        }

        protected override int GetSpecificByteLength()
        {
            Int32 byteLength = 0;

            if (this.HasPortNumber) byteLength++;
             

            return byteLength;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try { if(this.HasPortNumber) this.PortNumber = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("PortNumber"); }
                 
                
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override Object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
