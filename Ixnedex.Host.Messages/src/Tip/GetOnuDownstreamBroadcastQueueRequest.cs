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
	/// Getting Downstream Broadcast/Multicast Queue Settings for Device ONU-ID: Sending request from Host CPU to OLT<br />
	/// The query message must specify an ONU ID in the ONUID field to indicate whether the settings reply should be about one single ONU or all ONUs (by specifying 0xFF)
	/// </summary>
	[GeneratedCode("Msdk_tool", "1.1.0.0")]
	public class GetOnuDownstreamBroadcastQueueRequest : GetOnuDownstreamBroadcastQueueRequestBase, IMessageRequest, IEquatable<GetOnuDownstreamBroadcastQueueRequest>
	{
		/// <summary>
		/// Initializes a new instance of the GetOnuDownstreamBroadcastQueueRequest class.
		/// </summary>
		public GetOnuDownstreamBroadcastQueueRequest()
			: base()
		{
		}
		
		
		/// <summary>
		/// Initializes a new instance of the GetOnuDownstreamBroadcastQueueRequest class.
		/// </summary>
		/// <param name="onuMac">ONU MAC. ONU to configure</param>
		public GetOnuDownstreamBroadcastQueueRequest(MacAddress onuMac)
			: this()
		{
			OnuMac = onuMac;
		}

		ushort IMessagePart.MessageID
		{
			get { return 0x0097; }
		}

		/// <summary>
		/// Tries to send this message to the OLT.  Errors are returned in the output, not thrown.<br />
		/// See: <see cref="OltCommunicationLib.SendRawMessageResponse.ErrorMessage"/><br />
		/// See: <see cref="OltCommunicationLib.SendRawMessageResponse.Exception"/><br />
		/// See: <see cref="OltCommunicationLib.SendRawMessageResponse.Response"/><br />
		/// See: <see cref="OltCommunicationLib.SendRawMessageResponse.State"/><br />
		/// See: <see cref="OltCommunicationLib.SendRawMessageResponse.Status"/>
		/// </summary>
		/// <param name="olt">The connection to use to communicate with the OLT.</param>
		/// <returns>Result information, and the server's response.</returns>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetOnuDownstreamBroadcastQueueResponse()));
		}

		/// <summary>
		/// Sends this message to the OLT
		/// </summary>
		/// <param name="olt">The connection to use to communicate with the OLT.</param>
		/// <returns>The server's response.</returns>
		public SendResult Send(OltCommunication olt)
		{
			SendResult r = TrySend(olt);
			r.ThrowErrorExceptions();
			return r;
		}

		/// <summary>
		/// Tries to send this message to the OLT.  Errors are returned in the output, not thrown.<br />
		/// See: <see cref="OltCommunicationLib.SendRawMessageResponse.ErrorMessage"/><br />
		/// See: <see cref="OltCommunicationLib.SendRawMessageResponse.Exception"/><br />
		/// See: <see cref="OltCommunicationLib.SendRawMessageResponse.Response"/><br />
		/// See: <see cref="OltCommunicationLib.SendRawMessageResponse.State"/><br />
		/// See: <see cref="OltCommunicationLib.SendRawMessageResponse.Status"/>
		/// </summary>
		/// <param name="olt">The connection to use to communicate with the OLT.</param>
		/// <param name="timeout">The amount of time to wait for the response before exiting with a timeout.</param>
		/// <returns>Result information, and the server's response.</returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOnuDownstreamBroadcastQueueResponse(), timeout));
		}

		/// <summary>
		/// Sends this message to the OLT
		/// </summary>
		/// <param name="olt">The connection to use to communicate with the OLT.</param>
		/// <param name="timeout">The amount of time to wait for the response before exiting with a timeout.</param>
		/// <returns>The server's response.</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult r = TrySend(olt, timeout);
			r.ThrowErrorExceptions();
			return r;
		}

		/// <summary>
		/// Tries to send this message to the OLT.  Errors are returned in the output, not thrown.<br />
		/// See: <see cref="OltCommunicationLib.SendRawMessageResponse.ErrorMessage"/><br />
		/// See: <see cref="OltCommunicationLib.SendRawMessageResponse.Exception"/><br />
		/// See: <see cref="OltCommunicationLib.SendRawMessageResponse.Response"/><br />
		/// See: <see cref="OltCommunicationLib.SendRawMessageResponse.State"/><br />
		/// See: <see cref="OltCommunicationLib.SendRawMessageResponse.Status"/>
		/// </summary>
		/// <param name="olt">The connection to use to communicate with the OLT.</param>
		/// <param name="timeoutMs">The amount of time to wait for the response before exiting with a timeout.</param>
		/// <returns>Result information, and the server's response.</returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOnuDownstreamBroadcastQueueResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends this message to the OLT
		/// </summary>
		/// <param name="olt">The connection to use to communicate with the OLT.</param>
		/// <param name="timeoutMs">The amount of time to wait for the response before exiting with a timeout.</param>
		/// <returns>The server's response.</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult r = TrySend(olt, timeoutMs);
			r.ThrowErrorExceptions();
			return r;
		}
		
		/// <summary>
		/// Determines if this message is equal to another message
		/// </summary>
		/// <param name="other">Message to compare to</param>
		/// <returns>True if messages are equal</returns>
		public bool Equals(GetOnuDownstreamBroadcastQueueRequest other)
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
		public new GetOnuDownstreamBroadcastQueueRequest Clone()
		{
			GetOnuDownstreamBroadcastQueueRequest newobj = new GetOnuDownstreamBroadcastQueueRequest();
			newobj.OnuMac = OnuMac.Clone();
			return newobj;
		}
		
		object ICloneable.Clone() { return Clone(); }

		/// <summary>
		/// Create an appropriate SetOnuDownstreamBroadcastQueueResponse based on this message's data
		/// </summary>
		/// <returns>SetOnuDownstreamBroadcastQueueResponse</returns>
		public SetOnuDownstreamBroadcastQueueResponse ToSetResponse()
		{
			SetOnuDownstreamBroadcastQueueResponse newobj = new SetOnuDownstreamBroadcastQueueResponse();
			newobj.OnuMac = OnuMac.Clone();
			return newobj;
		}
		
		/// <summary>
		/// The resulting message from sending a GetOnuDownstreamBroadcastQueueRequest to the OLT and having it respond with a GetOnuDownstreamBroadcastQueueResponse
		/// </summary>
		[GeneratedCode("Msdk_tool", "1.1.0.0")]
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if (IsSuccess && !Request.OnuMac.Equals(Response.OnuMac))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuMac value was {0}, is now {1}", Request.OnuMac, Response.OnuMac));
				}
			}

			/// <summary>
			/// Message sent to the OLT
			/// </summary>
			public new GetOnuDownstreamBroadcastQueueRequest Request
			{
				get { return (GetOnuDownstreamBroadcastQueueRequest)base.Request; }
			}

			/// <summary>
			/// Message received from the OLT.  Only valid if <see cref="SendRawMessageResponse.IsSuccess"/> is true.
			/// </summary>
			public new GetOnuDownstreamBroadcastQueueResponse Response
			{
				get { return (GetOnuDownstreamBroadcastQueueResponse)base.Response; }
			}
		}
	}
}
