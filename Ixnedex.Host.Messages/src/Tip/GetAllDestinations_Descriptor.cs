using System.Collections.Generic;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// A message descriptor contains information about a message--its ID, channel,
	/// description, etc., and also includes information about each of the message's
	/// fields, such as data format, field name, and size or length restrictions. The
	/// message descriptor allows IxnedexHost to validate message fields properly, as
	/// well as for us to leverage generic algorithms in demos and such. This object is
	/// also supplied to message factories when an incoming message is being built.
	/// </summary>
	internal class GetAllDestinationsDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Ties request and response types to message ID 407 for lookup when a reply arrives.
		/// </summary>
		public GetAllDestinationsDescriptor()
			: base(
				typeof(GetAllDestinationsRequest),
				typeof(GetAllDestinationsResponse),
				(ushort)407,
				"GetAllDestinations", 
				"Get All Destinations", 
				"Retrieve all destinations from the OLT",
				Categories.Domain
			)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			// No converters are registered for either direction.
			get { return new IMessageConverter[] { }; }
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[] { }; }
		}

		/// <summary>
		/// Only the response has fields; the request is empty, so both lists hold just the Dests
		/// descriptor.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				new GetAllDestinations_Response_DestsFieldDescriptor(),
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new GetAllDestinations_Response_DestsFieldDescriptor(),
			};
		}

	}

	/// <summary>
	/// Exposes the Dests list to generic tools.
	/// </summary>
	internal class GetAllDestinations_Response_DestsFieldDescriptor : FieldDescriptor<BoundedList<Structures.DestinationUsage>, GetAllDestinationsResponse>
	{
		public GetAllDestinations_Response_DestsFieldDescriptor() : base("Dests", "Dests", "Destination IDs with their usage counts") {}
		public override IListFieldInfo GetListInfo()
		{
			// Count descriptor is null because the response carries no count field; its length
			// comes from the stream.
			return new ListFieldInfo<Structures.DestinationUsage>(null, null, null);
		}
		public override BoundedList<Structures.DestinationUsage> GetValue(GetAllDestinationsResponse parent) { return parent.Dests; }
		public override void SetValue(GetAllDestinationsResponse parent, BoundedList<Structures.DestinationUsage> value) { parent.Dests = value; }
	}
}
