using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Describes a GetOnuQueueConfiguration message and allows instantiation of the objects without code.
    /// GetOnuQueueConfiguration Fields:
    /// OnuMac
    /// Response.UpLinksCount
    /// Response.UpLinks
    /// Response.DnPortsCount
    /// Response.DnPorts
    /// Response.FloodingQueueSizesCount
    /// Response.FloodingQueueSizes
    /// </summary>
    internal class GetOnuQueueConfigurationDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The ID given here must match the MessageID returned by both the request and response
        /// classes.
        /// </summary>
        public GetOnuQueueConfigurationDescriptor() : base(
            typeof(GetOnuQueueConfigurationRequest), 
            typeof(GetOnuQueueConfigurationResponse), 
            0x0057, 
            "GetOnuQueueConfiguration", 
            "Get ONU Queue Configuration", 
            "Manages ONU queue configuration", 
            Categories.OnuManagement)
        {
        }




        /// <summary>
        /// Gets a collection of Converter objects that may be used to convert a message
        /// of the type this descriptor corresponds to into another type of message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get 
            {
                // This turns a Get request into the Set response carrying the same ONU MAC. 0x0058
                // is the ID of the Set message.
                return new IMessageConverter[] 
                { 
                    new MessageConverter<GetOnuQueueConfigurationRequest, SetOnuQueueConfigurationResponse>("Set ONU Queue Configuration Response", 0x0058, new MessagePartConverter<GetOnuQueueConfigurationRequest, SetOnuQueueConfigurationResponse>(ToSetResponse))
                };
            }
        }


        /// <summary>
        /// Gets a collection of Converter objects that may be used to convert a message
        /// of the type this descriptor corresponds to into another type of message.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get 
            {
                // This turns a Get response into a Set request with the same ID and data, so the
                // configuration read back can be written again.
                return new IMessageConverter[] 
                { 
                    new MessageConverter<GetOnuQueueConfigurationResponse, SetOnuQueueConfigurationRequest>("Set ONU Queue Configuration Request", 0x0058, new MessagePartConverter<GetOnuQueueConfigurationResponse, SetOnuQueueConfigurationRequest>(ToSetRequest))
                };
            }
        }



        private static SetOnuQueueConfigurationResponse ToSetResponse(GetOnuQueueConfigurationRequest source)
        {
            return source.ToSetResponse();
        }
        private static SetOnuQueueConfigurationRequest ToSetRequest(GetOnuQueueConfigurationResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Gets an enumeration of FieldDescriptors that describe each of the fields of the message represented by this descriptor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Fields are listed in wire order, with each count placed just before its list.
            return new IFieldDescriptor[]
            {
                new GetOnuQueueConfiguration_IDField_OnuMacFieldDescriptor(),
                new GetOnuQueueConfiguration_Response_UpLinksCountFieldDescriptor(),
                new GetOnuQueueConfiguration_Response_UpLinksFieldDescriptor(),
                new GetOnuQueueConfiguration_Response_DnPortsCountFieldDescriptor(),
                new GetOnuQueueConfiguration_Response_DnPortsFieldDescriptor(),
                new GetOnuQueueConfiguration_Response_FloodingQueueSizesCountFieldDescriptor(),
                new GetOnuQueueConfiguration_Response_FloodingQueueSizesFieldDescriptor()
            };
        }


        /// <summary>
        /// Gets an enumeration of the field descriptors that describe the ID fields of the message this descriptor represents.
        /// These fields must have the same values for the request and response to match.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // OnuMac is the only field that must agree between request and response. SendResult
            // enforces the same rule.
            return new IFieldDescriptor[]
            {
                new GetOnuQueueConfiguration_IDField_OnuMacFieldDescriptor()
            };
        }



        /// <summary>
        /// Gets an enumeration of FieldDescriptor objects describing all of the fields of the request portion of the message this descriptor corresponds to.
        /// This includes the ID fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request carries only the ID field. Everything else exists only in the response.
            return new IFieldDescriptor[]
            {
                new GetOnuQueueConfiguration_IDField_OnuMacFieldDescriptor()
            };
        }

        /// <summary>
        /// Gets an enumeration of FieldDescriptor objects describing all of the fields of the response portion of the message this descriptor corresponds to.
        /// This includes the ID fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuQueueConfiguration_IDField_OnuMacFieldDescriptor(),
                new GetOnuQueueConfiguration_Response_UpLinksCountFieldDescriptor(),
                new GetOnuQueueConfiguration_Response_UpLinksFieldDescriptor(),
                new GetOnuQueueConfiguration_Response_DnPortsCountFieldDescriptor(),
                new GetOnuQueueConfiguration_Response_DnPortsFieldDescriptor(),
                new GetOnuQueueConfiguration_Response_FloodingQueueSizesCountFieldDescriptor(),
                new GetOnuQueueConfiguration_Response_FloodingQueueSizesFieldDescriptor()
            };
        }
    }


    /// <summary>
    /// IDField field descriptor for OnuMac
    /// </summary>
    internal class GetOnuQueueConfiguration_IDField_OnuMacFieldDescriptor : FieldDescriptor<MacAddress, GetOnuQueueConfigurationRequestBase, GetOnuQueueConfigurationResponseBase>
    {
        /// <summary>
        /// One descriptor serves both the request and the response base, because the ID field
        /// appears in both.
        /// </summary>
        public GetOnuQueueConfiguration_IDField_OnuMacFieldDescriptor() : base("OnuMac", "ONU MAC", "ONU to configure")
        {
        }

        public override MacAddress GetValue(GetOnuQueueConfigurationRequestBase parent)
        {
            return parent.OnuMac;
        }

        public override void SetValue(GetOnuQueueConfigurationRequestBase parent, MacAddress value)
        {
            parent.OnuMac = value;
        }

        public override MacAddress GetValue(GetOnuQueueConfigurationResponseBase parent)
        {
            return parent.OnuMac;
        }

        public override void SetValue(GetOnuQueueConfigurationResponseBase parent, MacAddress value)
        {
            parent.OnuMac = value;
        }
    }

    /// <summary>
    /// Response_UpLinksCount field descriptor for UpLinksCount
    /// </summary>
    internal class GetOnuQueueConfiguration_Response_UpLinksCountFieldDescriptor : FieldDescriptor<byte, GetOnuQueueConfigurationResponseBase>
    {
        public GetOnuQueueConfiguration_Response_UpLinksCountFieldDescriptor() : base("UpLinksCount", "Up Links Count", "Number of elements in Up Links")
        {
        }





        /// <summary>
        /// The count comes from the length of its list, so generic tools may read it but not set
        /// it. The same holds for the other count descriptors.
        /// </summary>
        public override bool CanSetValue
		{
			get { return false; }
		}




        public override byte GetValue(GetOnuQueueConfigurationResponseBase parent)
        {
            return parent.UpLinksCount;
        }
    }

    /// <summary>
    /// Response_UpLinks field descriptor for UpLinks
    /// </summary>
    internal class GetOnuQueueConfiguration_Response_UpLinksFieldDescriptor : FieldDescriptor<BoundedList<OnuQueueConfigGroup>, GetOnuQueueConfigurationResponseBase>
    {
        public GetOnuQueueConfiguration_Response_UpLinksFieldDescriptor() : base("UpLinks", "Up Links", "Upstream configuration -- logical links")
        {
        }




        public override IListFieldInfo GetListInfo()
        {
            // The count descriptor is passed along so that tools can tie this list to the byte
            // that gives its length on the wire.
            return new ListFieldInfo<OnuQueueConfigGroup>( 
                null, 
                8, 
                new GetOnuQueueConfiguration_Response_UpLinksCountFieldDescriptor());
        }



        public override BoundedList<OnuQueueConfigGroup> GetValue(GetOnuQueueConfigurationResponseBase parent)
        {
            return parent.UpLinks;
        }


        public override void SetValue(GetOnuQueueConfigurationResponseBase parent, BoundedList<OnuQueueConfigGroup> value)
        {
            parent.UpLinks = value;
        }
    }

    /// <summary>
    /// Response_DnPortsCount field descriptor for DnPortsCount
    /// </summary>
    internal class GetOnuQueueConfiguration_Response_DnPortsCountFieldDescriptor : FieldDescriptor<byte, GetOnuQueueConfigurationResponseBase>
    {
        public GetOnuQueueConfiguration_Response_DnPortsCountFieldDescriptor() : base("DnPortsCount", "Dn Ports Count", "Number of elements in Dn Ports")
        {
        }





        public override bool CanSetValue
		{
			get { return false; }
		}




        public override byte GetValue(GetOnuQueueConfigurationResponseBase parent)
        {
            return parent.DnPortsCount;
        }
    }

    /// <summary>
    /// Response_DnPorts field descriptor for DnPorts
    /// </summary>
    internal class GetOnuQueueConfiguration_Response_DnPortsFieldDescriptor : FieldDescriptor<BoundedList<OnuQueueConfigGroup>, GetOnuQueueConfigurationResponseBase>
    {
        public GetOnuQueueConfiguration_Response_DnPortsFieldDescriptor() : base("DnPorts", "Dn Ports", "Downstream configuration -- user ports")
        {
        }




        public override IListFieldInfo GetListInfo()
        {
            // This is linked to DnPortsCount in the same way that UpLinks is linked to its own
            // count.
            return new ListFieldInfo<OnuQueueConfigGroup>( 
                null, 
                4, 
                new GetOnuQueueConfiguration_Response_DnPortsCountFieldDescriptor());
        }



        public override BoundedList<OnuQueueConfigGroup> GetValue(GetOnuQueueConfigurationResponseBase parent)
        {
            return parent.DnPorts;
        }


        public override void SetValue(GetOnuQueueConfigurationResponseBase parent, BoundedList<OnuQueueConfigGroup> value)
        {
            parent.DnPorts = value;
        }
    }

    /// <summary>
    /// Response_FloodingQueueSizesCount field descriptor for FloodingQueueSizesCount
    /// </summary>
    internal class GetOnuQueueConfiguration_Response_FloodingQueueSizesCountFieldDescriptor : FieldDescriptor<byte, GetOnuQueueConfigurationResponseBase>
    {
        public GetOnuQueueConfiguration_Response_FloodingQueueSizesCountFieldDescriptor() : base("FloodingQueueSizesCount", "Flooding Queue Sizes Count", "Number of elements in Flooding Queue Sizes")
        {
        }





        public override bool CanSetValue
		{
			get { return false; }
		}




        public override byte GetValue(GetOnuQueueConfigurationResponseBase parent)
        {
            return parent.FloodingQueueSizesCount;
        }
    }

    /// <summary>
    /// Response_FloodingQueueSizes field descriptor for FloodingQueueSizes
    /// </summary>
    internal class GetOnuQueueConfiguration_Response_FloodingQueueSizesFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetOnuQueueConfigurationResponseBase>
    {
        public GetOnuQueueConfiguration_Response_FloodingQueueSizesFieldDescriptor() : base("FloodingQueueSizes", "Flooding Queue Sizes", "Flooding queue sizes")
        {
        }




        public override IListFieldInfo GetListInfo()
        {
            // Entries here are plain bytes, not structures, paired with the
            // FloodingQueueSizesCount descriptor.
            return new ListFieldInfo<byte>( 
                null, 
                1, 
                new GetOnuQueueConfiguration_Response_FloodingQueueSizesCountFieldDescriptor());
        }



        public override BoundedList<byte> GetValue(GetOnuQueueConfigurationResponseBase parent)
        {
            return parent.FloodingQueueSizes;
        }


        public override void SetValue(GetOnuQueueConfigurationResponseBase parent, BoundedList<byte> value)
        {
            parent.FloodingQueueSizes = value;
        }
    }

}
