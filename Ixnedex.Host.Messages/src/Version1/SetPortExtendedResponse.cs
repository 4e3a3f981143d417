using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// The reply carries only the port id, and the SendResult checks it against the request's Port.
    /// </summary>
    public class SetPortExtendedResponse: PackableNotifyBase, IMessageResponse, System.IEquatable<SetPortExtendedResponse>
    {
        private PortLabel port;
        
        /// <summary>
        /// Starts with a non-null label so that Unpack can fill it in place and Pack never sees
        /// null.
        /// </summary>
        public SetPortExtendedResponse()
        {
            this.port = new PortLabel();
        }
        
        public PortLabel Port
        {
            get { return this.port; }
            set
            {
                // Same identity-then-null order as the request setter. Reassigning the same
                // instance raises no PropertyChanged.
                if ((object)value == (object)this.Port)
                {
                    return;
                }
                
                if ((object)value == null)
                {
                    throw new System.ArgumentNullException();
                }
                this.port = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Port"));
            }
        }
        
        ushort IMessagePart.MessageID
        {
            get { return 162; }
        }

        ///
        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        ///
        public bool Equals(SetPortExtendedResponse other)
        {
            if ((object)other == null)
            {
                return false;
            }
            
            if ((!this.Port.Equals(other.Port)))
            {
                return false;
            }
            return true;
        }

        ///
        /// <summary>
        /// This method is used to conver an object to its byte stream
        /// representation.
        /// </summary>
        ///
        ///
        /// <param name="writer">
        /// This parameter is used to write to the serialized byte stream.
        /// </param>
        ///
        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.Port.Pack(writer);
        }

        ///
        /// <summary>
        /// This method is used to interpret the byte stream
        /// into a valid type instantiation.
        /// </summary>
        ///
        ///
        /// <param name="reader">
        /// This parameter is used to read the serialized byte stream.
        /// </param>
        ///
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // The label is filled in place, not replaced, so the existing Port instance keeps
                // its reference and no PropertyChanged is raised.
                this.Port.Unpack(reader);
            }
            catch(MessageUnpackException ex)
            {
                throw new MessageUnpackException("Port", ex.FailurePath);
            }
        }
        
        public virtual int GetByteLength()
        {
            int length = 0;
            // The 8 is the assumed packed size of PortLabel, and it must agree with the request's
            // count.
            length = (length + 8);
            return length;
        }
        
        public SetPortExtendedResponse Clone()
        {
            SetPortExtendedResponse result = new SetPortExtendedResponse();
            // A deep copy of the label, so the clone and the original never share a mutable
            // PortLabel.
            result.Port = this.Port.Clone();
            return result;
        }
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
