/*
 * Describes the IGMP CAC status exchange to the message framework. The constructor registers the
 * request and response types with their id and display texts under the IGMP category. The field
 * descriptors expose the response's two members. The request carries no data, so only response
 * fields are reported, and neither direction offers converters. The count descriptor is read-only
 * and is also handed to the list descriptor, which ties the list's length to the count field.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;




namespace Ixnedex.Host.Messages.Version1
{
    partial class GetIgmpCacStatusDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The id passed here matches the MessageID that both the request and response classes
        /// return, so the descriptor and the messages agree on the id.
        /// </summary>
        public GetIgmpCacStatusDescriptor() : base(
            typeof(GetIgmpCacStatusRequest), 
            typeof(GetIgmpCacStatusResponse), 
            0x00be, 
            "GetIgmpCacStatus", 
            "Get IGMP CAC Status", 
            "IGMP CAC status", 
            Categories.Igmp)
        {
        }


        /// <summary>
        /// Returns an empty array, so no conversion to another message is offered for this request;
        /// ResponseConverters does the same for the response.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        
        
        /// <summary>
        /// Each call builds fresh descriptor instances, with the count before the list, the same
        /// order in which the response packs them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetIgmpCacStatus_Response_BwForVlanCountFieldDescriptor(), 
                new GetIgmpCacStatus_Response_BwForVlanFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetIgmpCacStatus_Response_BwForVlanCountFieldDescriptor(), 
                new GetIgmpCacStatus_Response_BwForVlanFieldDescriptor()
            };
        }
        
        
    }

    
    class GetIgmpCacStatus_Response_BwForVlanCountFieldDescriptor : FieldDescriptor<ushort, GetIgmpCacStatusResponse>
    {
        public GetIgmpCacStatus_Response_BwForVlanCountFieldDescriptor() : base(
            "BwForVlanCount", 
            "Bw For Vlan Count", 
            "Number of elements in Bw For Vlan")
        {
        }

        /// <summary>
        /// Read-only because the count is derived from the list's length; it changes only when
        /// BwForVlan is edited.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override ushort GetValue(GetIgmpCacStatusResponse parent)
        {
            return parent.BwForVlanCount;
        }
    }

    class GetIgmpCacStatus_Response_BwForVlanFieldDescriptor : FieldDescriptor<BoundedList<uint>, GetIgmpCacStatusResponse>
    {
        public GetIgmpCacStatus_Response_BwForVlanFieldDescriptor() : base(
            "BwForVlan", 
            "Bw For Vlan", 
            "CAC allocated bandwidth for each FIFO")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<uint>(
                null, 
                null, 
                new GetIgmpCacStatus_Response_BwForVlanCountFieldDescriptor(), 
                null);
        }

        public override BoundedList<uint> GetValue(GetIgmpCacStatusResponse parent)
        {
            return parent.BwForVlan;
        }

        public override void SetValue(GetIgmpCacStatusResponse parent, BoundedList<uint> value)
        {
            parent.BwForVlan = value;
        }
    }
}
