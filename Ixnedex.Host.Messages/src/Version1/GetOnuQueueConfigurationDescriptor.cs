/*
 * Describes the GetOnuQueueConfiguration message to the message framework: its request and
 * response classes, message ID 87, category, and the field descriptors that read and write each
 * message property. The converter properties let a Get request become a Set response and a Get
 * response become a Set request, both under message ID 88, through static adapters that call
 * ToSetResponse and ToSetRequest on the message objects. Each field descriptor wraps one property
 * of the request or response base type. Each count descriptor is read-only and is paired with its
 * list descriptor through GetListInfo. Every accessor builds fresh descriptor and converter
 * instances on each call rather than caching them.
 */
using System.Collections.Generic;
using OltCommunicationLib; using Ixnedex.Host.MessageFramework; using Ixnedex.Host.Messages.Version1.Structures; using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Message descriptor for GetOnuQueueConfiguration
    /// </summary>
    internal class GetOnuQueueConfigurationDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The ID 87 passed here matches the value both GetOnuQueueConfigurationRequest and
        /// GetOnuQueueConfigurationResponse return from IMessagePart.MessageID, so a change here
        /// must be made in those classes too.
        /// </summary>
        public GetOnuQueueConfigurationDescriptor() : 
            base(typeof(GetOnuQueueConfigurationRequest), 
                typeof(GetOnuQueueConfigurationResponse), 
                ((ushort)87), 
                "GetOnuQueueConfiguration", 
                "Get ONU Queue Configuration", 
                "Manages ONU queue configuration", 
                Categories.OnuManagement)
        { }

        /// <summary>
        /// Sequence of message converters used to build a request message (if any)
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Turns a Get request into a Set response tagged with message ID 88; ToSetResponse
                // copies only a clone of OnuMac, since the request carries no other data.
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOnuQueueConfigurationRequest, SetOnuQueueConfigurationResponse>(
                        "Set ONU Queue Configuration Response",
                        88, new MessagePartConverter<GetOnuQueueConfigurationRequest, SetOnuQueueConfigurationResponse>(ToSetResponse))
                };
            }
        }

        /// <summary>
        /// Sequence of message converters used to build a response message (if any)
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Turns a Get response into a Set request tagged with message ID 88; ToSetRequest
                // clones OnuMac and the UpLinks, DnPorts and FloodingQueueSizes lists, so editing
                // the new request does not touch the response it came from.
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOnuQueueConfigurationResponse, SetOnuQueueConfigurationRequest>(
                        "Set ONU Queue Configuration Request", 
                        88, new MessagePartConverter<GetOnuQueueConfigurationResponse, SetOnuQueueConfigurationRequest>(ToSetRequest))
                };
            }
        }
        /// <summary>
        /// Static adapter that fits the instance method to the MessagePartConverter delegate; a
        /// null source throws NullReferenceException when the method is called on it.
        /// </summary>
        private static SetOnuQueueConfigurationResponse ToSetResponse(GetOnuQueueConfigurationRequest source)
        {
            return source.ToSetResponse();
        }
        /// <summary>
        /// Same adapter pattern for the response direction.
        /// </summary>
        private static SetOnuQueueConfigurationRequest ToSetRequest(GetOnuQueueConfigurationResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Returns a sequence holding every field in the message
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Lists the ID field first, then each count descriptor just before the list it counts:
            // UpLinks, then DnPorts, then FloodingQueueSizes.
            return new IFieldDescriptor[]
            {
                new GetOnuQueueConfiguration_IDField_OnuMacFieldDescriptor(), 
                new GetOnuQueueConfiguration_Response_UpLinksCountFieldDescriptor(), 
                new GetOnuQueueConfiguration_Response_UpLinksFieldDescriptor(), 
                new GetOnuQueueConfiguration_Response_DnPortsCountFieldDescriptor(), 
                new GetOnuQueueConfiguration_Response_DnPortsFieldDescriptor(), 
                new GetOnuQueueConfiguration_Response_FloodingQueueSizesCountFieldDescriptor(), 
                new GetOnuQueueConfiguration_Response_FloodingQueueSizesFieldDescriptor(), 
            };
        }

        /// <summary>
        /// Returns a sequence holding only the ID fields in the message
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // OnuMac is the only ID field; SendResult in the request class compares it between the
            // request sent and the response received and throws IDFieldMismatchException when a
            // successful reply names a different ONU.
            return new IFieldDescriptor[]
            {
                new GetOnuQueueConfiguration_IDField_OnuMacFieldDescriptor(), 
            };
        }

        /// <summary>
        /// Returns a sequence holding only the fields in the request message (not including ID fields)
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request carries nothing beyond the ONU MAC, so this returns the same single
            // descriptor as GetIDFields.
            return new IFieldDescriptor[]
            {
                new GetOnuQueueConfiguration_IDField_OnuMacFieldDescriptor(), 
            };
        }

        /// <summary>
        /// Returns a sequence holding only the fields in the response message (not including ID fields)
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Returns the same seven descriptors in the same order as GetAllFields, because every
            // field of this message appears in the response.
            return new IFieldDescriptor[]
            {
                new GetOnuQueueConfiguration_IDField_OnuMacFieldDescriptor(), 
                new GetOnuQueueConfiguration_Response_UpLinksCountFieldDescriptor(), 
                new GetOnuQueueConfiguration_Response_UpLinksFieldDescriptor(), 
                new GetOnuQueueConfiguration_Response_DnPortsCountFieldDescriptor(), 
                new GetOnuQueueConfiguration_Response_DnPortsFieldDescriptor(), 
                new GetOnuQueueConfiguration_Response_FloodingQueueSizesCountFieldDescriptor(), 
                new GetOnuQueueConfiguration_Response_FloodingQueueSizesFieldDescriptor(), 
            };
        }
    }

    /// <summary>
    /// Field descriptor for OnuMac in GetOnuQueueConfiguration
    /// </summary>
    internal class GetOnuQueueConfiguration_IDField_OnuMacFieldDescriptor : FieldDescriptor<MacAddress, GetOnuQueueConfigurationRequestBase, GetOnuQueueConfigurationResponseBase>
    {
        /// <summary>
        /// Typed on both the request and response base classes, so one descriptor reads and writes
        /// OnuMac on either side of the exchange through the paired overloads below.
        /// </summary>
        public GetOnuQueueConfiguration_IDField_OnuMacFieldDescriptor() : 
            base("OnuMac", "ONU MAC", "ONU to configure") { }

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
    /// Field descriptor for UpLinksCount in GetOnuQueueConfiguration
    /// </summary>
    internal class GetOnuQueueConfiguration_Response_UpLinksCountFieldDescriptor : FieldDescriptor<byte, GetOnuQueueConfigurationResponseBase>
    {
        public GetOnuQueueConfiguration_Response_UpLinksCountFieldDescriptor() : 
            base("UpLinksCount", "Up Links Count", "Number of elements in Up Links") { }

		/// <summary>
		/// Returning false marks the count as read-only. There is no SetValue override, so the
		/// count is only read from the parent and is never written through this descriptor.
		/// </summary>
		public override bool CanSetValue
		{
			get
			{
				return false;
			}
		}

		public override byte GetValue(GetOnuQueueConfigurationResponseBase parent)
		{
			return parent.UpLinksCount;
		}
    }

    /// <summary>
    /// Field descriptor for UpLinks in GetOnuQueueConfiguration
    /// </summary>
    internal class GetOnuQueueConfiguration_Response_UpLinksFieldDescriptor : FieldDescriptor<BoundedList<OnuQueueConfigGroup>, GetOnuQueueConfigurationResponseBase>
    {
        public GetOnuQueueConfiguration_Response_UpLinksFieldDescriptor() : 
            base("UpLinks", "Up Links", "Upstream configuration -- logical links") { }

		public override IListFieldInfo GetListInfo()
		{
			// Pairs the UpLinks list with a new UpLinksCount descriptor, which supplies the
			// element count; the other arguments are passed through to ListFieldInfo unchanged.
			return new ListFieldInfo<OnuQueueConfigGroup>(null, 8, new GetOnuQueueConfiguration_Response_UpLinksCountFieldDescriptor(), null);
		}

		public override BoundedList<OnuQueueConfigGroup> GetValue(GetOnuQueueConfigurationResponseBase parent)
		{
			return parent.UpLinks;
		}

		/// <summary>
		/// Replaces the whole list reference on the parent rather than copying elements into the
		/// existing list.
		/// </summary>
		public override void SetValue(GetOnuQueueConfigurationResponseBase parent, BoundedList<OnuQueueConfigGroup> value)
		{
			parent.UpLinks = value;
		}
    }

    /// <summary>
    /// Field descriptor for DnPortsCount in GetOnuQueueConfiguration
    /// </summary>
    internal class GetOnuQueueConfiguration_Response_DnPortsCountFieldDescriptor : FieldDescriptor<byte, GetOnuQueueConfigurationResponseBase>
    {
        public GetOnuQueueConfiguration_Response_DnPortsCountFieldDescriptor() : 
            base("DnPortsCount", "Dn Ports Count", "Number of elements in Dn Ports") { }

		/// <summary>
		/// Read-only for the same reason as UpLinksCount: the value comes from the parent's
		/// DnPortsCount and cannot be set through this descriptor.
		/// </summary>
		public override bool CanSetValue
		{
			get
			{
				return false;
			}
		}

		public override byte GetValue(GetOnuQueueConfigurationResponseBase parent)
		{
			return parent.DnPortsCount;
		}
    }

    /// <summary>
    /// Field descriptor for DnPorts in GetOnuQueueConfiguration
    /// </summary>
    internal class GetOnuQueueConfiguration_Response_DnPortsFieldDescriptor : FieldDescriptor<BoundedList<OnuQueueConfigGroup>, GetOnuQueueConfigurationResponseBase>
    {
        public GetOnuQueueConfiguration_Response_DnPortsFieldDescriptor() : 
            base("DnPorts", "Dn Ports", "Downstream configuration -- user ports") { }

		public override IListFieldInfo GetListInfo()
		{
			// Pairs DnPorts with its own DnPortsCount descriptor; it has the same element type as
			// UpLinks but passes a different numeric argument to ListFieldInfo.
			return new ListFieldInfo<OnuQueueConfigGroup>(null, 4, new GetOnuQueueConfiguration_Response_DnPortsCountFieldDescriptor(), null);
		}

		public override BoundedList<OnuQueueConfigGroup> GetValue(GetOnuQueueConfigurationResponseBase parent)
		{
			return parent.DnPorts;
		}

		/// <summary>
		/// Swaps in the caller's list object, so later changes to that object show through the
		/// parent.
		/// </summary>
		public override void SetValue(GetOnuQueueConfigurationResponseBase parent, BoundedList<OnuQueueConfigGroup> value)
		{
			parent.DnPorts = value;
		}
    }

    /// <summary>
    /// Field descriptor for FloodingQueueSizesCount in GetOnuQueueConfiguration
    /// </summary>
    internal class GetOnuQueueConfiguration_Response_FloodingQueueSizesCountFieldDescriptor : FieldDescriptor<byte, GetOnuQueueConfigurationResponseBase>
    {
        public GetOnuQueueConfiguration_Response_FloodingQueueSizesCountFieldDescriptor() : 
            base("FloodingQueueSizesCount", "Flooding Queue Sizes Count", "Number of elements in Flooding Queue Sizes") { }

		/// <summary>
		/// Read-only like the other counts; it exposes FloodingQueueSizesCount for the
		/// FloodingQueueSizes list.
		/// </summary>
		public override bool CanSetValue
		{
			get
			{
				return false;
			}
		}

		public override byte GetValue(GetOnuQueueConfigurationResponseBase parent)
		{
			return parent.FloodingQueueSizesCount;
		}
    }

    /// <summary>
    /// Field descriptor for FloodingQueueSizes in GetOnuQueueConfiguration
    /// </summary>
    internal class GetOnuQueueConfiguration_Response_FloodingQueueSizesFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetOnuQueueConfigurationResponseBase>
    {
        public GetOnuQueueConfiguration_Response_FloodingQueueSizesFieldDescriptor() : 
            base("FloodingQueueSizes", "Flooding Queue Sizes", "Flooding queue sizes") { }

		public override IListFieldInfo GetListInfo()
		{
			// Unlike the two other lists, this one holds plain bytes, so ListFieldInfo is built
			// with byte as its element type and paired with the FloodingQueueSizesCount
			// descriptor.
			return new ListFieldInfo<byte>(null, 1, new GetOnuQueueConfiguration_Response_FloodingQueueSizesCountFieldDescriptor(), null);
		}

		public override BoundedList<byte> GetValue(GetOnuQueueConfigurationResponseBase parent)
		{
			return parent.FloodingQueueSizes;
		}

		/// <summary>
		/// Assigns the list reference directly, so the parent shares it with the caller rather than
		/// holding a copy.
		/// </summary>
		public override void SetValue(GetOnuQueueConfigurationResponseBase parent, BoundedList<byte> value)
		{
			parent.FloodingQueueSizes = value;
		}
    }
}
