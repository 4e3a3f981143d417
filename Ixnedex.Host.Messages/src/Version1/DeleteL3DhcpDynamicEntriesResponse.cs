/*
 * Holds the reply to message 175, whose only content is the Target LogLink echoed back from the
 * request. SendResult on the request side checks that echo. Packing, unpacking, equality and
 * cloning all cover Target alone, and the default constructor supplies a non-null LogLink, which
 * Unpack then fills in place.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;


namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Delete all L3 DHCP dynamic entries response
    /// </summary>
    
    // Category: Layer3
    public class DeleteL3DhcpDynamicEntriesResponse
        : PackableNotifyBase
        , IMessageResponse
        , IEquatable<DeleteL3DhcpDynamicEntriesResponse>
    {
        
        private LogLink target;
        
        public DeleteL3DhcpDynamicEntriesResponse()
        {
            target = new LogLink();
        }
        
        public LogLink Target
        {
            get { return target; }
            // Skips the change event when value == Target and throws on null, so Target stays
            // non-null after construction.
            set 
            { 
                if (value == Target) 
                {
                    return;
                }
                if (value == null) 
                {
                    throw new ArgumentNullException();
                }
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }
        
        
        #region IMessagePart Members
        
        ushort IMessagePart.MessageID
        {
            get { return (ushort)175; }
        }
        
        #endregion
        
        
        #region IEquatable<DeleteL3DhcpDynamicEntriesResponse> Members
        
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1", Justification="Removing this adds an unnecessary dependency on OltMessages.")]
        public bool Equals(DeleteL3DhcpDynamicEntriesResponse other)
        {
            // Equality rests only on Target, so two replies about the same link compare equal.
            if (ReferenceEquals(other, null)) 
            {
                return false;
            }
            return 
                Target.Equals(other.Target);
        }
        #endregion

        #region IPackable Members
        
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }
        
        /// <summary>
        /// Wraps an unpack failure in a MessageUnpackException named "Target" that keeps the inner
        /// FailurePath. Unpack writes into the existing Target object and does not replace it.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Target.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Target", ex.FailurePath);
            }
        }
        
        /// <summary>
        /// A fixed 10 bytes, matching the request. Pack writes only Target, so the length does not
        /// vary with its value.
        /// </summary>
        public virtual int GetByteLength()
        {
            int bytes = 0;
            
            bytes += 10;
            return bytes;
        }
        
        #endregion



        /// <summary>
        /// Copies Target with LogLink.Clone, so the clone and this reply share no LogLink instance.
        /// </summary>
        public DeleteL3DhcpDynamicEntriesResponse Clone()
        {
            var result = new DeleteL3DhcpDynamicEntriesResponse();
            result.Target = this.Target.Clone();
            return result;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
