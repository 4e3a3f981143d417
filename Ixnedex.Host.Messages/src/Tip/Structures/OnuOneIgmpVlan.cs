using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures

{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("itemplate", "4.2.13262.10")]
    public class OnuOneIgmpVlan : PackableNotifyBase, ICustomType, ICloneable, IEquatable<OnuOneIgmpVlan> {	
	
      private UInt16	netVid;
        
        
      private UInt16	eponVid;
        
        
      private Byte	maxGroups;
        
        
        
        
		#region Property Accessors
        
        public UInt16	NetVid
        {
            get { return netVid; }
            set
            {
                if (value == this.NetVid) return;
                
                netVid = value;

                OnPropertyChanged(new PropertyChangedEventArgs("NetVid"));
            }
        }
        
        
        public UInt16	EponVid
        {
            get { return eponVid; }
            set
            {
                if (value == this.EponVid) return;
                
                eponVid = value;

                OnPropertyChanged(new PropertyChangedEventArgs("EponVid"));
            }
        }
        
        
        public Byte	MaxGroups
        {
            get { return maxGroups; }
            set
            {
                if (value == this.MaxGroups) return;
                
                maxGroups = value;

                OnPropertyChanged(new PropertyChangedEventArgs("MaxGroups"));
            }
        }
        #endregion //Property Accessors

		public OnuOneIgmpVlan() {
            
            netVid = 0;
            eponVid = 0;
            maxGroups = 0;
		}
        public OnuOneIgmpVlan(UInt16 netVid, UInt16 eponVid, Byte maxGroups) : this()
        {
            this.NetVid = netVid;
            this.EponVid = eponVid;
            this.MaxGroups = maxGroups;
        }

        public bool Equals(OnuOneIgmpVlan other)
        {
			if (((object)other) == null) return false;
            

            if (this.NetVid != other.NetVid) return false;
            
            if (this.EponVid != other.EponVid) return false;
            
            if (this.MaxGroups != other.MaxGroups) return false;
            

            return true;
        }
        public override void Pack(BinaryWriter writer) {
            
            writer.Write(NetVid);
            
            writer.Write(EponVid);
            
            writer.Write(MaxGroups);
            
        }
        public OnuOneIgmpVlan Clone() {
            var x = new OnuOneIgmpVlan();

            
            x.NetVid = this.NetVid;
            
            
            x.EponVid = this.EponVid;
            
            
            x.MaxGroups = this.MaxGroups;
            

            return x;
        }

        public Int32 GetByteLength()
        {
			var size = 0;

            
            size += 2;
            
            size += 2;
            
            size++;
            

            return size;
        }
        public override void Unpack(BinaryReader reader) {
            
            try
            {
                NetVid = reader.ReadUInt16();
            }
            catch (Exception)
            {
                
                throw new MessageUnpackException("NetVid" );
            }
            
            try
            {
                EponVid = reader.ReadUInt16();
            }
            catch (Exception)
            {
                
                throw new MessageUnpackException("EponVid" );
            }
            
            try
            {
                MaxGroups = reader.ReadByte();
            }
            catch (Exception)
            {
                
                throw new MessageUnpackException("MaxGroups" );
            }
            
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
	}
}
