/*
 * Describes the AddPppoeEntries message, ID 560, in the PPPoE category, and reuses the
 * GetPppoeEntries field descriptors for its fields. It offers one converter in each direction: an
 * add request can become a Get PPPoE Entries Response, and an add response a Get PPPoE Entries
 * Request. Each result comes from the source object's own conversion method.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	internal class AddPppoeEntriesDescriptor : MessageDescriptor
	{
		public AddPppoeEntriesDescriptor()
            : base(typeof(AddPppoeEntriesRequest), typeof(AddPppoeEntriesResponse), 560, "AddPppoeEntries", "Add PPPoE Entries", "Get destination-based PPPoE entries", Categories.Pppoe)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			// A new converter array is created each time the property is read.
			get { return new []{new MessageConverter<AddPppoeEntriesRequest, GetPppoeEntriesResponse>("Get PPPoE Entries Response", 512, ToGetResponse)}; }
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new []{new MessageConverter<AddPppoeEntriesResponse, GetPppoeEntriesRequest>("Get PPPoE Entries Request", 512, ToGetRequest)}; }
		}

        private static GetPppoeEntriesResponse ToGetResponse(AddPppoeEntriesRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetPppoeEntriesRequest ToGetRequest(AddPppoeEntriesResponse source)
        {
            return source.ToGetRequest();
        }

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]{
				new GetPppoeEntries_IDField_DestIDFieldDescriptor(),
				new GetPppoeEntries_Response_EntriesCountFieldDescriptor(),
				new GetPppoeEntries_Response_EntriesFieldDescriptor()
			};
		}

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
			return new IFieldDescriptor[]{
				new GetPppoeEntries_IDField_DestIDFieldDescriptor()
			};
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
			// The request exposes DestID, EntriesCount and Entries, while GetResponseFields
			// exposes only DestID, which is also the sole ID field.
			return new IFieldDescriptor[]{
				new GetPppoeEntries_IDField_DestIDFieldDescriptor(),
				new GetPppoeEntries_Response_EntriesCountFieldDescriptor(),
				new GetPppoeEntries_Response_EntriesFieldDescriptor()
			};
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
			return new IFieldDescriptor[]{
				new GetPppoeEntries_IDField_DestIDFieldDescriptor()
			};
        }
	}
}
