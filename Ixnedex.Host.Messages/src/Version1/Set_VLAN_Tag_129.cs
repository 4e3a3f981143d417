/*
 * Describes message 43, Set VLAN Tag, in the Classification category, to the framework. Link is
 * the ID field on both request and response. ToAdd, the tag to add, is request-only. Both
 * converter lists are empty, so this message is not mapped to any other. Unlike the
 * port-capabilities descriptor, these field descriptors are typed on the concrete request and
 * response classes rather than on base classes.
 */
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Descriptor for Set VLAN Tag
    /// </summary>
    internal class SetVlanTagDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Initialize Descriptor for Set VLAN Tag
        /// </summary>
        public SetVlanTagDescriptor() : base(
            typeof(SetVlanTagRequest),
            typeof(SetVlanTagResponse),
            (ushort)43,
            "SetVlanTag",
            "Set VLAN Tag",
            "Add VLAN tag for link",
            Categories.Classification)
        { }
        
        /// <summary>
        /// Converters between messages
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
        {
            // Empty: no request converter is offered, though a new empty array is still returned
            // on each access.
            get
            {
                return new IMessageConverter[]
                    {
                    };
            }
        }

        /// <summary>
        /// Converters between messages
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
        {
            // Also empty, so no response converter exists either.
            get
            {
                return new IMessageConverter[]
                    {
                    };
            }
        }

        /// <summary>
        /// The ID field comes first and the request-only ToAdd second, in the same order as
        /// GetRequestFields.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{ new SetVlanTag_IDField_LinkFieldDescriptor(),new SetVlanTag_Request_ToAddFieldDescriptor() };
        }

        /// <summary>
        /// Link alone identifies the message, so it is the single ID field.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{ new SetVlanTag_IDField_LinkFieldDescriptor() };
        }    

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{ new SetVlanTag_IDField_LinkFieldDescriptor(),new SetVlanTag_Request_ToAddFieldDescriptor() };
        }

        /// <summary>
        /// The response exposes only Link; ToAdd is not echoed back.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{ new SetVlanTag_IDField_LinkFieldDescriptor() };
        }
    }

    /// <summary>
    /// Reads and writes Link on both the concrete request and the concrete response.
    /// </summary>
    internal class SetVlanTag_IDField_LinkFieldDescriptor : FieldDescriptor<LogLink, SetVlanTagRequest, SetVlanTagResponse>
    {
        public SetVlanTag_IDField_LinkFieldDescriptor() : base("Link", "Link", "Link to set VLAN tag for") { }
        public override LogLink GetValue(SetVlanTagRequest parent)
        {
            return parent.Link;
        }
        public override void SetValue(SetVlanTagRequest parent, LogLink value)
        {
            parent.Link = value;
        }
        public override LogLink GetValue(SetVlanTagResponse parent)
        {
            return parent.Link;
        }
        public override void SetValue(SetVlanTagResponse parent, LogLink value)
        {
            parent.Link = value;
        }
    }

    /// <summary>
    /// Request-only descriptor, because ToAdd has no response counterpart.
    /// </summary>
    internal class SetVlanTag_Request_ToAddFieldDescriptor : FieldDescriptor<OltVlanTagAndTrans, SetVlanTagRequest>
    {
        public SetVlanTag_Request_ToAddFieldDescriptor() : base("ToAdd", "To Add", "Tag to add") { }
        public override OltVlanTagAndTrans GetValue(SetVlanTagRequest parent)
        {
            return parent.ToAdd;
        }
        public override void SetValue(SetVlanTagRequest parent, OltVlanTagAndTrans value)
        {
            parent.ToAdd = value;
        }
    }
}
