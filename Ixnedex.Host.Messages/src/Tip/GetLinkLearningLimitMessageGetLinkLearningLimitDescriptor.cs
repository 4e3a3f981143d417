/*
 * Describes message 0x021C, Get Link Learning Limit, to the framework. The request is identified
 * by one ID field, Link, and the response adds LearningEntryLimit. Converters let a Get request
 * become a Set Link Learning Limit response, and a Get response become a Set Link Learning Limit
 * request (message 0x021D); the copying is done by ToSetResponse and ToSetRequest on the message
 * parts. Every field-list call builds fresh descriptor instances.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip
{
	class GetLinkLearningLimitDescriptor : MessageDescriptor
	{
		public GetLinkLearningLimitDescriptor()
			: base(typeof(GetLinkLearningLimitRequest), typeof(GetLinkLearningLimitResponse), 0x021C, 
			"GetLinkLearningLimit", "Get Link Learning Limit", "This function is designed for 1 link : N Destinations or 1 link : 1 Destination configurations. It is not for N links : 1 Destination configurations.\r\n" +
			"The sum of the Destination learning limits must be greater than or equal to the link learning limit. \r\n" +
			"If the Destination learning limit minimum is non-zero, the minimum may not be guaranteed.\r\n", Categories.LinkState)
		{
		}
		
		/// <summary>
		/// Turns a Get request into a Set response. Only Link is carried over, because the request
		/// holds nothing else.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<GetLinkLearningLimitRequest, SetLinkLearningLimitResponse>("Set Link Learning Limit Response", 0x021D, new MessagePartConverter<GetLinkLearningLimitRequest, SetLinkLearningLimitResponse>(ToSetResponse))};
			}
		}
		
		/// <summary>
		/// Turns a Get response into a Set request that carries both Link and LearningEntryLimit,
		/// so a value that was read can be sent back as a write.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<GetLinkLearningLimitResponse, SetLinkLearningLimitRequest>("Set Link Learning Limit Request", 0x021D, new MessagePartConverter<GetLinkLearningLimitResponse, SetLinkLearningLimitRequest>(ToSetRequest))};
			}
		}
		
		/// <summary>
		/// These static wrappers give the MessagePartConverter delegates a method to bind to; the
		/// copying itself lives in the message classes.
		/// </summary>
		static SetLinkLearningLimitResponse ToSetResponse(GetLinkLearningLimitRequest source)
		{
			return source.ToSetResponse();
		}
		
		static SetLinkLearningLimitRequest ToSetRequest(GetLinkLearningLimitResponse source)
		{
			return source.ToSetRequest();
		}
		
		/// <summary>
		/// Link appears in the ID, request and response lists, while LearningEntryLimit appears
		/// only in the lists that involve the response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			 return new IFieldDescriptor[] {
				new GetLinkLearningLimit_IDField_LinkFieldDescriptor()
				,new GetLinkLearningLimit_Response_LearningEntryLimitFieldDescriptor()
				};
		}
		
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			 return new IFieldDescriptor[] {
				new GetLinkLearningLimit_IDField_LinkFieldDescriptor()
				};
		}
		
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			 return new IFieldDescriptor[] {
				new GetLinkLearningLimit_IDField_LinkFieldDescriptor()
				};
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			 return new IFieldDescriptor[] {
				new GetLinkLearningLimit_IDField_LinkFieldDescriptor()
				,new GetLinkLearningLimit_Response_LearningEntryLimitFieldDescriptor()
				};
		}
	}

	
	/// <summary>
	/// One descriptor serves both parts. The two GetValue/SetValue pairs read or write Link on
	/// whichever parent is given, the request base or the response base.
	/// </summary>
	class GetLinkLearningLimit_IDField_LinkFieldDescriptor : FieldDescriptor<Utilities.MacAddress, GetLinkLearningLimitRequestBase, GetLinkLearningLimitResponseBase>
	{
		public GetLinkLearningLimit_IDField_LinkFieldDescriptor()
            : base("Link", "Link", "OLT Link Label")
		{
		}
		
		public override Utilities.MacAddress GetValue(GetLinkLearningLimitRequestBase parent)
		{
			return parent.Link;
		}
		public override void SetValue(GetLinkLearningLimitRequestBase parent, Utilities.MacAddress value)
		{
			parent.Link = value;
		}
		public override Utilities.MacAddress GetValue(GetLinkLearningLimitResponseBase parent)
		{
			return parent.Link;
		}
		public override void SetValue(GetLinkLearningLimitResponseBase parent, Utilities.MacAddress value)
		{
			parent.Link = value;
		}
	}
	
	/// <summary>
	/// Reads and writes the 16-bit limit on the response base; the field's own description says
	/// zero turns learning off.
	/// </summary>
	class GetLinkLearningLimit_Response_LearningEntryLimitFieldDescriptor : FieldDescriptor<System.UInt16, GetLinkLearningLimitResponseBase>
	{
		public GetLinkLearningLimit_Response_LearningEntryLimitFieldDescriptor()
            : base("LearningEntryLimit", "Learning Entry Limit", "Maximum (if available) Learning Entries. Set to zero to turn learning off.")
		{
		}
		
		public override System.UInt16 GetValue(GetLinkLearningLimitResponseBase parent)
		{
			return parent.LearningEntryLimit;
		}
		public override void SetValue(GetLinkLearningLimitResponseBase parent, System.UInt16 value)
		{
			parent.LearningEntryLimit = value;
		}
	}
}
