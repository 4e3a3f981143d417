using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// <para>
    /// Link has entered the protection switching 'working' state.
    /// Sent when it enters that state.
    /// </para>
    /// </summary>
    public class ProtectionSwitchLinkWorkingMessage : PackableNotifyBase, IMessageResponse, IEquatable<ProtectionSwitchLinkWorkingMessage>
    {
        /// <summary>
        /// Never null: it is set in the constructor, and the LinkMac setter rejects null.
        /// </summary>
        private MacAddress linkMac;
        
        public ProtectionSwitchLinkWorkingMessage()
        {
            linkMac = new MacAddress();
        }
        /// <summary>
        /// <para>
        /// Logical link in question.
        /// </para>
        /// </summary>
        public MacAddress LinkMac
        {
            get { return linkMac; }
            set
            {
                // Assigning the same instance or an equal value raises no change notification;
                // this check also lets null through when the current value is already null.
                if (value == LinkMac) return;
                if (value == null) throw new ArgumentNullException();
                linkMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
            }
        }

        /// <summary>
        /// A notification ID with no request type; the descriptor passes null for the request.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 32806; }
        }

        /// <summary>
        /// Determines whether the specified ProtectionSwitchLinkWorkingMessage is equal to this instance.
        /// </summary>
        /// <param name="other">
        /// A <see cref="ProtectionSwitchLinkWorkingMessage"/>
        /// </param>
        /// <returns>
        /// A <see cref="System.Boolean"/> that is true if this instance is equal to other, false otherwise
        /// </returns>
        public bool Equals(ProtectionSwitchLinkWorkingMessage other)
        {
            if (other == null) return false;
            return LinkMac.Equals(other.LinkMac);
        }
        
        /// <summary>
        /// <para>
        /// Writes the object to a stream writer in binary form
        /// </para>
        /// <para>
        /// <b>Parameter:</b> writer - BinaryWriter to serialize the object to
        /// </para>
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            LinkMac.Pack(writer);
        }
        
        /// <summary>
        /// <para>
        /// Reads the object from a stream reader that is in binary form
        /// </para>
        /// <para>
        /// <b>Parameter:</b> reader - BinaryReader to deserialize the object from
        /// </para>
        /// </summary>
        /// <b>Exception:</b> MessageUnpackException - A field of the message is invalid, out of range, or there are not enough bytes in the reader
        public override void Unpack(BinaryReader reader)
        {
            // Any failure while reading, including a short stream, is reported as an unpack error
            // naming LinkMac.
            try
            {
                LinkMac.Unpack(reader);
            }
            catch (Exception) { throw new MessageUnpackException("LinkMac"); }
        }
        
        /// <summary>
        /// A MAC address takes 6 bytes, so the whole message is 6 bytes long.
        /// </summary>
        public virtual int GetByteLength()
        {
            int retVal = 0;
            retVal += (6);
            return retVal;
        }
        
        public ProtectionSwitchLinkWorkingMessage Clone()
        {
            ProtectionSwitchLinkWorkingMessage newObject = new ProtectionSwitchLinkWorkingMessage();
            // The MAC is cloned so the copy does not share a mutable address with the original.
            newObject.LinkMac = this.LinkMac.Clone();
            return newObject;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
    
    internal class ProtectionSwitchLinkWorkingDescriptor : MessageDescriptor
    {
        public ProtectionSwitchLinkWorkingDescriptor()
            : base(null, typeof(ProtectionSwitchLinkWorkingMessage), 32806, "ProtectionSwitchLinkWorking", "Protection Switch Link Working", "Sent when a link enters the protection switching 'working' state", Categories.ProtectionSwitching)
        {
        }

        /// <summary>
        /// A notification has no related Get or Set message to convert to.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[]{}; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new ProtectionSwitchLinkWorking_Response_LinkMacFieldDescriptor(), 
            };
        }
        
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new ProtectionSwitchLinkWorking_Response_LinkMacFieldDescriptor(), 
            };
        }
    }
    
    internal class ProtectionSwitchLinkWorking_Response_LinkMacFieldDescriptor : FieldDescriptor<MacAddress, ProtectionSwitchLinkWorkingMessage>
    {
        public ProtectionSwitchLinkWorking_Response_LinkMacFieldDescriptor()
            : base("LinkMac", "Link MAC", "Logical link in question")
        {
        }

        /// <inheritdoc />
        public override MacAddress GetValue(ProtectionSwitchLinkWorkingMessage parent)
        {
            return parent.LinkMac;
        }

        /// <inheritdoc />
        public override void SetValue(ProtectionSwitchLinkWorkingMessage parent, MacAddress value)
        {
            parent.LinkMac = value;
        }
    }
}
