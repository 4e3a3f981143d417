namespace Ixnedex.Host.Messages.Version1
{
	using Ixnedex.WebRipper;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Version1.Structures;
	using Ixnedex.Host.Messages.Version1.WebTypeConverters;
	using System.Collections.Generic;

	/// <summary>
	/// GetIgmpFrameCopyStats message descriptor.
	/// </summary>
	internal class GetIgmpFrameCopyStatsDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The ID 215 here must agree with the MessageID of both the request and response classes.
		/// </summary>
		public GetIgmpFrameCopyStatsDescriptor() : base(typeof(GetIgmpFrameCopyStatsRequest), typeof(GetIgmpFrameCopyStatsResponse), 215, "GetIgmpFrameCopyStats",
			"Get IGMP Frame Copy Stats", "IGMP frame copy statistics", Categories.Igmp)
		{
		}
		
		
		/// <summary>
		/// Gets the IMessageTypeConverter objects for the Request mesage
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			// There are no request or response converters; a new empty array is returned on every
			// read.
			get { return new IMessageConverter[]
			{
			};}
		}

		/// <summary>
		/// Gets the IMessageTypeConverter objects for the Response mesage
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[]
			{
			};}
		}

		/// <summary>
		/// Get all the IFieldDescriptor objects for this message
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// The request has no fields, so the only field listed is the response's Stats.
			return new IFieldDescriptor[] 
			{
								new GetIgmpFrameCopyStats_Response_StatsFieldDescriptor(),
			};
		}

		/// <summary>
		/// Get all the IFieldDescriptor objects for the response part of this message.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] 
			{
				new GetIgmpFrameCopyStats_Response_StatsFieldDescriptor(),
			};
		}
	}

	/// <summary>
	/// FieldDescriptor for the "Stats" field of the response type
	/// </summary>
    internal class GetIgmpFrameCopyStats_Response_StatsFieldDescriptor : FieldDescriptor<IgmpForwardingStats, GetIgmpFrameCopyStatsResponse>
    {
		/// <summary>
		/// FieldDescriptor for Stats
		/// </summary>
		public GetIgmpFrameCopyStats_Response_StatsFieldDescriptor() : 
				base("Stats", "Stats", 
				"Statisics base")
        {
			// NO OP
        }

		/// <summary>
		/// Method to read field value of type IgmpForwardingStats from the GetIgmpFrameCopyStatsResponse object.
		/// </summary>
		public override IgmpForwardingStats GetValue(GetIgmpFrameCopyStatsResponse parent)
		{
			return parent.Stats;
		}

		/// <summary>
		/// Method to write field value of type IgmpForwardingStats into the GetIgmpFrameCopyStatsResponse object.
		/// </summary>
		public override void SetValue(GetIgmpFrameCopyStatsResponse parent, IgmpForwardingStats value)
		{
			// This goes through the Stats setter, so a null value throws ArgumentNullException.
			parent.Stats = value;
		}
    }
}
