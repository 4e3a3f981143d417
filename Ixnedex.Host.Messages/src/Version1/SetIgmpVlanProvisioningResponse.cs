/*
 * Set IGMP VLAN provisioning response, message ID 0xBA, built on the field-less Get request base.
 * Its body is therefore empty: Pack writes nothing, Unpack reads nothing and GetByteLength is 0.
 */
using System;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	public class SetIgmpVlanProvisioningResponse : GetIgmpVlanProvisioningRequestBase, IMessageResponse, IEquatable<SetIgmpVlanProvisioningResponse>
	{
		
		public SetIgmpVlanProvisioningResponse()
		{
		}
		
		#region IMessagePart Members
		ushort IMessagePart.MessageID
		{
			get { return 0xBA; }
		}
		#endregion

		#region IEquatable<SetIgmpVlanProvisioningResponse> Members
		public bool Equals(SetIgmpVlanProvisioningResponse other)
		{
			if (other == null) {
				return false;
			}
			// Since the base has no fields, any non-null response equals this one.
			return base.Equals(other);
		}
		#endregion

		#region IBytePackable Members
		public override void Pack(BinaryWriter writer)
		{
			// pack base
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			// unpack base
			base.Unpack(reader);
		}

		public override int GetByteLength()
		{

			int length = base.GetByteLength();

			return length;
		}
		#endregion
		
		#region ICloneable Members
		public SetIgmpVlanProvisioningResponse Clone() 
		{
			// A new empty instance is a full copy because there is no state to carry over.
			SetIgmpVlanProvisioningResponse duplicate = new SetIgmpVlanProvisioningResponse();
		    return duplicate;
	    }
	
	    object ICloneable.Clone() 
		{
			return this.Clone();
		}
		#endregion
		
		/// <summary>
		/// Create a valid request message from this response message.
		/// </summary>
		/// <returns>A request message that references this response message.</returns>
		public GetIgmpVlanProvisioningRequest ToGetRequest()
		{
			// The Get request has no fields, so an empty instance is all that can be built. The
			// descriptor's response converter returns it under ID 0xB9.
			GetIgmpVlanProvisioningRequest request = new GetIgmpVlanProvisioningRequest();
			return request;
		}
	}
}
