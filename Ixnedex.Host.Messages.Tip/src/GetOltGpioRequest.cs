/*
 * Represents the message 72 request that asks for the state of one GPIO pin, identified only by
 * its pin index. It serializes as a single byte. To send itself over an OltCommunication link, it
 * passes the link a new GetOltGpioResponse object. The nested SendResult wraps the link's result
 * and, on success, checks that the reply names the same pin index.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetOltGpioRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<GetOltGpioRequest>
	{
		#region Constructors
		public GetOltGpioRequest()
			:base()
		{
			pinIdx = 0;
		}
		
		public GetOltGpioRequest(byte pinIdx)
			:this()
		{
			PinIdx = pinIdx;
		}
		#endregion
		
		#region Properties
		private byte pinIdx;
		public byte PinIdx 
		{
			get
			{
				return this.pinIdx; 
			}
			set
			{
				this.pinIdx = value; 
			}
		}
		ushort IMessagePart.MessageID
		{
			get
			{
				return 72; 
			}
		}
		#endregion
		
		#region Methods
		/// <summary>
		/// The three Send overloads differ only in how a timeout, if any, is handed to the link.
		/// </summary>
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			IMessageResponse response = new GetOltGpioResponse();
			return new SendResult( olt.Send(this, response) );
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			IMessageResponse response = new GetOltGpioResponse();
			return new SendResult( olt.Send(this, response, timeout) );
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			IMessageResponse response = new GetOltGpioResponse();
			return new SendResult( olt.Send(this, response, timeoutMs) );
		}

		public bool Equals(GetOltGpioRequest other)
		{
			if(other == null)
			{
				return false;
			}

			return (
				PinIdx.Equals(other.PinIdx) &&
				true
			);
		}
		/// <summary>
		/// Writes one byte; Unpack and GetByteLength both assume exactly this layout, so all three
		/// must change together.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			writer.Write(PinIdx);
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			PinIdx = reader.ReadByte();
		}
		
		public int GetByteLength()
		{
			int len = 0;

			len += 1;
			return len;
		}
		
		public GetOltGpioRequest Clone()
		{
			GetOltGpioRequest dest = new GetOltGpioRequest();
			dest.PinIdx = this.PinIdx;
			return dest;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Copies only the pin index, the one field both types share; the descriptor's request
		/// converter calls this.
		/// </summary>
		public SetOltGpioResponse ToSetResponse()
		{
			SetOltGpioResponse dest = new SetOltGpioResponse();
			dest.PinIdx = this.PinIdx;
			return dest;
		}
		
		#endregion
		#region Sub Class: SendResult
		public sealed class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				:base(result)
			{
				// The ID check runs only on success; if a successful send returns a reply for a
				// different pin, the constructor throws IDFieldMismatchException instead of
				// producing a result.
				if(base.IsSuccess)
				{
					if(! Request.PinIdx.Equals(Response.PinIdx))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! PinIdx value was {0}, is now {1}", Request.PinIdx, Response.PinIdx));
					}
				}
			}
			public new GetOltGpioRequest Request
			{
				get
				{
					// Send always builds the result from a send of this request type, so the cast
					// matches.
					return (GetOltGpioRequest)base.Request;
				}
			}

			public new GetOltGpioResponse Response
			{
				get
				{
					return (GetOltGpioResponse)base.Response;
				}
			}
		}
		#endregion
	}
}
