/*
 * Describes the AddBlockedLink message, ID 16, to the message framework: its request and response
 * types, its labels and category, and the fields each side exposes. EponPort is the identifying
 * field on both request and response, while LinkReg, the MAC address to block, appears only on the
 * request. No converters to other message types are offered.
 */
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Add Blocked Link
	/// Deregister link and/or prevent link from registering
	/// </summary>
	internal class AddBlockedLinkDescriptor : MessageDescriptor
	{
		/// <summary>
		/// 16 matches the MessageID reported by both AddBlockedLinkRequest and
		/// AddBlockedLinkResponse.
		/// </summary>
		public AddBlockedLinkDescriptor()
            : base(typeof(AddBlockedLinkRequest), typeof(AddBlockedLinkResponse), 16, "AddBlockedLink", "Add Blocked Link", "Deregister link and/or prevent link from registering", Categories.OnuManagement)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get{ return new IMessageConverter[] {}; }
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get{ return new IMessageConverter[] {}; }
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]{
				new AddBlockedLink_IDField_EponPortFieldDescriptor(), 
				new AddBlockedLink_Request_LinkRegFieldDescriptor()
			};
		}

		/// <summary>
		/// EponPort is the field the request's SendResult compares between request and response; it
		/// throws IDFieldMismatchException when a successful reply carries a different port.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]{
				new AddBlockedLink_IDField_EponPortFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]{
				new AddBlockedLink_IDField_EponPortFieldDescriptor(), 
				new AddBlockedLink_Request_LinkRegFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]{
				new AddBlockedLink_IDField_EponPortFieldDescriptor()
			};
		}
	}

	/// <summary>
	/// EponPort field of AddBlockedLink
	/// </summary>
	internal class AddBlockedLink_IDField_EponPortFieldDescriptor : FieldDescriptor<PortLabel, AddBlockedLinkRequest, AddBlockedLinkResponse>
	{
		/// <summary>
		/// One descriptor serves both message types, with a getter and setter pair for each; both
		/// setters go through the EponPort property, which rejects null.
		/// </summary>
		public AddBlockedLink_IDField_EponPortFieldDescriptor()
            : base("EponPort", "EPON Port", "OLT EPON port")
		{
		}

		public override PortLabel GetValue(AddBlockedLinkRequest parent)
		{
			return parent.EponPort;
		}

		public override void SetValue(AddBlockedLinkRequest parent, PortLabel value)
		{
			parent.EponPort = value;
		}

		public override PortLabel GetValue(AddBlockedLinkResponse parent)
		{
			return parent.EponPort;
		}

		public override void SetValue(AddBlockedLinkResponse parent, PortLabel value)
		{
			parent.EponPort = value;
		}
	}

	/// <summary>
	/// LinkReg field of AddBlockedLink
	/// </summary>
	internal class AddBlockedLink_Request_LinkRegFieldDescriptor : FieldDescriptor<MacAddress, AddBlockedLinkRequest>
	{
		public AddBlockedLink_Request_LinkRegFieldDescriptor()
            : base("LinkReg", "Link Reg", "Link to block")
		{
		}

		public override MacAddress GetValue(AddBlockedLinkRequest parent)
		{
			return parent.LinkReg;
		}

		public override void SetValue(AddBlockedLinkRequest parent, MacAddress value)
		{
			parent.LinkReg = value;
		}
	}
}
