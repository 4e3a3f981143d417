/*
 * Registers metadata for message 146, which allows user traffic for an ONU. It records the request
 * and response types, the ID, names and the OnuManagement category. Its single field, OnuMac, is
 * both the ID field and the only request and response field. The field's descriptor gets and sets
 * OnuMac on either message object.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	internal class EnableOnuUserTrafficDescriptor : MessageDescriptor
	{
		public EnableOnuUserTrafficDescriptor()
			: base(typeof(EnableOnuUserTrafficRequest), typeof(EnableOnuUserTrafficResponse), 146, "EnableOnuUserTraffic", "Enable ONU User Traffic", "Allow user traffic for an ONU", Categories.OnuManagement)
		{
		}
		/// <summary>
		/// No request or response converters are offered.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] {}; } }
		public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] {}; } }
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] { new EnableOnuUserTraffic_IDField_OnuMacFieldDescriptor() };
		}
		/// <summary>
		/// OnuMac is the only identifying field, so every field list here holds just this one
		/// descriptor.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] { new EnableOnuUserTraffic_IDField_OnuMacFieldDescriptor() };
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] { new EnableOnuUserTraffic_IDField_OnuMacFieldDescriptor() };
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] { new EnableOnuUserTraffic_IDField_OnuMacFieldDescriptor() };
		}

	}

	/// <summary>
	/// One descriptor is typed for both the request and the response, so the same instance can read
	/// either.
	/// </summary>
	internal class EnableOnuUserTraffic_IDField_OnuMacFieldDescriptor : FieldDescriptor<Utilities.MacAddress, EnableOnuUserTrafficRequest, EnableOnuUserTrafficResponse>
	{
		public EnableOnuUserTraffic_IDField_OnuMacFieldDescriptor()
			: base("OnuMac", "ONU MAC", "ONU to affect")
		{
		}
		public override Utilities.MacAddress GetValue(EnableOnuUserTrafficRequest parent) { return parent.OnuMac; }
		/// <summary>
		/// Assigns through the message's OnuMac property rather than a field.
		/// </summary>
		public override void SetValue(EnableOnuUserTrafficRequest parent, Utilities.MacAddress value) { parent.OnuMac = value; }


		public override Utilities.MacAddress GetValue(EnableOnuUserTrafficResponse parent) { return parent.OnuMac; }
		public override void SetValue(EnableOnuUserTrafficResponse parent, Utilities.MacAddress value) { parent.OnuMac = value; }
	}
}
