/*
 * Exposes the PhysicalCaps bitmap of a GetPortAutoNegotiationCapabilitiesResponse as a named
 * field, so framework code can read or write it through GetValue and SetValue without knowing the
 * message type.
 */
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	#region Fields
	internal class GetPortAutoNegotiationCapabilities_Response_PhysicalCapsFieldDescriptor : FieldDescriptor<OnuAutoNegoCaps, GetPortAutoNegotiationCapabilitiesResponse>
	{
		public GetPortAutoNegotiationCapabilities_Response_PhysicalCapsFieldDescriptor() : base("PhysicalCaps", "Physical Caps", "Bitmap of physical capabilities") { }

		public override OnuAutoNegoCaps GetValue(GetPortAutoNegotiationCapabilitiesResponse parent)
		{
			return parent.PhysicalCaps;
		}
		/// <summary>
		/// Writes go through the PhysicalCaps property, which raises PropertyChanged only when the
		/// new value differs.
		/// </summary>
		public override void SetValue(GetPortAutoNegotiationCapabilitiesResponse parent, OnuAutoNegoCaps value)
		{
			parent.PhysicalCaps = value;
		}
	}
	#endregion

}
