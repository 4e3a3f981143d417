/*
 * Represents the message 73 request that sets a GPIO pin's direction and level. It shares the
 * three-byte layout of GetOltGpioResponse (pin index, direction byte, bool byte), so either can be
 * converted into the other field for field. Sending passes the link a new SetOltGpioResponse. On
 * success, the nested SendResult checks that the reply carries the same pin index.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetOltGpioRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<SetOltGpioRequest>
	{
		#region Constructors
		public SetOltGpioRequest()
			:base()
		{
			pinIdx = 0;
			dir = OltLegacyGpioDir.Input;
			val = false;
		}
		
		/// <summary>
		/// Chains to the parameterless constructor first; its defaults are then overwritten by
		/// these assignments.
		/// </summary>
		public SetOltGpioRequest(byte pinIdx, OltLegacyGpioDir dir, bool val)
			:this()
		{
			PinIdx = pinIdx;
			Dir = dir;
			Val = val;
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
		private OltLegacyGpioDir dir;
		public OltLegacyGpioDir Dir 
		{
			get
			{
				return this.dir; 
			}
			set
			{
				this.dir = value; 
			}
		}
		private bool val;
		public bool Val 
		{
			get
			{
				return this.val; 
			}
			set
			{
				this.val = value; 
			}
		}
		ushort IMessagePart.MessageID
		{
			get
			{
				// The set pair uses 73, the ID the GPIO descriptor's converters name as the
				// target.
				return 73; 
			}
		}
		#endregion
		
		#region Methods
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			IMessageResponse response = new SetOltGpioResponse();
			return new SendResult( olt.Send(this, response) );
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			IMessageResponse response = new SetOltGpioResponse();
			return new SendResult( olt.Send(this, response, timeout) );
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			IMessageResponse response = new SetOltGpioResponse();
			return new SendResult( olt.Send(this, response, timeoutMs) );
		}

		public bool Equals(SetOltGpioRequest other)
		{
			if(other == null)
			{
				return false;
			}

			return (
				PinIdx.Equals(other.PinIdx) &&
				Dir.Equals(other.Dir) &&
				Val.Equals(other.Val) &&
				true
			);
		}
		/// <summary>
		/// Byte layout is pin index, direction as one byte, then value as one byte (1 or 0), for
		/// the three bytes GetByteLength reports.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			writer.Write(PinIdx);
			writer.Write((byte)Dir);
			writer.Write(Val);
		}
		
		/// <summary>
		/// Reads in the same order Pack writes; ReadBoolean treats any nonzero byte as true.
		/// </summary>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			PinIdx = reader.ReadByte();
			Dir = (OltLegacyGpioDir)reader.ReadByte();
			Val = reader.ReadBoolean();
		}
		
		public int GetByteLength()
		{
			int len = 0;

			len += 1;
			len += 1;
			len += 1;
			return len;
		}
		
		public SetOltGpioRequest Clone()
		{
			SetOltGpioRequest dest = new SetOltGpioRequest();
			dest.PinIdx = this.PinIdx;
			dest.Dir = this.Dir;
			dest.Val = this.Val;
			return dest;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Copies all three fields into a GetOltGpioResponse, the reverse of
		/// GetOltGpioResponse.ToSetRequest.
		/// </summary>
		public GetOltGpioResponse ToGetResponse()
		{
			GetOltGpioResponse dest = new GetOltGpioResponse();
			dest.PinIdx = this.PinIdx;
			dest.Dir = this.Dir;
			dest.Val = this.Val;
			return dest;
		}
		
		#endregion
		#region Sub Class: SendResult
		public sealed class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				:base(result)
			{
				// The set reply echoes only the pin index, so that is the only field compared; a
				// failed send skips the check, and the result is returned as it stands.
				if(base.IsSuccess)
				{
					if(! Request.PinIdx.Equals(Response.PinIdx))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! PinIdx value was {0}, is now {1}", Request.PinIdx, Response.PinIdx));
					}
				}
			}
			public new SetOltGpioRequest Request
			{
				get
				{
					return (SetOltGpioRequest)base.Request;
				}
			}

			public new SetOltGpioResponse Response
			{
				get
				{
					return (SetOltGpioResponse)base.Response;
				}
			}
		}
		#endregion
	}
}
