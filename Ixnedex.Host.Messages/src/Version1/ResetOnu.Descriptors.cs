/*
 * Describes the reset message to the message framework. ResetOnuRequest and ResetOnuResponse share
 * message ID 0x0053, which both classes also return as their MessageID, and each carries one
 * field, ToReset. That field is the ID field and appears in every field set. Its descriptor reads
 * and writes the field on either message type through the ToReset property.
 */
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
	class ResetOnuDescriptor : MessageDescriptor
	{
		public ResetOnuDescriptor() : base(
			typeof(ResetOnuRequest),
			typeof(ResetOnuResponse),
			0x0053,
			"ResetOnu",
			"Reset ONU",
			"Request ONU reset itself",
			Categories.OnuManagement
		) { }

		 /// <summary>
		 /// There are no converters in either direction; each getter returns a new empty array.
		 /// </summary>
		 public override IEnumerable<IMessageConverter> RequestConverters
		{
			get { return new IMessageConverter[] { }; }
		}

		 public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[] { }; }
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new ResetOnu_IDField_ToResetFieldDescriptor(),
			};
		}

		/// <summary>
		/// ToReset is the ID field, and ResetOnuRequest.SendResult requires it to come back
		/// unchanged in a successful response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new ResetOnu_IDField_ToResetFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new ResetOnu_IDField_ToResetFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new ResetOnu_IDField_ToResetFieldDescriptor(),
			};
		}
	}

	 class ResetOnu_IDField_ToResetFieldDescriptor : FieldDescriptor<MacAddress, ResetOnuRequest, ResetOnuResponse>
	{
		public ResetOnu_IDField_ToResetFieldDescriptor() : base(
			"ToReset",
			"To Reset",
			"ONU to reset"
		)
		{
		}
		public override MacAddress GetValue(ResetOnuRequest parent)
		{
			return parent.ToReset;
		}

		/// <summary>
		/// Assigns through the property setter, so a null value throws ArgumentNullException.
		/// </summary>
		public override void SetValue(ResetOnuRequest parent, MacAddress value)
		{
			parent.ToReset = value;
		}

		public override MacAddress GetValue(ResetOnuResponse parent)
		{
			return parent.ToReset;
		}

		public override void SetValue(ResetOnuResponse parent, MacAddress value)
		{
			parent.ToReset = value;
		}
	}
}
