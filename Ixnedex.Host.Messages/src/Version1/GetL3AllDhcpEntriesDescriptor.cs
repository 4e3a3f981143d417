/*
 * Describes message 178 to the message framework: its request and response types, display names,
 * category, and the field descriptors that the response exposes. It also registers two converters
 * into the matching set exchange, message 179: a get request becomes a set response, and a get
 * response becomes a set request. Fetched DHCP entries can therefore be sent back as a set. Both
 * converters hand the work to conversion methods on the message classes.
 */
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetL3AllDhcpEntriesDescriptor : MessageDescriptor
    {
        public GetL3AllDhcpEntriesDescriptor()
            : base(typeof(GetL3AllDhcpEntriesRequest), typeof(GetL3AllDhcpEntriesResponse), 178, "GetL3AllDhcpEntries", "L3 Get All DHCP Entries", "Manage the entire collection of OLT L3 entries at once", Categories.Layer3)
        {
        }

        public override MessageOptions Options
        {
            get
            {
                return MessageOptions.ConverterManual;
            }
        }

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A new array is built on every read, so each caller gets its own converter list.
				return new IMessageConverter[] 
				{
					new MessageConverter<GetL3AllDhcpEntriesRequest, SetL3AllDhcpEntriesResponse>("L3 Set All DHCP Entries Response", 179, ToSetResponse)
				};				
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
            get
            {
				return new IMessageConverter[] 
				{
					new MessageConverter<GetL3AllDhcpEntriesResponse, SetL3AllDhcpEntriesRequest>("L3 Set All DHCP Entries Request", 179, ToSetRequest)
				};				
            }
		}


	/// <summary>
	/// This adapter has the delegate shape the converter needs. The request has no fields, so the
	/// result is a freshly constructed set response.
	/// </summary>
	private static SetL3AllDhcpEntriesResponse ToSetResponse(GetL3AllDhcpEntriesRequest source)
	{
		return source.ToSetResponse();
	}

	/// <summary>
	/// The response's ToSetRequest copies Reserved and clones LinkEntries, so the new set request
	/// does not share the entry list with the response.
	/// </summary>
	private static SetL3AllDhcpEntriesRequest ToSetRequest(GetL3AllDhcpEntriesResponse source)
	{
		return source.ToSetRequest();
	}

        /// <summary>
        /// Fields are listed in the order Pack writes them: Reserved (2 bytes), the entry count (1
        /// byte, taken from the list size), then the entries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetL3AllDhcpEntries_Response_ReservedFieldDescriptor(),
                new GetL3AllDhcpEntries_Response_LinkEntriesCountFieldDescriptor(),
                new GetL3AllDhcpEntries_Response_LinkEntriesFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetL3AllDhcpEntries_Response_ReservedFieldDescriptor(),
                new GetL3AllDhcpEntries_Response_LinkEntriesCountFieldDescriptor(),
                new GetL3AllDhcpEntries_Response_LinkEntriesFieldDescriptor()
            };
        }
    }
}
