using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Set ONU IGMP VLAN Provisioning
	/// </summary>
	public class  SetOnuIgmpVlanProvisioningResponse : GetOnuIgmpVlanProvisioningRequestBase, IMessageResponse, IEquatable<SetOnuIgmpVlanProvisioningResponse>
	{
		/// <summary>
		/// Initializes a new instance of SetOnuIgmpVlanProvisioningResponse.
		/// </summary>
		public SetOnuIgmpVlanProvisioningResponse()
		{
		}
		
		/// <summary>
		/// Gets the Message ID.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 212; } }

		/// <summary>
		/// Checks if this instance is equal to another instance of Set ONU IGMP VLAN Provisioning through value comparison.
		/// </summary>
		public bool Equals(SetOnuIgmpVlanProvisioningResponse other)
		{
			if (other == null)
				return false;

			// Only the ONU ID field is inherited, so two replies are equal when they name the same
			// ONU.
			return base.Equals(other);
		}
		
		/// <summary>
		/// Packs the Set ONU IGMP VLAN Provisioning into a binary stream.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks the Set ONU IGMP VLAN Provisioning from a binary stream.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Gets the byte length of the Set ONU IGMP VLAN Provisioning.
		/// </summary>
		public override int GetByteLength()
		{
			int length = 0;
			length += base.GetByteLength();
			return length;
		}

		/// <summary>
		/// Creates a cloned copy of Set ONU IGMP VLAN Provisioning.
		/// </summary>
		public SetOnuIgmpVlanProvisioningResponse Clone()
		{
			var clone = new SetOnuIgmpVlanProvisioningResponse();
			// Onu is the only field on this type, so cloning it copies the whole reply.
			clone.Onu = Onu.Clone();
			return clone;
		}
		
		/// <summary>
		/// Gets a copy of this object.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Convert this response message into a Get ONU IGMP VLAN Provisioning Request message
		/// </summary>
		public GetOnuIgmpVlanProvisioningRequest ToGetRequest()
		{
			// Builds a Get request for the same ONU to read the provisioning back.
			var newMessage = new GetOnuIgmpVlanProvisioningRequest();
			newMessage.Onu = Onu.Clone();
			return newMessage;
		}
		
	}
}
