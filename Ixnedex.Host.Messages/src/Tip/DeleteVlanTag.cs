/*
 * Describes the VLAN tag delete message to the framework: request and response types, message ID
 * 44, names and category. It provides no converters. It lists two field descriptors that read and
 * write message properties by type: Link, the ID field present in both request and response, and
 * NetworkVlan, present only in the request.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class DeleteVlanTagDescriptor : MessageDescriptor
    {
        /// <summary>
        /// 44 is the message ID under which the framework pairs DeleteVlanTagRequest with
        /// DeleteVlanTagResponse.
        /// </summary>
        public DeleteVlanTagDescriptor() : base(typeof(DeleteVlanTagRequest), typeof(DeleteVlanTagResponse), 44, "DeleteVlanTag", "Delete VLAN Tag", "Delete VLAN tag for link", Categories.Classification)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Empty arrays mean this message offers no conversion to any other message type.
                return new IMessageConverter[0];
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new DeleteVlanTag_IDField_LinkFieldDescriptor(),
                new DeleteVlanTag_Request_NetworkVlanFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Link is the only ID field, the one expected to match between request and reply.
            return new IFieldDescriptor[]
            {
                new DeleteVlanTag_IDField_LinkFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new DeleteVlanTag_IDField_LinkFieldDescriptor(),
                new DeleteVlanTag_Request_NetworkVlanFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new DeleteVlanTag_IDField_LinkFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// A single descriptor serves both message types through overloads, so Link is read and written
    /// the same way on request and response.
    /// </summary>
    internal class DeleteVlanTag_IDField_LinkFieldDescriptor : FieldDescriptor<Utilities.MacAddress, DeleteVlanTagRequest, DeleteVlanTagResponse>
    {
        public DeleteVlanTag_IDField_LinkFieldDescriptor()
            : base("Link", "Link", "Link to set VLAN tag for")
        {
        }

        public override Utilities.MacAddress GetValue(DeleteVlanTagRequest parent)
        {
            return parent.Link;
        }
        public override void SetValue(DeleteVlanTagRequest parent, Utilities.MacAddress value)
        {
            parent.Link = value;
        }
        public override Utilities.MacAddress GetValue(DeleteVlanTagResponse parent)
        {
            return parent.Link;
        }
        public override void SetValue(DeleteVlanTagResponse parent, Utilities.MacAddress value)
        {
            parent.Link = value;
        }
    }

    /// <summary>
    /// Declared for the request type only, matching GetRequestFields listing NetworkVlan while
    /// GetResponseFields omits it.
    /// </summary>
    internal class DeleteVlanTag_Request_NetworkVlanFieldDescriptor : FieldDescriptor<Utilities.VlanTag, DeleteVlanTagRequest>
    {
        public DeleteVlanTag_Request_NetworkVlanFieldDescriptor()
            : base("NetworkVlan", "Network Vlan", "Tag to delete")
        {
        }

        public override Utilities.VlanTag GetValue(DeleteVlanTagRequest parent)
        {
            return parent.NetworkVlan;
        }
        public override void SetValue(DeleteVlanTagRequest parent, Utilities.VlanTag value)
        {
            parent.NetworkVlan = value;
        }
    }
}
