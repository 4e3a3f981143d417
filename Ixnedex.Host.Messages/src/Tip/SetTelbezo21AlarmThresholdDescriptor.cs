/*
 * Describes message 591 and lets the framework turn its parts into parts of message 590. The
 * request converter maps a set request to a get response through the request's own ToGetResponse.
 * The response converter maps a set response to a get request through ToGetRequest. The two
 * private static methods only hand those instance calls to MessagePartConverter as delegates.
 * Every field list reuses the get message's field descriptors, and the response lists only the two
 * ID fields.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Describes message 591, which sets the TELBEZO 2.1 alarm threshold, and ties it to the matching
	/// get message 590.
	/// </summary>
	internal class SetTelbezo21AlarmThresholdDescriptor : MessageDescriptor
	{
		public SetTelbezo21AlarmThresholdDescriptor()
			: base(typeof(SetTelbezo21AlarmThresholdRequest), typeof(SetTelbezo21AlarmThresholdResponse), 591, "SetTelbezo21AlarmThreshold", "Set TELBEZO 2.1 Alarm Threshold", "Set TELBEZO 2.1 Alarm Threshold", Categories.Telbezo){ }
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetTelbezo21AlarmThresholdRequest, GetTelbezo21AlarmThresholdResponse>("Get TELBEZO 2.1 Alarm Threshold Response", 590, new  MessagePartConverter<SetTelbezo21AlarmThresholdRequest, GetTelbezo21AlarmThresholdResponse>(ToGetResponse))
				};
			}
		}
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetTelbezo21AlarmThresholdResponse, GetTelbezo21AlarmThresholdRequest>("Get TELBEZO 2.1 Alarm Threshold Request", 590, new  MessagePartConverter<SetTelbezo21AlarmThresholdResponse, GetTelbezo21AlarmThresholdRequest>(ToGetRequest))
				};
			}
		}
		/// <summary>
		/// Each wrapper just forwards to the message object, so the field mapping itself lives in
		/// the message classes, not here.
		/// </summary>
		private static GetTelbezo21AlarmThresholdResponse ToGetResponse( SetTelbezo21AlarmThresholdRequest source ) { return source.ToGetResponse(); }
		private static GetTelbezo21AlarmThresholdRequest ToGetRequest( SetTelbezo21AlarmThresholdResponse source ) { return source.ToGetRequest(); }
		/// <summary>
		/// Same entries in the same order as GetRequestFields: the two ID fields, then threshold
		/// and clearing threshold.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezo21AlarmThreshold_IDField_TargetPortFieldDescriptor(),
				new GetTelbezo21AlarmThreshold_IDField_IDFieldDescriptor(),
				new GetTelbezo21AlarmThreshold_Response_ThresholdFieldDescriptor(),
				new GetTelbezo21AlarmThreshold_Response_ClearingThresholdFieldDescriptor()
			};
		}
		/// <summary>
		/// TargetPort and ID are the fields common to every list in this descriptor.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezo21AlarmThreshold_IDField_TargetPortFieldDescriptor(),
				new GetTelbezo21AlarmThreshold_IDField_IDFieldDescriptor()
			};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezo21AlarmThreshold_IDField_TargetPortFieldDescriptor(),
				new GetTelbezo21AlarmThreshold_IDField_IDFieldDescriptor(),
				new GetTelbezo21AlarmThreshold_Response_ThresholdFieldDescriptor(),
				new GetTelbezo21AlarmThreshold_Response_ClearingThresholdFieldDescriptor()
			};
		}
		/// <summary>
		/// Only the ID fields are listed, so the threshold fields are described for the request
		/// alone.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezo21AlarmThreshold_IDField_TargetPortFieldDescriptor(),
				new GetTelbezo21AlarmThreshold_IDField_IDFieldDescriptor()
			};
		}
	}
}
