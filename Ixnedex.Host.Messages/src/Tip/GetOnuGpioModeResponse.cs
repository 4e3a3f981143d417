/*
 * Response side of message 0x005B, adding the message ID, equality, cloning and conversion to a
 * Set request on top of the Onu and Alerts fields of its base. Wire handling defers entirely to
 * the base.
 */
#region

using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOnuGpioModeResponse : GetOnuGpioModeResponseBase, IMessageResponse, IEquatable<GetOnuGpioModeResponse>
	{
		public GetOnuGpioModeResponse()
		{
		}

		ushort IMessagePart.MessageID
		{
			get
			{
				return 0x005B;
			}
		}

	    public bool Equals(GetOnuGpioModeResponse other)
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
		/// <summary>
		/// Onu is copied through MacAddress.Clone while Alerts, a uint, is copied by value.
		/// </summary>
		public GetOnuGpioModeResponse Clone()
		{
			GetOnuGpioModeResponse ret = new GetOnuGpioModeResponse();
			ret.Onu = Onu.Clone();
			ret.Alerts = Alerts;
			return ret;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Builds a Set request from the values just read, so a mode fetched from one ONU can be
		/// written back or reused; the descriptor's response converter calls this.
		/// </summary>
		public SetOnuGpioModeRequest ToSetRequest()
		{
			SetOnuGpioModeRequest ret = new SetOnuGpioModeRequest();
			ret.Onu = Onu.Clone();
			ret.Alerts = Alerts;
			return ret;
		}
	}
}
