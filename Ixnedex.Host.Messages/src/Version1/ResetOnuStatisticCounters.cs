/*
 * Describes message 135 to the framework. A field descriptor reads and writes OnuLink on both the
 * request and the response. The message descriptor registers the two types under ID 135 in the
 * Statistics category with no converters. It lists that single field as the ID field, the only
 * request field and the only response field.
 */
namespace Ixnedex.Host.Messages.Version1
{
	using System.Collections.Generic;
	using Utilities;
	using Ixnedex.Host.MessageFramework;

	/// <summary>
	/// Field child for <see cref="ResetOnuStatisticCountersDescriptor"/>.
	/// </summary>
	class ResetOnuStatisticCounters_IDField_OnuLinkFieldDescriptor
		: FieldDescriptor<MacAddress, ResetOnuStatisticCountersRequest, ResetOnuStatisticCountersResponse>
	{
		/// <summary>
		/// The name "OnuLink" matches the property that SendResult compares between request and
		/// response.
		/// </summary>
		public ResetOnuStatisticCounters_IDField_OnuLinkFieldDescriptor()
			: base("OnuLink", "ONU Link", @"ONU to reset statistics on")
		{
		}

		public override MacAddress GetValue(ResetOnuStatisticCountersRequest parent)
		{
			return parent.OnuLink;
		}

		/// <summary>
		/// Assigns through the property, so null throws and an unchanged value raises no change
		/// event.
		/// </summary>
		public override void SetValue(ResetOnuStatisticCountersRequest parent, MacAddress value)
		{
			parent.OnuLink = value;
		}

		public override MacAddress GetValue(ResetOnuStatisticCountersResponse parent)
		{
			return parent.OnuLink;
		}

		/// <summary>
		/// Same path on the response, with the same null rejection.
		/// </summary>
		public override void SetValue(ResetOnuStatisticCountersResponse parent, MacAddress value)
		{
			parent.OnuLink = value;
		}
	}

	/// <summary>
	/// Descriptor for <see cref="ResetOnuStatisticCountersRequest"/> and <see cref="ResetOnuStatisticCountersResponse"/>.
	/// </summary>
	class ResetOnuStatisticCountersDescriptor : MessageDescriptor
	{
		public ResetOnuStatisticCountersDescriptor()
			: base(typeof(ResetOnuStatisticCountersRequest), typeof(ResetOnuStatisticCountersResponse), 135, @"ResetOnuStatisticCounters", @"Reset ONU Statistic Counters", @"Reset ONU statisics", Categories.Statistics)
		{
		}

		/// <summary>
		/// No converters, so this message cannot be turned into another message type.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				yield break;
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				yield break;
			}
		}

		/// <summary>
		/// Each call creates a new descriptor instance rather than reusing one.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			yield return new ResetOnuStatisticCounters_IDField_OnuLinkFieldDescriptor();
		}

		/// <summary>
		/// OnuLink is the identifying field, the same one SendResult requires to match between
		/// request and reply.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			yield return new ResetOnuStatisticCounters_IDField_OnuLinkFieldDescriptor();
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			yield return new ResetOnuStatisticCounters_IDField_OnuLinkFieldDescriptor();
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			yield return new ResetOnuStatisticCounters_IDField_OnuLinkFieldDescriptor();
		}
	}
}
