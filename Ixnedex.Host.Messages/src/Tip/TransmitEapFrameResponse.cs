/*
 * Response to message 0x1B, which carries only the link MAC address the OLT echoes back.
 * TransmitEapFrameRequest.SendResult compares this Link with the request's Link. The response
 * packs as the link alone, counted as 6 bytes.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class TransmitEapFrameResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<TransmitEapFrameResponse>
    {
        // Fields
        private MacAddress link;
        
        // Constructors
        public TransmitEapFrameResponse()
        {
            // Starts with a MacAddress, so Unpack can fill it in place.
            this.link = new MacAddress();
        }
        
        // Field Properties
        public MacAddress Link
        {
            get { return this.link; }
            set
            {
                // Assigning the current value raises no event; a null value throws.
                if (value == this.Link)
                {
                    return;
                }
                else if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                this.link = value;
                
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
            }
        }
        
        
        // MessageID
        ushort IMessagePart.MessageID { get { return 0x1B; } }
        
        // Methods
        public bool Equals(TransmitEapFrameResponse other)
        {
            if (other == null)
            {
                return false;
            }
            
            return this.Link.Equals(other.Link);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            this.Link.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Any read failure is reported as a Link unpack failure.
                this.Link.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Link");
            }
        }
        
        /// <summary>
        /// A fixed 6 bytes, for the link.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteLength = 0;
            
            // Link Length
            byteLength += 6;
            
            return byteLength;
        }
        
        public TransmitEapFrameResponse Clone()
        {
            var clone = new TransmitEapFrameResponse();
            
            // The clone gets its own MacAddress copy.
            clone.Link = this.Link.Clone();
            
            return clone;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
    }
}
