/*
 * Describes message 0x008B, which reads the queue rates of one ONU, to the message framework: its
 * request and response types, names, category, acknowledgement option and field descriptors. The
 * field descriptors let generic code read and write message values through the properties of the
 * request and response base classes. The ONU MAC address is the ID field and is shared by both
 * sides, while the queue rate list and its count exist only in responses. The converters pair each
 * Get part with the opposite part of the Set message 0x008C by calling ToSetResponse or
 * ToSetRequest on the message object.
 */
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.Messages;
using Ixnedex.Host.MessageFramework;
using Utilities.EventLogging;
using Ixnedex.Host.Messages.Internal;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	#pragma warning disable 1587
	/// <summary>
	/// GetOnuQueueRateControl Descriptor Class
	/// 
	/// Controls the rates of each ONU's queues
	/// </summary>
	/// 
	#pragma warning restore 1587
	internal class GetOnuQueueRateControlDescriptor : MessageDescriptor
	{
        /// <summary>
        /// Create a new descriptor for this message and its part structures.
        /// </summary>
		public GetOnuQueueRateControlDescriptor () : 
			base(typeof(GetOnuQueueRateControlRequest), typeof(GetOnuQueueRateControlResponse), 0x008B, "GetOnuQueueRateControl", "Get ONU Queue Rate Control", "Manage ONU queue rates", Categories.Developer)
		{}
		
		#region Child Objects

        /// <summary>
        /// A Get request converts to a Set response; only the cloned Onu is carried over, because
        /// the request holds no queue rates.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<GetOnuQueueRateControlRequest, SetOnuQueueRateControlResponse>(
                        "Set ONU Queue Rate Control Response",
                        0x008C,
                        ToSetResponse)
                        };
            }
        }

        private static SetOnuQueueRateControlResponse ToSetResponse(GetOnuQueueRateControlRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// A Get response converts to a Set request that carries the cloned Onu and a cloned
        /// QueueRates list, so editing the Set request leaves the response's list unchanged.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<GetOnuQueueRateControlResponse, SetOnuQueueRateControlRequest>(
                        "Set ONU Queue Rate Control Request",
                        0x008C,
                        ToSetRequest)
                        };
            }
        }

        private static SetOnuQueueRateControlRequest ToSetRequest(GetOnuQueueRateControlResponse source)
        {
            return source.ToSetRequest();

        }

		
		/// <summary>
		/// A flag that indicates if the message supports acknowledgements or not.
		/// </summary>
		public override MessageOptions Options
		{
			// Acknowledgement is optional for this message rather than required or unsupported.
			get {return MessageOptions.AcknowledgeOptional;}
		}
		

		#endregion
		#region GetAllFields
        /// <summary>
        /// Get descriptors of all fields of all types.
        /// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			
		    // Ordered ID, count, list, matching the wire order of the response base's Pack: 6-byte
		    // MAC, one count byte, then the entries.
		    return new IFieldDescriptor[] {
		        new GetOnuQueueRateControl_IDField_OnuFieldDescriptor(),
		        new GetOnuQueueRateControl_Response_QueueRatesCountFieldDescriptor(),
		        new GetOnuQueueRateControl_Response_QueueRatesFieldDescriptor()
		    };
		}
		#endregion

        /// <summary>
        /// Get descriptors of ID fields only.
        /// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			
		    return new IFieldDescriptor[] {
		        new GetOnuQueueRateControl_IDField_OnuFieldDescriptor()
		    };
		}

        /// <summary>
        /// Get descriptors of request fields only.
        /// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			
		    // The request carries nothing beyond the ID, so its request fields equal GetIDFields.
		    return new IFieldDescriptor[] {
		        new GetOnuQueueRateControl_IDField_OnuFieldDescriptor()
		    };
		}

        /// <summary>
        /// Get descriptors of response fields only.
        /// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			
		    return new IFieldDescriptor[] {
		        new GetOnuQueueRateControl_IDField_OnuFieldDescriptor(),
		        new GetOnuQueueRateControl_Response_QueueRatesCountFieldDescriptor(),
		        new GetOnuQueueRateControl_Response_QueueRatesFieldDescriptor()
		    };
		}

	}

	/// <summary>
	/// Serves both the request and the response base, so one descriptor reads and writes Onu on
	/// either side.
	/// </summary>
	internal class GetOnuQueueRateControl_IDField_OnuFieldDescriptor : FieldDescriptor<MacAddress, GetOnuQueueRateControlRequestBase,GetOnuQueueRateControlResponseBase>
	{
		public GetOnuQueueRateControl_IDField_OnuFieldDescriptor()
			:base("Onu", "ONU", "Target ONU MAC address")
		{}
		
	    public override MacAddress GetValue(GetOnuQueueRateControlRequestBase parent)
		{
			return parent.Onu;
		}
		
	    public override void SetValue(GetOnuQueueRateControlRequestBase parent, MacAddress value)
		{
			// The Onu setter returns early on an equal value and throws ArgumentNullException on
			// null.
			parent.Onu = value;
		}
		
	    public override MacAddress GetValue(GetOnuQueueRateControlResponseBase parent)
		{
			return parent.Onu;
		}
		
	    public override void SetValue(GetOnuQueueRateControlResponseBase parent, MacAddress value)
		{
			parent.Onu = value;
		}
	}

	internal class GetOnuQueueRateControl_Response_QueueRatesCountFieldDescriptor : FieldDescriptor<byte, GetOnuQueueRateControlResponseBase>
	{
		public GetOnuQueueRateControl_Response_QueueRatesCountFieldDescriptor()
			:base("QueueRatesCount", "Queue Rates Count", "Number of elements in Queue Rates")
		{}
		
        /// <summary>
        /// The count is derived from QueueRates.Count and cast to byte, so it is read-only; for
        /// example, three entries give 3.
        /// </summary>
        public override bool CanSetValue { get { return false; } }
		
	    public override byte GetValue(GetOnuQueueRateControlResponseBase parent)
		{
			return  parent.QueueRatesCount;
		}
		
	}

	internal class GetOnuQueueRateControl_Response_QueueRatesFieldDescriptor : FieldDescriptor<BoundedList<OnuSingleQueueRate>, GetOnuQueueRateControlResponseBase>
	{
		public GetOnuQueueRateControl_Response_QueueRatesFieldDescriptor()
			:base("QueueRates", "Queue Rates", "Queue rates for this ONU")
		{}
		
		public override IListFieldInfo GetListInfo()
		{
			// Pairs the list with a new count descriptor; the other three arguments are passed as
			// null.
			return new ListFieldInfo<OnuSingleQueueRate>(null, null, new GetOnuQueueRateControl_Response_QueueRatesCountFieldDescriptor(), null);
		}
		
	    public override BoundedList<OnuSingleQueueRate> GetValue(GetOnuQueueRateControlResponseBase parent)
		{
			return parent.QueueRates;
		}
		
	    public override void SetValue(GetOnuQueueRateControlResponseBase parent, BoundedList<OnuSingleQueueRate> value)
		{
			// The property setter throws ArgumentException unless the new list's MinimumEntries
			// and MaximumEntries match the current list, and it throws ArgumentNullException on
			// null.
			parent.QueueRates = value;
		}
		
	}

}
