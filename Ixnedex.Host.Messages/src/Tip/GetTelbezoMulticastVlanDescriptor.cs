/*
 * Describes the Telbezo Get Multicast VLAN exchange, message ID 276, to the message framework. It
 * pairs the request and response types, lists the fields each one carries, and registers
 * converters that turn this message into the Add (277) and Delete (278) multicast VLAN messages.
 * The converter properties hand the framework delegates that forward to conversion methods on the
 * message classes. TargetPort is the one ID field and appears on both sides, while VlanTags
 * appears only in the response.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetTelbezoMulticastVlanDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The 276 here is the same value the request and response classes return from
        /// IMessagePart.MessageID, so the descriptor and the message objects name the same message.
        /// </summary>
        public GetTelbezoMulticastVlanDescriptor()
            : base(typeof(GetTelbezoMulticastVlanRequest), 
                typeof(GetTelbezoMulticastVlanResponse),
                276,
                "GetTelbezoMulticastVlan",
                "TELBEZO Get Multicast VLAN",
                "Manage multicast VLANs on an ONU port",
                Categories.Telbezo)
        {
        }



        /// <summary>
        /// These converters start from a request: a Get request becomes an Add or Delete response
        /// that carries only a cloned TargetPort, because the request holds no VLAN tags.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] 
                { 
                    new MessageConverter<GetTelbezoMulticastVlanRequest, AddTelbezoMulticastVlanResponse>(
                        "TELBEZO Add Multicast VLAN Response",
                        277,
                        ToAddResponse),
                    new MessageConverter<GetTelbezoMulticastVlanRequest, DeleteTelbezoMulticastVlanResponse>(
                        "TELBEZO Delete Multicast VLAN Response",
                        278,
                        ToDeleteResponse)
                };
            }
        }

        /// <summary>
        /// These converters start from a response: the port and the tag list a Get returned become
        /// an Add or Delete request for that same port and those same tags.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] 
                { 
                    new MessageConverter<GetTelbezoMulticastVlanResponse, AddTelbezoMulticastVlanRequest>(
                        "TELBEZO Add Multicast VLAN Request",
                        277,
                        ToAddRequest),
                    new MessageConverter<GetTelbezoMulticastVlanResponse, DeleteTelbezoMulticastVlanRequest>(
                        "TELBEZO Delete Multicast VLAN Request",
                        278,
                        ToDeleteRequest)
                };
            }
        }

        #region Converter Methods
        /// <summary>
        /// The four static methods only adapt the instance conversion methods to the delegate that
        /// MessageConverter takes; all the copying is done in the message classes.
        /// </summary>
        private static AddTelbezoMulticastVlanResponse ToAddResponse(GetTelbezoMulticastVlanRequest source)
        {
            return source.ToAddResponse();
        }

        private static DeleteTelbezoMulticastVlanResponse ToDeleteResponse(GetTelbezoMulticastVlanRequest source)
        {
            return source.ToDeleteResponse();
        }

        private static AddTelbezoMulticastVlanRequest ToAddRequest(GetTelbezoMulticastVlanResponse source)
        {
            return source.ToAddRequest();
        }

        private static DeleteTelbezoMulticastVlanRequest ToDeleteRequest(GetTelbezoMulticastVlanResponse source)
        {
            return source.ToDeleteRequest();
        }
        #endregion



        /// <summary>
        /// Each call builds new descriptor instances. TargetPort is listed before VlanTags, which
        /// is the order the response packs them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] 
            {
                new GetTelbezoMulticastVlan_IDField_TargetPortFieldDescriptor(),
                new GetTelbezoMulticastVlan_Response_VlanTagsFieldDescriptor(),
            };
        }

        /// <summary>
        /// TargetPort is the sole ID field, and SendResult checks that a successful reply echoes
        /// it.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new GetTelbezoMulticastVlan_IDField_TargetPortFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] 
            {
                new GetTelbezoMulticastVlan_IDField_TargetPortFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] 
            {
                new GetTelbezoMulticastVlan_IDField_TargetPortFieldDescriptor(),
                new GetTelbezoMulticastVlan_Response_VlanTagsFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// Being generic over both base classes lets one descriptor read and write TargetPort on
    /// requests and responses alike. Its setters go through the TargetPort property, so a null
    /// value throws ArgumentNullException and an unchanged value raises no change event.
    /// </summary>
    internal class GetTelbezoMulticastVlan_IDField_TargetPortFieldDescriptor : FieldDescriptor<Structures.TelbezoOnuPortLabelBase, GetTelbezoMulticastVlanRequestBase, GetTelbezoMulticastVlanResponseBase>
    {
        public GetTelbezoMulticastVlan_IDField_TargetPortFieldDescriptor()
            :base("TargetPort",
                "Target Port",
                "Target ONU port")
        {
        }

        #region IFieldDescriptor<Structures.TelbezoOnuPortLabelBase,GetTelbezoMulticastVlanRequestBase> Members
        public override Structures.TelbezoOnuPortLabelBase GetValue(GetTelbezoMulticastVlanRequestBase parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(GetTelbezoMulticastVlanRequestBase parent, Structures.TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }
        #endregion

        #region IFieldDescriptor<Structures.TelbezoOnuPortLabelBase,GetTelbezoMulticastVlanResponseBase> Members
        public override Structures.TelbezoOnuPortLabelBase GetValue(GetTelbezoMulticastVlanResponseBase parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(GetTelbezoMulticastVlanResponseBase parent, Structures.TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }
        #endregion
    }

    /// <summary>
    /// This is a response-only field. Setting it through this descriptor goes through the VlanTags
    /// property, which rejects a list whose MinimumEntries or MaximumEntries differ from those of
    /// the current list.
    /// </summary>
    internal class GetTelbezoMulticastVlan_Response_VlanTagsFieldDescriptor : FieldDescriptor<BoundedList<VlanTag>, GetTelbezoMulticastVlanResponseBase>
    {
        public GetTelbezoMulticastVlan_Response_VlanTagsFieldDescriptor()
            : base("VlanTags",
                "Vlan Tags",
                "Multicast VLAN tags")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<VlanTag>(null, null, null, null);
        }

        public override BoundedList<VlanTag> GetValue(GetTelbezoMulticastVlanResponseBase parent)
        {
            return parent.VlanTags;
        }

        public override void SetValue(GetTelbezoMulticastVlanResponseBase parent, BoundedList<VlanTag> value)
        {
            parent.VlanTags = value;
        }
    }
}
