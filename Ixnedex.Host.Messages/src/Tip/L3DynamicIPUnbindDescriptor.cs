/*
 * Registers the L3 Dynamic IP Unbind message under its message number with four fields. The
 * message has no request type, only a response-side L3DynamicIPUnbindMessage.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	class L3DynamicIPUnbindDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Contains descriptions of all elements used in an L3 Dynamic IP Unbind
		/// message
		/// </summary>
		public L3DynamicIPUnbindDescriptor()
			: base(null, typeof(L3DynamicIPUnbindMessage), 32776, "L3DynamicIPUnbind", "L3 Dynamic IP Unbind", "Sent by the OLT when a dynamic IP/MAC binding has been removed", Categories.Layer3)
		{}

		/// <summary>
		/// Each getter returns a new empty array, so this message offers no conversion to other
		/// messages in either direction.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{ get { return new IMessageConverter[0]; } }
		
		public override IEnumerable<IMessageConverter> ResponseConverters
		{ get { return new IMessageConverter[0]; } }

		/// <summary>
		/// GetAllFields and GetResponseFields return the same four descriptors in the same order.
		/// Every field lives on the response, so a field added to one list belongs in the other
		/// too.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			IFieldDescriptor[] fields =
			{
				new L3DynamicIPUnbind_Response_LinkFieldDescriptor(),
				new L3DynamicIPUnbind_Response_ClientMacFieldDescriptor(),
				new L3DynamicIPUnbind_Response_ClientIpFieldDescriptor(),
				new L3DynamicIPUnbind_Response_VidFieldDescriptor(),
			};

			return fields;
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			IFieldDescriptor[] fields =
			{
				new L3DynamicIPUnbind_Response_LinkFieldDescriptor(),
				new L3DynamicIPUnbind_Response_ClientMacFieldDescriptor(),
				new L3DynamicIPUnbind_Response_ClientIpFieldDescriptor(),
				new L3DynamicIPUnbind_Response_VidFieldDescriptor(),
			};

			return fields;
		}
	}
}
