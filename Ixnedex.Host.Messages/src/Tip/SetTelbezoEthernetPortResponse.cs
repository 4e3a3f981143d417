/*
 * Holds the reply to TIP message 0x012B, which carries only a TargetPort label. The request's
 * SendResult compares this label against the one it sent. Pack, Unpack and GetByteLength each
 * cover just that single field, so all three describe the same byte layout.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>TIP Message 0x012B</summary>
    public partial class SetTelbezoEthernetPortResponse : PackableNotifyBase, IMessageResponse, IEquatable<SetTelbezoEthernetPortResponse>
    {
        private TelbezoOnuPortLabelBase targetPort;

        /// <summary>Default constructor</summary>        
        public SetTelbezoEthernetPortResponse()
        {
            // Starts with a TelbezoOnuPortLabel21 instance, so TargetPort is not null before
            // Unpack or a setter runs.
            this.targetPort = new TelbezoOnuPortLabel21();
        }
		
		#region Easy properties

        /// <summary>Provides easy access to the private field with the same name</summary>
        public TelbezoOnuPortLabelBase TargetPort
        {
            get
            {
                return this.targetPort;
            }

            set
            {
                // Assigning the instance already held returns before any notification.
                if (object.ReferenceEquals(value, this.TargetPort))
                    return;

                // Null is rejected here, which lets Equals, Pack, GetByteLength and Clone call
                // TargetPort without null checks.
                if (value == null)
                    throw new ArgumentNullException();

                this.targetPort = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }
        #endregion

        #region IMessage implementation

        /// <summary>
        /// Uses the same ID as the request.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return (UInt16)(0x012b); } }
		
        #endregion

        #region IEquatable<SetTelbezoEthernetPortResponse> implementation

        public bool Equals(SetTelbezoEthernetPortResponse other)
        {
            if (other == null) { return false; }
            
            // Equality rests entirely on the label type's own Equals.
            if (!this.TargetPort.Equals(other.TargetPort))
                return false; 
            
            return true;
        }

        #endregion

        #region IPackable implementation

        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // StaticUnpack reads the label from the stream. A MessageUnpackException from it
                // is rethrown naming TargetPort together with the inner FailurePath; other
                // exception types are not caught here.
                this.TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("TargetPort", e.FailurePath);
            }
            
        }

        #endregion

        #region IHasByteLength

        public virtual int GetByteLength()
        {
            int length = 0;
			
            // The total is exactly the label's own length, since nothing else is packed.
            length += this.TargetPort.GetByteLength();
			
			return length;
        }
        #endregion

        #region ICloneable

        /// <summary>
        /// Creates a deep copy of this instance
        /// </summary>
        /// <returns>The clone instance</returns>
        public SetTelbezoEthernetPortResponse Clone()
        {
            SetTelbezoEthernetPortResponse clone = new SetTelbezoEthernetPortResponse();
			
            // Copies the label through its own Clone rather than sharing the reference.
            clone.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            
			return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
        
    }
}
