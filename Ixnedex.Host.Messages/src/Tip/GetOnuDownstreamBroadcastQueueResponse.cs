using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Getting Downstream Broadcast/Multicast Queue Settings for Device ONU-ID: Sending response from OLT to Host CPU
	/// </summary>
	[GeneratedCode("Msdk_tool", "1.1.0.0")]
	public class GetOnuDownstreamBroadcastQueueResponse : GetOnuDownstreamBroadcastQueueResponseBase, IMessageResponse, IEquatable<GetOnuDownstreamBroadcastQueueResponse>
	{
		/// <summary>
		/// Initializes a new instance of the GetOnuDownstreamBroadcastQueueResponse class.
		/// </summary>
		public GetOnuDownstreamBroadcastQueueResponse()
			: base()
		{
		}

		ushort IMessagePart.MessageID
		{
			get { return 0x0097; }
		}

		
		/// <summary>
		/// Determines if this message is equal to another message
		/// </summary>
		/// <param name="other">Message to compare to</param>
		/// <returns>True if messages are equal</returns>
		public bool Equals(GetOnuDownstreamBroadcastQueueResponse other)
		{
			if (other == null) return false;
			return base.Equals(other);
		}
		
		/// <summary>
		/// Serializes this message into a byte array
		/// </summary>
		/// <param name="writer">The binary stream to write to</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Deserializes this message from a byte array
		/// </summary>
		/// <param name="reader">The binary stream to read from</param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Calculates the length of this message
		/// </summary>
		/// <returns>The length in bytes of this message</returns>
		public override int GetByteLength()
		{
			int length = base.GetByteLength();
			return length;
		}
		
		/// <summary>
		/// Create a copy of this message
		/// </summary>
		/// <returns>A copy of this message</returns>
		public new GetOnuDownstreamBroadcastQueueResponse Clone()
		{
			GetOnuDownstreamBroadcastQueueResponse newobj = new GetOnuDownstreamBroadcastQueueResponse();
			newobj.OnuMac = OnuMac.Clone();
			newobj.Queues = Queues.Clone();
			return newobj;
		}
		
		object ICloneable.Clone() { return Clone(); }

		/// <summary>
		/// Create an appropriate SetOnuDownstreamBroadcastQueueRequest based on this message's data
		/// </summary>
		/// <returns>SetOnuDownstreamBroadcastQueueRequest</returns>
		public SetOnuDownstreamBroadcastQueueRequest ToSetRequest()
		{
			SetOnuDownstreamBroadcastQueueRequest newobj = new SetOnuDownstreamBroadcastQueueRequest();
			newobj.OnuMac = OnuMac.Clone();
			newobj.Queues = Queues.Clone();
			return newobj;
		}
	}
}
