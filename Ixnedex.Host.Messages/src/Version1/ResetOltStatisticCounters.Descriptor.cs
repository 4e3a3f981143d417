/*
 * Registers message 134 with the framework, pairing its request and response types with a name, a
 * display title, a description and the Statistics category, and offering no conversions to other
 * messages.
 */
namespace Ixnedex.Host.Messages.Version1
{
	using System.Collections.Generic;
	using Utilities;
	using Ixnedex.Host.MessageFramework;

	/// <summary>
	/// Descriptor for <see cref="ResetOltStatisticCountersRequest"/> and <see cref="ResetOltStatisticCountersResponse"/>.
	/// </summary>
	class ResetOltStatisticCountersDescriptor : MessageDescriptor
	{
		/// <summary>
		/// 134 must match the MessageID that both message classes report.
		/// </summary>
		public ResetOltStatisticCountersDescriptor()
			: base(typeof(ResetOltStatisticCountersRequest), typeof(ResetOltStatisticCountersResponse), 134, @"ResetOltStatisticCounters", @"Reset OLT Statistic Counters", @"Reset ONU statisics", Categories.Statistics)
		{
		}

		/// <summary>
		/// Yields nothing, so no request or response conversion is offered for this message.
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
	}
}
