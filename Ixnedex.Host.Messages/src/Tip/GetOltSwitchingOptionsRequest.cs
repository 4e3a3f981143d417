using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Query settings<br />
	/// If acl options are configured, then configured rules takes precedence over ACL rule learning.
	/// </summary>
	[GeneratedCode("Msdk_tool", "1.1.0.0")]
	public class GetOltSwitchingOptionsRequestBase : PackableNotifyBase, IEquatable<GetOltSwitchingOptionsRequestBase>
	{
		/// <summary>
		/// Initializes a new instance of the GetOltSwitchingOptionsRequestBase class.
		/// </summary>
		public GetOltSwitchingOptionsRequestBase()
		{
		}
		
		
	

		
		/// <summary>
		/// Determines if this message is equal to another message
		/// </summary>
		/// <param name="other">Message to compare to</param>
		/// <returns>True if messages are equal</returns>
		public bool Equals(GetOltSwitchingOptionsRequestBase other)
		{
			if (other == null) return false;
			return true;
		}
		
		// Packing
		/// <summary>
		/// Serializes this message into a byte array
		/// </summary>
		/// <param name="writer">The binary stream to write to</param>
		public override void Pack(BinaryWriter writer)
		{
		}

		/// <summary>
		/// Deserializes this message from a byte array
		/// </summary>
		/// <param name="reader">The binary stream to read from</param>
		public override void Unpack(BinaryReader reader)
		{
		}
		
		
		/// <summary>
		/// Calculates the length of this message
		/// </summary>
		/// <returns>The length in bytes of this message</returns>
		public virtual int GetByteLength()
		{
			int length = 0;
			return length;
		}
	}
	
	
	[GeneratedCode("Msdk_tool", "1.1.0.0")]
	public class GetOltSwitchingOptionsRequest : GetOltSwitchingOptionsRequestBase, IMessageRequest, IEquatable<GetOltSwitchingOptionsRequest>
	{
		/// <summary>
		/// Initializes a new instance of the GetOltSwitchingOptionsRequest class.
		/// </summary>
		public GetOltSwitchingOptionsRequest()
			: base()
		{
		}

		ushort IMessagePart.MessageID
		{
			get { return 0x023B; }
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
			return new SendResult(olt.Send(this, new GetOltSwitchingOptionsResponse()));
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
			return new SendResult(olt.Send(this, new GetOltSwitchingOptionsResponse(), timeout));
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
			return new SendResult(olt.Send(this, new GetOltSwitchingOptionsResponse(), timeoutMs));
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
		public bool Equals(GetOltSwitchingOptionsRequest other)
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
		public new GetOltSwitchingOptionsRequest Clone()
		{
			GetOltSwitchingOptionsRequest newobj = new GetOltSwitchingOptionsRequest();
			return newobj;
		}
		
		object ICloneable.Clone() { return Clone(); }

		/// <summary>
		/// Create an appropriate SetOltSwitchingOptionsResponse based on this message's data
		/// </summary>
		/// <returns>SetOltSwitchingOptionsResponse</returns>
		public SetOltSwitchingOptionsResponse ToSetResponse()
		{
			SetOltSwitchingOptionsResponse newobj = new SetOltSwitchingOptionsResponse();
			return newobj;
		}
		
		/// <summary>
		/// The resulting message from sending a GetOltSwitchingOptionsRequest to the OLT and having it respond with a GetOltSwitchingOptionsResponse
		/// </summary>
		[GeneratedCode("Msdk_tool", "1.1.0.0")]
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				
			}

			/// <summary>
			/// Message sent to the OLT
			/// </summary>
			public new GetOltSwitchingOptionsRequest Request
			{
				get { return (GetOltSwitchingOptionsRequest)base.Request; }
			}

			/// <summary>
			/// Message received from the OLT.  Only valid if <see cref="SendRawMessageResponse.IsSuccess"/> is true.
			/// </summary>
			public new GetOltSwitchingOptionsResponse Response
			{
				get { return (GetOltSwitchingOptionsResponse)base.Response; }
			}
		}
	}
}
