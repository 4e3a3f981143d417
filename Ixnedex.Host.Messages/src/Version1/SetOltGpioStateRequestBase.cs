using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Class that represents the Set OLT GPIO State message.
    /// </summary>
    public class SetOltGpioStateRequestBase: PackableNotifyBase, IEquatable<SetOltGpioStateRequestBase>
    {
        /// <summary>
        /// This class is the base of GetOltGpioStateResponse, so the Get response carries only
        /// Purpose on the wire.
        /// </summary>
        private OltGpioPurpose purpose;
        
        public SetOltGpioStateRequestBase()
        {
            purpose = OltGpioPurpose.Unused;
        }
        
        public SetOltGpioStateRequestBase(OltGpioPurpose purpose)
            : this()
        {
            this.Purpose = purpose;
        }
        
        public OltGpioPurpose Purpose
        {
            get { return purpose; }
            set
            {
                if (value == Purpose) return;
                
                purpose = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Purpose"));
            }
        }
        
        /// <summary>
        /// Compares Purpose only. This type does not override GetHashCode.
        /// </summary>
        public bool Equals(SetOltGpioStateRequestBase other)
        {
            if (ReferenceEquals(other, null)) return false;
            
            return 
                   Purpose.Equals(other.Purpose);
        }
        
        /// <summary>
        /// Pack all the fields of the message into the specified BinaryWriter.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            //Pack fields
            writer.Write((byte)Purpose);
        }
        
        /// <summary>
        ///Unpacks all the members of the message from the specified BinaryReader
        ///if there are not enough bytes to unpack the message, or if any of the
        ///fields have invalid values, a ArgumentException will be thrown.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            //Unpack fields
            try { Purpose = (OltGpioPurpose)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Purpose"); }
        }
        
        /// <summary>
        /// One byte for Purpose.
        /// </summary>
        public virtual int GetByteLength() {
            int len = 0;
            len ++; // Purpose
            return len;
        }
    }
}
