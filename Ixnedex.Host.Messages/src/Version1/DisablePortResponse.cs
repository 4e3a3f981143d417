/*
 * Holds the reply to message 23, which echoes the PortLabel of the port being disabled. It packs,
 * unpacks, compares and clones that single label. The default constructor supplies a non-null
 * PortLabel, which Unpack then fills in place.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Disable Port response
    /// </summary>
    
    // Category: Port Management
    public class DisablePortResponse
        : PackableNotifyBase
        , IMessageResponse
        , IEquatable<DisablePortResponse>
    {
        
        /// <summary>
        /// Never null: the constructor creates it and the setter refuses null.
        /// </summary>
        private PortLabel portToDisable;
        
        public DisablePortResponse()
        {
            portToDisable = new PortLabel();
        }
        
        public PortLabel PortToDisable
        {
            get { return portToDisable; }
            set 
            { 
                // An equal value returns before the null check and raises no event. A null value
                // throws, so Pack and Equals can use the field without checks.
                if (value == PortToDisable) 
                {
                    return;
                }
                if (value == null) 
                {
                    throw new ArgumentNullException();
                }
                portToDisable = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PortToDisable"));
            }
        }
        
        
        #region IMessagePart Members
        
        ushort IMessagePart.MessageID
        {
            get { return (ushort)23; }
        }
        
        #endregion
        
        
        #region IEquatable<DisablePortResponse> Members
        
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1", Justification="Removing this adds an unnecessary dependency on OltMessages.")]
        public bool Equals(DisablePortResponse other)
        {
            if (ReferenceEquals(other, null)) 
            {
                return false;
            }
            return 
                PortToDisable.Equals(other.PortToDisable);
        }
        #endregion

        #region IPackable Members
        
        public override void Pack(BinaryWriter writer)
        {
            PortToDisable.Pack(writer);
        }
        
        /// <summary>
        /// Re-throws an unpack failure as a MessageUnpackException named "PortToDisable" with the
        /// inner FailurePath kept. Other exception types pass through unchanged.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                PortToDisable.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("PortToDisable", ex.FailurePath);
            }
        }
        
        /// <summary>
        /// A fixed 8 bytes, standing for the packed PortToDisable, the only field Pack writes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int bytes = 0;
            
            bytes += 8;
            return bytes;
        }
        
        #endregion



        /// <summary>
        /// Deep-copies the port label, so the clone's port can change without touching this reply.
        /// </summary>
        public DisablePortResponse Clone()
        {
            var result = new DisablePortResponse();
            result.PortToDisable = this.PortToDisable.Clone();
            return result;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
