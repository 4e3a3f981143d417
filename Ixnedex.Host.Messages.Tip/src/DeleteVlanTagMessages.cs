/*
 * Defines the response half of the delete-VLAN-tag exchange and the descriptor that registers it
 * under message ID 44. The response carries a single MacAddress link, which is its whole packed
 * body. It reports the descriptor's constant as its message ID, so the number is defined in one
 * place. The descriptor names the request and response types and offers no converters. Its field
 * descriptors treat the link as the ID field, present on both request and response, while the VLAN
 * tag is read and written only on the request.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Utilities;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class DeleteVlanTagResponse : PackableBase, IMessageResponse, IEquatable<DeleteVlanTagResponse>
    {
        /// <summary>
        /// Never null: the constructor fills it and the Link setter rejects null, so Pack, Unpack,
        /// Equals and Clone dereference it without checks.
        /// </summary>
        MacAddress link;
        public DeleteVlanTagResponse()
        {
            // Starts with a default MacAddress because Unpack reads into the existing object
            // rather than creating one.
            this.link = new MacAddress();
        }
        public MacAddress Link
        {
            get
            {
                return link;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                link = value;
            }
        }
        /// <summary>
        /// Explicit implementation returns the descriptor's constant, so the ID is fixed by the
        /// type and matches the descriptor's MessageID.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get
            {
                return DeleteVlanTagDescriptor.MessageIDValue;
            }
        }
        /// <summary>
        /// Two responses are equal when their links are equal; a null argument gives false rather
        /// than throwing.
        /// </summary>
        public Boolean Equals(DeleteVlanTagResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return (Link.Equals(other.Link));
        }
        /// <summary>
        /// The body is exactly the link, in the same order Unpack reads it; a new field has to be
        /// added to Pack, Unpack, GetByteLength, Equals and Clone together.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            Link.Unpack(reader);
        }
        #region IByteSized Members
        public Int32 GetByteLength()
        {
            Int32 accum = 0;
            // Counts a fixed 6 for the link instead of asking Link.GetByteLength(); this total
            // must match what Link.Pack writes, or the reported length disagrees with the bytes
            // Pack emits.
            accum += 6;
            return accum;
        }
        #endregion
        #region ICloneable<DeleteVlanTagResponse> Members
        public DeleteVlanTagResponse Clone()
        {
            // Builds a fresh response and assigns it Link.Clone() instead of the same MacAddress
            // reference this instance holds.
            DeleteVlanTagResponse result = new DeleteVlanTagResponse();
            result.Link = Link.Clone();
            return result;
        }
        #endregion
        #region ICloneable Members
        Object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }
    /// <summary>
    /// Metadata for message 44, tying together the two message types, their display names, the
    /// category and the field descriptors that read and write message properties.
    /// </summary>
    internal sealed class DeleteVlanTagDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get
            {
                return typeof(DeleteVlanTagRequest);
            }
        }
        public override Type ResponseType
        {
            get
            {
                return typeof(DeleteVlanTagResponse);
            }
        }
        /// <summary>
        /// Shared by the descriptor and by DeleteVlanTagResponse's explicit MessageID; being const,
        /// the value is compiled into every place that reads it.
        /// </summary>
        public const UInt16 MessageIDValue = 44;
        public override UInt16 MessageID
        {
            get
            {
                return MessageIDValue;
            }
        }
        public override string ShortName
        {
            get
            {
                return "DeleteVlanTag";
            }
        }
        public override string LongName
        {
            get
            {
                return "Delete VLAN Tag";
            }
        }
        public override string Description
        {
            get
            {
                return @"Delete VLAN tag for link";
            }
        }
        public override ICategory Category
        {
            get
            {
                return Categories.Classification;
            }
        }
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // An empty array means this message offers no conversion into any other message
                // type.
                IMessageConverter[] result = { };
                return result;
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                IMessageConverter[] result = { };
                return result;
            }
        }
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Link first, then the VLAN tag; GetRequestFields lists the same pair in the same
            // order.
            IFieldDescriptor[] result = {  new LinkIDFieldDescriptor(),  new NetworkVlanRequestFieldDescriptor()  };
            return result;
        }
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Only the link identifies a message; the tag is a parameter of the request.
            IFieldDescriptor[] result = {  new LinkIDFieldDescriptor()  };
            return result;
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] result = {  new LinkIDFieldDescriptor() ,  new NetworkVlanRequestFieldDescriptor()  };
            return result;
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response carries only the link, so the tag descriptor is left out here.
            IFieldDescriptor[] result = {  new LinkIDFieldDescriptor()  };
            return result;
        }
        /// <summary>
        /// Reads and writes the Link property on either message type of this exchange.
        /// </summary>
        private class LinkIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName
            {
                get
                {
                    return "Link";
                }
            }
            public override string LongName
            {
                get
                {
                    return "Link";
                }
            }
            public override string Description
            {
                get
                {
                    return "Link to set VLAN tag for";
                }
            }
            public override MacAddress GetValue(Object parent)
            {
                // Null is rejected first, then the parent is matched against the request type
                // before the response type; any other object type gets ArgumentException.
                if(parent==null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if((parent!=null) && typeof(DeleteVlanTagRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteVlanTagRequest)parent).Link;
                }
                else if((parent!=null) && typeof(DeleteVlanTagResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteVlanTagResponse)parent).Link;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            /// <summary>
            /// Same dispatch as GetValue; on a response, a null value is refused by the Link setter
            /// with ArgumentNullException.
            /// </summary>
            public override void SetValue(Object parent, MacAddress value)
            {
                if(parent==null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if((parent!=null) && typeof(DeleteVlanTagRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteVlanTagRequest)parent).Link = value;
                }
                else if((parent!=null) && typeof(DeleteVlanTagResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteVlanTagResponse)parent).Link = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        /// <summary>
        /// Works only on DeleteVlanTagRequest; passing a response, which has no tag property,
        /// throws ArgumentException.
        /// </summary>
        private class NetworkVlanRequestFieldDescriptor : FieldDescriptor<VlanTag>
        {
            public override string ShortName
            {
                get
                {
                    return "NetworkVlan";
                }
            }
            public override string LongName
            {
                get
                {
                    return "Network Vlan";
                }
            }
            public override string Description
            {
                get
                {
                    return "Tag to delete";
                }
            }
            public override VlanTag GetValue(Object parent)
            {
                if(parent==null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if((parent!=null) && typeof(DeleteVlanTagRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteVlanTagRequest)parent).NetworkVlan;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            public override void SetValue(Object parent, VlanTag value)
            {
                if(parent==null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if((parent!=null) && typeof(DeleteVlanTagRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteVlanTagRequest)parent).NetworkVlan = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
