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
    public class SetOltGpioStateResponseBase: PackableNotifyBase, IEquatable<SetOltGpioStateResponseBase>
    {
        /// <summary>
        /// This class is the base of GetOltGpioStateRequest, so the Get request carries both
        /// Purpose and State.
        /// </summary>
        private OltGpioPurpose purpose;
        private bool state;
        
        public SetOltGpioStateResponseBase()
        {
            purpose = OltGpioPurpose.Unused;
            state = false;
        }
        
        /// <summary>
        /// Assigns through the setters, which is why PropertyChanged fires for any value that
        /// differs from the defaults.
        /// </summary>
        public SetOltGpioStateResponseBase(OltGpioPurpose purpose, bool state)
            : this()
        {
            this.Purpose = purpose;
            this.State = state;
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
        
        public bool State
        {
            get { return state; }
            set
            {
                // Assigning the current value returns early with no event.
                if (value == State) return;
                
                state = value;
                OnPropertyChanged(new PropertyChangedEventArgs("State"));
            }
        }
        
        public bool Equals(SetOltGpioStateResponseBase other)
        {
            if (ReferenceEquals(other, null)) return false;
            
            // Compares the two fields only. This type does not override GetHashCode.
            return 
                   Purpose.Equals(other.Purpose)
                   && State.Equals(other.State);
        }
        
        /// <summary>
        /// Pack all the fields of the message into the specified BinaryWriter.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            //Pack fields
            writer.Write((byte)Purpose);
            // BinaryWriter writes a bool as a single byte of 0 or 1.
            writer.Write(State);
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

            // ReadBoolean treats any nonzero byte as true.
            try { State = reader.ReadBoolean(); }
            catch (Exception) { throw new MessageUnpackException("State"); }
        }
        
        /// <summary>
        /// Two bytes in all: one for Purpose, one for State. Subclasses add their own length to
        /// this.
        /// </summary>
        public virtual int GetByteLength() {
            int len = 0;
            len ++; // Purpose
            len ++; // State
            return len;
        }
    }
}
