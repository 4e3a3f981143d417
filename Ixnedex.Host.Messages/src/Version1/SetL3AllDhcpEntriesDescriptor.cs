/*
 * Registers message 0x00B3 in the Layer3 category with its request and response types, and marks
 * it idempotent. Its converters map a set request onto a GetL3AllDhcpEntriesResponse (id 0x00B2)
 * by copying Reserved and cloning LinkEntries. They map a set response onto a new get request that
 * has no fields copied. Both field lists name the get response's Reserved, LinkEntries count and
 * LinkEntries descriptors in that order.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
    /// Definition for message 'SetL3AllDhcpEntries'.
    /// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MessageCompiler", "$Revision$")]    internal class SetL3AllDhcpEntriesDescriptor
        : MessageDescriptor
    {
        public SetL3AllDhcpEntriesDescriptor()
            : base(
              typeof ( global::Ixnedex.Host.Messages.Version1.SetL3AllDhcpEntriesRequest )
            , typeof ( global::Ixnedex.Host.Messages.Version1.SetL3AllDhcpEntriesResponse )
            , 0x00B3
            , "SetL3AllDhcpEntries"
            , "L3 Set All DHCP Entries"
            , "Manage the entire collection of OLT L3 entries at once"
            , Categories.Layer3
			)
        {
        }//ctor


		/// <summary>
        /// Gets the message options.
        /// </summary>
        /// <value>The message options.</value>
        public override MessageOptions Options
        {
            get
            {
				// Of the three descriptors here, this is the only one that overrides Options; the
				// 0x00AB and 0x0105 descriptors keep the base value.
				return MessageOptions.Idempotent ;
            }
        }//prop Options


		/// <summary>
        /// Gets the request converters.
        /// </summary>
        /// <value>The request converters.</value>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The target id 0x00B2 is the get message whose response type receives the
                // converted fields.
                return new IMessageConverter[] 
                {
                      new MessageConverter<SetL3AllDhcpEntriesRequest, GetL3AllDhcpEntriesResponse>(
						           "L3 Get All DHCP Entries Response" 
						          ,0x00B2
                          ,new MessagePartConverter<SetL3AllDhcpEntriesRequest, GetL3AllDhcpEntriesResponse>(ToGetResponse)) };
            }
        }//prop RequestConverters



        private static 
GetL3AllDhcpEntriesResponse
        ToGetResponse(SetL3AllDhcpEntriesRequest source)
		{
			// Reserved is copied by value and LinkEntries is cloned, so the get response is not
			// handed the request's own LinkEntries object.
			return source.ToGetResponse();
		}//fn ToGetResponse

		/// <summary>
		/// Gets the Reponse converters.
		/// </summary>
		/// <value>The Reponse converters.</value>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] 
				{
					  new MessageConverter<SetL3AllDhcpEntriesResponse, GetL3AllDhcpEntriesRequest>(
						   "L3 Get All DHCP Entries Request" 
						  ,0x00B2
						  ,new MessagePartConverter<SetL3AllDhcpEntriesResponse, GetL3AllDhcpEntriesRequest>(ToGetRequest))
				};
			}
		}//prop ResponseConverters

        private static 
GetL3AllDhcpEntriesRequest
        ToGetRequest(SetL3AllDhcpEntriesResponse source)
		{
			// This returns a fresh GetL3AllDhcpEntriesRequest, and nothing from the set response
			// is copied into it.
			return source.ToGetRequest();
		}//fn ToGetRequest

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// The order is Reserved, then the LinkEntries count, then LinkEntries itself.
			return new IFieldDescriptor[] {
				  new GetL3AllDhcpEntries_Response_ReservedFieldDescriptor()
				, new GetL3AllDhcpEntries_Response_LinkEntriesCountFieldDescriptor()
				, new GetL3AllDhcpEntries_Response_LinkEntriesFieldDescriptor()
			};
		}//fn GetAllFields

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// This list is identical to GetAllFields, as the set request's Clone and ToGetResponse
			// copy every one of these fields.
			return new IFieldDescriptor[] {
				  new GetL3AllDhcpEntries_Response_ReservedFieldDescriptor()
				, new GetL3AllDhcpEntries_Response_LinkEntriesCountFieldDescriptor()
				, new GetL3AllDhcpEntries_Response_LinkEntriesFieldDescriptor()
			};
		}//fn GetRequestFields

	}//class

}//ns
