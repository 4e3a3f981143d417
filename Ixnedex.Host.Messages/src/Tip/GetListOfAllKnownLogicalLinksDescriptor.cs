using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// MessageDescriptor implementation for GetListOfAllKnownLogicalLinks.
	/// </summary>
	class GetListOfAllKnownLogicalLinksDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The ID here must stay 0x0076, matching MessageID on both the request and the response.
		/// </summary>
		public GetListOfAllKnownLogicalLinksDescriptor() : base(
			typeof(GetListOfAllKnownLogicalLinksRequest),
			typeof(GetListOfAllKnownLogicalLinksResponse),
			0x0076,
			"GetListOfAllKnownLogicalLinks",
			"Get List of All Known Logical Links",
			"Gets a list of links known by the OLT",
			Categories.OnuManagement)
		{}
		
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get 
			{
				// The request has no converters and no fields.
				IMessageConverter[] converters = {
				};
				return converters;
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get 
			{
				IMessageConverter[] converters = {
				};
				return converters;
				
			}
		}
		
		/// <summary>
		/// Gets an IEnumerable containing a reference to the IFieldDescriptor corresponding to each field in the GetListOfAllKnownLogicalLinks message.
		/// </summary>
		/// <returns>An IEnumerable containing a reference to the IFieldDescriptor corresponding to each field in the GetListOfAllKnownLogicalLinks message.</returns>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Every field belongs to the response, so this list and GetResponseFields are
			// identical.
			IFieldDescriptor[] fields = {
				new GetListOfAllKnownLogicalLinks_Response_LinkMacsFieldDescriptor()
			};
			return fields;
		}
		
		/// <summary>
		/// Gets an IEnumerable containing a reference to the IFieldDescriptor corresponding to each field in the Response portion of this message.
		/// </summary>
		/// <returns>An IEnumerable containing a reference to the IFieldDescriptor corresponding to each field in the Response portion of this message.</returns>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			IFieldDescriptor[] fields = {
				new GetListOfAllKnownLogicalLinks_Response_LinkMacsFieldDescriptor()
			};
			return fields;
		}
	}
}
