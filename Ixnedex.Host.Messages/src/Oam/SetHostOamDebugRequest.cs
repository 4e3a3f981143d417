/*
 * Builds message 265, sends it and checks its reply. Each Send overload calls the matching
 * TrySend. TrySend posts the request together with a new SetHostOamDebugResponse and wraps the
 * outcome in SendResult. Send then turns any errors held in that result into exceptions. Layout,
 * equality and byte length all come from GetHostOamDebugResponseBase, so this class adds no wire
 * fields of its own.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Oam
{
	public class SetHostOamDebugRequest : GetHostOamDebugResponseBase, IMessageRequest,
		IEquatable<SetHostOamDebugRequest>
	{
		public SetHostOamDebugRequest ()
		{
		}

		public SetHostOamDebugRequest(
			MacAddress linkMac,
			Boolean debugActive) : this()
		{
			LinkMac = linkMac;
			DebugActive = debugActive;
		}
		
		UInt16 IMessagePart.MessageID
		{
			get
			{
                return 265;
			}
		}
		
		public SendResult TrySend (OltCommunicationLib.OltCommunication olt)
		{
			// The SendMessageResponse returned by olt.Send is wrapped in SendResult, whose
			// constructor runs the link MAC check.
			return new SendResult(olt.Send(this, new SetHostOamDebugResponse()));
		}
		
		public SendResult Send (OltCommunicationLib.OltCommunication olt)
		{
			SendResult result = TrySend (olt);
			// Unlike TrySend, this overload raises failures recorded in the result instead of
			// leaving them for the caller to inspect.
			result.ThrowErrorExceptions ();
			return result;
		}
		
		public SendResult TrySend (OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetHostOamDebugResponse(), timeout));
		}
		
		public SendResult Send (OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend (olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		
		public SendResult TrySend (OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetHostOamDebugResponse(), timeoutMs));
		}
		
		public SendResult Send (OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
		{
			SendResult result = TrySend (olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		/// A null other yields false; otherwise the result is decided entirely by the base class
		/// comparison.
		/// </summary>
		public bool Equals (SetHostOamDebugRequest other)
		{
            if (other == null)
            {
                return false;
            }
			return (base.Equals (other));
		}
				
		/// <summary>
		/// This class has no fields beyond the base, so packing, unpacking and length all defer to
		/// it.
		/// </summary>
		public override void Pack (BinaryWriter writer)
		{
			base.Pack (writer);
		}
		public override void Unpack (BinaryReader reader)
		{
			base.Unpack (reader);
		}
		public override Int32 GetByteLength ()
		{
			int length = base.GetByteLength ();
			return length;
		}

		
		/// <summary>
		/// LinkMac goes through its own Clone method, while DebugActive is a bool and is copied
		/// directly.
		/// </summary>
		public SetHostOamDebugRequest Clone ()
		{
			SetHostOamDebugRequest clone = new SetHostOamDebugRequest();
			clone.LinkMac = LinkMac.Clone ();
			clone.DebugActive = DebugActive;
			return clone;
		}
		object ICloneable.Clone ()
		{
			return Clone ();
		}
		public GetHostOamDebugResponse ToGetResponse()
		{
			GetHostOamDebugResponse clone = new GetHostOamDebugResponse();
			clone.LinkMac = LinkMac.Clone ();
			clone.DebugActive = DebugActive;
			return clone;
		}
		/// <summary>
		/// On a successful send, this checks that the reply names the same LinkMac as the request
		/// and throws IDFieldMismatchException if it does not. A reply for a different link is
		/// therefore never handed back as a success.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if(IsSuccess && !Request.LinkMac.Equals(Response.LinkMac))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! LinkMac value was {0}, is now {1}",
					  Request.LinkMac, Response.LinkMac));
				}
			}
			
			/// <summary>
			/// These typed views over the base Request and Response rely on the casts holding. They
			/// hold when the send was made with this request type and SetHostOamDebugResponse, as
			/// every TrySend here does.
			/// </summary>
			public new SetHostOamDebugRequest Request
			{
				get
				{
					return (SetHostOamDebugRequest) base.Request;
				}
			}
			
			public new SetHostOamDebugResponse Response
			{
				get
				{
					return (SetHostOamDebugResponse) base.Response;
				}
			}
		}
	}
}
