/*
 * Response side of message 0x0218, adding the message ID, equality, cloning and conversion to a
 * Set request on top of the Onu and Forwarding fields of its base. Packing, unpacking and byte
 * length are all taken from the base without change.
 */
#region

using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOnuIgmpLeaveForwardingResponse : GetOnuIgmpLeaveForwardingResponseBase, IMessageResponse, IEquatable<GetOnuIgmpLeaveForwardingResponse>
	{
		public GetOnuIgmpLeaveForwardingResponse()
		{
		}

		ushort IMessagePart.MessageID
		{
			get
			{
				return 0x0218;
			}
		}

	    public bool Equals(GetOnuIgmpLeaveForwardingResponse other)
	    {
	        if (other == null)
	        {
	            return false;
	        }

	        return base.Equals(other);
	    }

	    public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		public override int GetByteLength()
		{
			int ret = base.GetByteLength();
			return ret;
		}
		public GetOnuIgmpLeaveForwardingResponse Clone()
		{
			// Onu is copied through MacAddress.Clone; Forwarding is an enum and copies by value.
			GetOnuIgmpLeaveForwardingResponse ret = new GetOnuIgmpLeaveForwardingResponse();
			ret.Onu = Onu.Clone();
			ret.Forwarding = Forwarding;
			return ret;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Carries both Onu and Forwarding over, so the setting just read can be written back
		/// unchanged with a Set request.
		/// </summary>
		public SetOnuIgmpLeaveForwardingRequest ToSetRequest()
		{
			SetOnuIgmpLeaveForwardingRequest ret = new SetOnuIgmpLeaveForwardingRequest();
			ret.Onu = Onu.Clone();
			ret.Forwarding = Forwarding;
			return ret;
		}
	}
}
