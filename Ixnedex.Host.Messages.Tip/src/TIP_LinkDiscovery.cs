/*
 * Defines the link-discovery notification, ID 32793, which the OLT sends when a link is
 * discovered. LinkDiscoveryDescriptor lists two field accessors, LinkMac and Info, for the
 * framework, and LinkDiscoveryMessage holds those two values. On the wire the message is the
 * link's MAC address followed by the LinkInformationBase body. Pack writes them and Unpack reads
 * them back in that order, and GetByteLength and the descriptor's field lists follow the same
 * order. The message has no request side and no converters.
 */
using System;
using System.IO;
using Utilities;
using System.Timers;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

#region Request Definitions

#endregion

#region Response Definitions

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class LinkDiscoveryDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Accessor for LinkDiscoveryMessage.LinkMac; a null parent throws ArgumentNullException
        /// and any other type throws ArgumentException.
        /// </summary>
        private sealed class LinkMacResponseFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName
            {
                get
                {
                    return "LinkMac";
                }
            }
    
            public override string LongName
            {
                get
                {
                    return "Link MAC";
                }
            }
    
            public override string Description
            {
                get
                {
                    return "Link that the information is referring to";
                }
            }
    
            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
        
                if (parent != null && typeof(LinkDiscoveryMessage).IsAssignableFrom(parent.GetType()))
                {
                    return ((LinkDiscoveryMessage)parent).@LinkMac;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// A null value is passed on, and the LinkMac setter rejects it with
            /// ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
        
                if (parent != null && typeof(LinkDiscoveryMessage).IsAssignableFrom(parent.GetType()))
                {
                    ((LinkDiscoveryMessage)parent).@LinkMac = value;
                    return;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// Accessor for Info, typed as LinkInformationBase, with the same null and type checks as
        /// LinkMac.
        /// </summary>
        private sealed class InfoResponseFieldDescriptor : FieldDescriptor<LinkInformationBase>
        {
            public override string ShortName
            {
                get
                {
                    return "Info";
                }
            }
    
            public override string LongName
            {
                get
                {
                    return "Info";
                }
            }
    
            public override string Description
            {
                get
                {
                    return "ONU/link information";
                }
            }
    
            public override LinkInformationBase GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
        
                if (parent != null && typeof(LinkDiscoveryMessage).IsAssignableFrom(parent.GetType()))
                {
                    return ((LinkDiscoveryMessage)parent).@Info;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            public override void SetValue(object parent, LinkInformationBase value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
        
                if (parent != null && typeof(LinkDiscoveryMessage).IsAssignableFrom(parent.GetType()))
                {
                    ((LinkDiscoveryMessage)parent).@Info = value;
                    return;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Null: the message is only a response.
        /// </summary>
        public override Type RequestType
        {
            get { return null; }
        }
        
        public override Type ResponseType
        {
            get { return typeof(LinkDiscoveryMessage); }
        }
        
        public override ushort MessageID
        {
            // Matches the 32793 that LinkDiscoveryMessage reports through IMessagePart.
            get { return 32793; }
        }
        
        public override string ShortName
        {
            get { return "LinkDiscovery"; }
        }
        
        public override string LongName
        {
            get { return "Link Discovery"; }
        }
        
        public override string Description
        {
            get { return "Sent by the OLT when a link is discovered"; }
        }

        public override ICategory Category
        {
            get { return Categories.OnuManagement; }
        }
        
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[0]; }
        }
            
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[0]; }
        }
        
        #region Field Enumerators

        /// <summary>
        /// Fields are listed in the order the message packs them: LinkMac first, then Info.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new LinkMacResponseFieldDescriptor(),
                new InfoResponseFieldDescriptor(),
            };
        }
        
        /// <summary>
        /// Identical to GetAllFields because both fields are response fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new LinkMacResponseFieldDescriptor(),
                new InfoResponseFieldDescriptor(),
            };
        }
        #endregion
    }
    
    /// <summary>
    /// Sent by the OLT when a link is discovered.
    /// </summary>
    public sealed class LinkDiscoveryMessage : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<LinkDiscoveryMessage>
    {
        /// <summary>
        /// The constructor makes both fields non-null and the setters refuse null, so the packing
        /// members never check them.
        /// </summary>
        private MacAddress linkMac;
        private LinkInformationBase info;

        public LinkDiscoveryMessage()
        {
            linkMac = new MacAddress();
            // Starts as a plain LinkInformationBase; Unpack later fills whichever object Info
            // holds at that time rather than creating a new one.
            info = new LinkInformationBase();
        }
        
        /// <summary>
        /// Link that the information is referring to.
        /// </summary>
        public MacAddress LinkMac
        {
            get
            {
                return linkMac;
            }
            
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                linkMac = value;
            }
        }
        
        /// <summary>
        /// ONU/link information.
        /// </summary>
        public LinkInformationBase Info
        {
            get
            {
                return info;
            }
            
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                info = value;
            }
        }

        public bool Equals(LinkDiscoveryMessage other)
        {
            if ((object)other == null)
            {
                return false;
            }
            
            // Both parts must match; && stops after LinkMac when the MACs differ, so Info.Equals
            // is not called in that case.
            return LinkMac.Equals(other.LinkMac) && Info.Equals(other.Info);
        }
        
        ushort IMessagePart.MessageID
        {
            get { return 32793; }
        }
        
        /// <summary>
        /// The order is part of the wire format: the MAC comes first, then Info, and Unpack must
        /// read them in the same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            LinkMac.Pack(writer);
            
            Info.Pack(writer);
            
        }
        
        public override void Unpack(BinaryReader reader)
        {
            // Each part fills its existing object in place, so Info is read with whatever Unpack
            // its current object has.
            LinkMac.Unpack(reader);
            
            Info.Unpack(reader);
        }
        
        public int GetByteLength()
        {
            int bytelength = 0;
            
            // A MAC address is six bytes, so this part is counted as a constant instead of asking
            // LinkMac; for example, an Info body of 10 bytes gives a total of 16.
            bytelength += 6;
            
            bytelength += Info.GetByteLength();

            return bytelength;
        }

        public LinkDiscoveryMessage Clone()
        {
            LinkDiscoveryMessage result = new LinkDiscoveryMessage();
            // Each part is cloned separately and assigned through the setters, which reject a null
            // clone.
            result.LinkMac = LinkMac.Clone();
            result.Info = Info.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
#endregion
