/*
 * Models the reply to message 0xD1, which carries no payload. Pack and Unpack move no bytes and
 * GetByteLength is zero. Clone makes a new empty instance, and Equals is true for any non-null
 * other instance because there is no state to compare.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
	public class SendOltClockTransportTodStringResponse : PackableNotifyBase, IMessageResponse, IEquatable<SendOltClockTransportTodStringResponse> 
	{
		public SendOltClockTransportTodStringResponse()
		{
		}
		UInt16 IMessagePart.MessageID
		{
			// Same ID as the request, so the two are paired as one message.
			get { return (UInt16)0xD1; }
		}
		public bool Equals(SendOltClockTransportTodStringResponse other)
		{
			if (other == null)
				return false;
			return true;
		}
		public override void Pack(BinaryWriter writer)
		{
		}
		public override void Unpack(BinaryReader reader)
		{
		}
		public virtual int GetByteLength()
		{
			int length = 0;
			return length;
		}
		public SendOltClockTransportTodStringResponse Clone()
		{
			SendOltClockTransportTodStringResponse addr = new SendOltClockTransportTodStringResponse();
			return addr;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
