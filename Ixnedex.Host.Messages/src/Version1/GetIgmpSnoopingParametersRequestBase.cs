/*
 * Carries one value, the ONU's MAC address, as a six-byte payload with change notification. Pack
 * writes the address. Unpack reads it into the existing MacAddress object and reports any failure
 * as a MessageUnpackException naming Onu. GetByteLength gives the fixed size.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetIgmpSnoopingParametersRequestBase : PackableNotifyBase, IEquatable<GetIgmpSnoopingParametersRequestBase>
    {
        private MacAddress onu;
        public GetIgmpSnoopingParametersRequestBase()
        {
            // Starts with a new MacAddress, so Onu is not null after construction and Unpack has
            // an object to read into.
            onu = new MacAddress();
        }
        public GetIgmpSnoopingParametersRequestBase(
            MacAddress onu
            ) : this()
        {
           Onu = onu;
        }
        public MacAddress Onu { 
            get
            {
                return onu;
            }
            set
            {
                if (onu != value)
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    onu = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(@"Onu"));
                }
            }
        }
        public bool Equals(GetIgmpSnoopingParametersRequestBase other)
        {
            if (other == null)
            {
                return false;
            }
            return Onu.Equals(other.Onu);
        }
        public override void Pack(BinaryWriter writer)
        {
            Onu.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader)
        {
            // Reads into the current instance instead of assigning a new one, so the Onu setter
            // and its PropertyChanged event are not triggered.
            try{Onu.Unpack(reader);}
                catch(Exception)
                {
                    throw new MessageUnpackException(@"Onu");
                }
        }
        public virtual int GetByteLength()
        {
            var length = 0;
            length += 6;
            return length;
        }
    }
}
