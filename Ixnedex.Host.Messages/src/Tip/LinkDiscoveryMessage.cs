/*
 * Models the message with ID 0x8019, which arrives from the OLT carrying a link address followed
 * by a link information structure, and registers it with the message framework. Pack and Unpack
 * handle the two fields in that order, and GetByteLength adds 6 for the address to whatever length
 * Info reports. The descriptor declares a response type but no request type. Its two field
 * descriptors give generic get and set access to LinkMac and Info through the validating property
 * setters.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
namespace Ixnedex.Host.Messages.Tip
{
    public class LinkDiscoveryMessage : PackableNotifyBase, IMessageResponse, IEquatable<LinkDiscoveryMessage>
    {
        #region Members

        /// <summary>
        /// Both fields start as new default instances, and the setters reject null, so Pack,
        /// Equals, Clone and GetByteLength can dereference them directly.
        /// </summary>
        private Utilities.MacAddress linkMac;
        private Structures.LinkInformationBase info;

        #endregion

        #region Constructors

        public LinkDiscoveryMessage()
        {
            this.linkMac = new Utilities.MacAddress();
            this.info = new Structures.LinkInformationBase();
        }

        #endregion

        #region Properties

        public Utilities.MacAddress LinkMac
        {
            
            get { return this.linkMac; }
            
            set
            {
                // Returns early when the value equals the current one, so an unchanged assignment
                // raises no change notification.
                if (value == this.LinkMac)
                    return;
                
                if (value == null)
                    throw new ArgumentNullException();
                
                this.linkMac = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
            }
        }
        public Structures.LinkInformationBase Info
        {
            
            get { return this.info; }
            
            set
            {
                if (value == this.Info)
                    return;
                
                if (value == null)
                    throw new ArgumentNullException();
                
                this.info = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Info"));
            }
        }
        ushort IMessagePart.MessageID { get { return 0x8019; } }

        #endregion

        #region Methods

        public bool Equals(LinkDiscoveryMessage other)
        {
            if ((object)other == null)
                return false;

            // Two messages are equal only when both the address and the link information are
            // equal.
            return (this.LinkMac.Equals(other.LinkMac))
                && (this.Info.Equals(other.Info));
        }
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The address must come first, because Unpack reads the fields back in this same
            // order.
            LinkMac.Pack(writer);
            Info.Pack(writer);
        }
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // Any kind of failure while reading the address becomes a MessageUnpackException
                // naming "LinkMac".
                this.LinkMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkMac");
            }

            try
            {
                this.Info.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Info", ex.FailurePath);
            }
        }
        /// <summary>
        /// Example: if Info reports 20 bytes, the total is 6 + 20 = 26.
        /// </summary>
        public virtual int GetByteLength()
        {
            int instanceLength = 0;

            instanceLength += 6;
            instanceLength += ((Utilities.IHasByteLength)Info).GetByteLength();
            return instanceLength;
        }
        /// <summary>
        /// Deep copy: both the address and the info are cloned, and the copy is assigned through
        /// the setters of the new instance.
        /// </summary>
        public LinkDiscoveryMessage Clone()
        {
            LinkDiscoveryMessage instance = new LinkDiscoveryMessage();
            instance.LinkMac = this.LinkMac.Clone();
            instance.Info = this.Info.Clone();
            return instance;
        }
        object ICloneable.Clone() { return this.Clone(); }

        #endregion
    }

    internal class LinkDiscoveryDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Passes null as the request type and this message as the response type, with 0x8019, the
        /// same ID the message returns as its MessageID.
        /// </summary>
        public LinkDiscoveryDescriptor()
            : base(
                null, // ReqType
                typeof(LinkDiscoveryMessage) // RespType
                , 0x8019, "LinkDiscovery", "Link Discovery", @"Sent by the OLT when a link is discovered", Categories.OnuManagement)
        { }

        /// <summary>
        /// Both converter lists are empty, and each call returns a new empty array.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] { }; }
        }
        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }
        /// <summary>
        /// Returns new descriptor instances on every call, listed in the same order in which Pack
        /// writes the fields. The response field list below is identical.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
                 new LinkDiscovery_Response_LinkMacFieldDescriptor()
                , new LinkDiscovery_Response_InfoFieldDescriptor() 
            };
        }
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
                 new LinkDiscovery_Response_LinkMacFieldDescriptor()
                ,new LinkDiscovery_Response_InfoFieldDescriptor()
            };
        }
    }

    internal class LinkDiscovery_Response_LinkMacFieldDescriptor : FieldDescriptor<Utilities.MacAddress, LinkDiscoveryMessage>
    {
        public LinkDiscovery_Response_LinkMacFieldDescriptor()
            : base("LinkMac", "Link MAC", "Link that the information is referring to")
        { }
        public override Utilities.MacAddress GetValue(LinkDiscoveryMessage parent)
        {
            return parent.LinkMac;
        }
        /// <summary>
        /// Goes through the LinkMac setter, so a null value throws and a changed value raises
        /// notification.
        /// </summary>
        public override void SetValue(LinkDiscoveryMessage parent, Utilities.MacAddress value)
        {
            parent.LinkMac = value;
        }
    }
    internal class LinkDiscovery_Response_InfoFieldDescriptor : FieldDescriptor<Structures.LinkInformationBase, LinkDiscoveryMessage>
    {
        public LinkDiscovery_Response_InfoFieldDescriptor()
            : base("Info", "Info", "ONU/link information")
        { }
        public override Structures.LinkInformationBase GetValue(LinkDiscoveryMessage parent)
        {
            return parent.Info;
        }
        /// <summary>
        /// Goes through the Info setter, so a null value throws and a changed value raises
        /// notification.
        /// </summary>
        public override void SetValue(LinkDiscoveryMessage parent, Structures.LinkInformationBase value)
        {
            parent.Info = value;
        }
    }
    
} // Ends Namespace
