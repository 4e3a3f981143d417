/*
 * Describes message 447 to the message framework: its request and response types, its names,
 * description and category, and descriptors that read and write each field by name. The request
 * carries OnuPort and Enabled, and the response carries only OnuPort. OnuPort is the ID field in
 * both directions. Neither direction declares converters.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	// Descriptor for details regarding the SetIPMulticastFilter message
	internal class SetIPMulticastFilterDescriptor : MessageDescriptor
	{
		public SetIPMulticastFilterDescriptor() : base(
			typeof(SetIPMulticastFilterRequest),
			typeof(SetIPMulticastFilterResponse),
			(ushort) 447,
			"SetIPMulticastFilter",
			"Set IP Multicast Filter",
			"Set ONU IGMP Filter (Velbenex)",
			Categories.Igmp) { }


		// Overrides to provide data on converters

		public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }
		public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }

		// Overrides to provide data on fields
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Lists each distinct field once. OnuPort serves both directions through one
			// descriptor, so the full list here is the same as the request list.
			return new IFieldDescriptor[] {
				new SetIPMulticastFilter_IDField_OnuPortFieldDescriptor(),
				new SetIPMulticastFilter_Request_EnabledFieldDescriptor()};
		}
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
				new SetIPMulticastFilter_IDField_OnuPortFieldDescriptor()};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new SetIPMulticastFilter_IDField_OnuPortFieldDescriptor(),
				new SetIPMulticastFilter_Request_EnabledFieldDescriptor()};
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new SetIPMulticastFilter_IDField_OnuPortFieldDescriptor()};
		}
	}

	// Field descriptors that provide external access to the fields for the message

	internal class SetIPMulticastFilter_IDField_OnuPortFieldDescriptor : FieldDescriptor<PortLabel, SetIPMulticastFilterRequest, SetIPMulticastFilterResponse>
	{
		public SetIPMulticastFilter_IDField_OnuPortFieldDescriptor() : base("OnuPort", "ONU Port", "Target ONU port") { }
		public override PortLabel GetValue(SetIPMulticastFilterRequest parent) { return parent.OnuPort; }
		public override void SetValue(SetIPMulticastFilterRequest parent, PortLabel value) { parent.OnuPort = value; }
		public override PortLabel GetValue(SetIPMulticastFilterResponse parent) { return parent.OnuPort; }
		public override void SetValue(SetIPMulticastFilterResponse parent, PortLabel value) { parent.OnuPort = value; }
	}
	/// <summary>
	/// Bound only to the request, since the response has no Enabled field.
	/// </summary>
	internal class SetIPMulticastFilter_Request_EnabledFieldDescriptor : FieldDescriptor<bool, SetIPMulticastFilterRequest>
	{
		public SetIPMulticastFilter_Request_EnabledFieldDescriptor() : base ("Enabled", "Enabled", "Whether or not IGMP filter is enabled") { }
		public override bool GetValue(SetIPMulticastFilterRequest parent) { return parent.Enabled; }
		public override void SetValue(SetIPMulticastFilterRequest parent, bool value) { parent.Enabled = value; }
	}
}
