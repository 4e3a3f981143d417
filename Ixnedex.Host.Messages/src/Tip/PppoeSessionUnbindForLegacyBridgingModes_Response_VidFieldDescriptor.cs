/*
 * Exposes the Vid property of PppoeSessionUnbindForLegacyBridgingModesMessage to the message
 * framework as a named field, with a getter and setter that read and write the message directly.
 */
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{ 
	internal class PppoeSessionUnbindForLegacyBridgingModes_Response_VidFieldDescriptor : FieldDescriptor<ushort, PppoeSessionUnbindForLegacyBridgingModesMessage>
	{
		public PppoeSessionUnbindForLegacyBridgingModes_Response_VidFieldDescriptor() : base("Vid", "Vid", "Network VLAN ID") { }
		public override ushort GetValue(PppoeSessionUnbindForLegacyBridgingModesMessage parent) { return parent.Vid; }
		public override void SetValue(PppoeSessionUnbindForLegacyBridgingModesMessage parent, ushort value) { parent.Vid = value; }
	}
}
