/*
 * Builds and sends the write that sets a port's multicast stripping, using the same three fields
 * and the same packing order as the Get response but under message ID 307. Send passes this
 * request and a blank Set response to an OltCommunication instance and wraps the outcome in
 * SendResult, which on success checks that the reply names the same TargetPort. ToGetResponse
 * turns the request back into a Get response that carries the same values.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
namespace Ixnedex.Host.Messages.Tip
{
#region Message/Request

	public sealed class SetTelbezoPortMulticastStrippingRequest : PackableBase, IMessageRequest, IEquatable<SetTelbezoPortMulticastStrippingRequest>
	{
		private Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel targetPort;
		private byte reserved;
		private bool stripVlanTag;
		

		public SetTelbezoPortMulticastStrippingRequest()
			:base()

		{
			targetPort = new Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel();
			reserved  = 0;
			stripVlanTag  = false;
		}
		
		/// <summary>
		/// Runs the default constructor first so every field has a value, then assigns through the
		/// properties, so a null targetPort throws ArgumentNullException.
		/// </summary>
		public SetTelbezoPortMulticastStrippingRequest(Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel targetPort, byte reserved, bool stripVlanTag)
			:this()
		{
			TargetPort = targetPort;
			Reserved = reserved;
			StripVlanTag = stripVlanTag;
		}

		#region Field Properties

		public Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel TargetPort
		{
			get { return targetPort; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();

				targetPort = value;
			}
		}

		public byte Reserved
		{
			get { return reserved; }
			set { reserved  = value; }
		}

		public bool StripVlanTag
		{
			get { return stripVlanTag; }
			set { stripVlanTag  = value; }
		}
		
		#endregion

		ushort IMessagePart.MessageID
		{
			get { return (ushort)307; }
		}
		
		
		/// <summary>
		/// Sends the request and waits for a response with the default timeout.
		/// </summary>
		public SendResult Send( OltCommunication olt)
		{
			// Each call creates a new, empty Set response and passes it along as the reply object.
			return new SendResult(olt.Send(this, new SetTelbezoPortMulticastStrippingResponse()));
		}
		
		/// <summary>
		/// Sends the request and waits for a response with a custom timeout.
		/// </summary>
		public SendResult Send( OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetTelbezoPortMulticastStrippingResponse(), timeout));
		}
		
		/// <summary>
		/// Sends the request and waits for a response with a custom timeout in miliseconds.
		/// </summary>
		public SendResult Send( OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetTelbezoPortMulticastStrippingResponse(), timeoutMs));
		}
		

		public sealed class SendResult : OltCommunicationLib.SendMessageResponse
		{
			/// <summary>
			/// When IsSuccess is false the port check is skipped. On success, a port that differs
			/// throws IDFieldMismatchException, with both label values in its message text.
			/// </summary>
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
				//validate ID fields
				if (this.IsSuccess)
				{
					if(!this.Request.TargetPort.Equals(this.Response.TargetPort))
						throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", this.Request.TargetPort, this.Response.TargetPort));
				}
			}

			public new SetTelbezoPortMulticastStrippingRequest Request
			{
				// Casting through object lets the base class's Request be cast to this concrete
				// type, and the cast throws InvalidCastException if the base holds some other
				// type.
				get { return (SetTelbezoPortMulticastStrippingRequest)(object)base.Request; }
			}

			public new SetTelbezoPortMulticastStrippingResponse Response
			{
				get { return (SetTelbezoPortMulticastStrippingResponse)(object)base.Response; }
			}
		}
		
		public bool Equals(SetTelbezoPortMulticastStrippingRequest other)
		{
			if (other == null)
				return false;

			if (!this.TargetPort.Equals(other.TargetPort)) return false; 
			if (!this.Reserved.Equals(other.Reserved)) return false; 
			if (!this.StripVlanTag.Equals(other.StripVlanTag)) return false; 
			return true;
		}

		public override void Pack(BinaryWriter writer)
		{
			this.TargetPort.Pack((BinaryWriter)writer);
			writer.Write((byte)this.Reserved);
			writer.Write((bool)this.StripVlanTag);
		}

		public override void Unpack(BinaryReader reader)
		{
			this.TargetPort.Unpack((BinaryReader)reader);
			this.Reserved = (byte)reader.ReadByte();
			this.StripVlanTag = (bool)reader.ReadBoolean();
		}
		
		/// <summary>
		/// Adds the label length to one byte each for Reserved and the bool, matching Pack, so this
		/// request has the same layout as the Get response.
		/// </summary>
		public int GetByteLength()
		{
			int retVal = 0;
			retVal += this.TargetPort.GetByteLength();
			retVal += sizeof(byte);
			retVal += sizeof(byte);
			return retVal;
		}
		
		public SetTelbezoPortMulticastStrippingRequest Clone()
		{
			var clone = new SetTelbezoPortMulticastStrippingRequest();
			clone.TargetPort = this.TargetPort.Clone();
			clone.Reserved = this.Reserved;
			clone.StripVlanTag = this.StripVlanTag;
			return clone;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
#region Request/Response Specific
		/// <summary>
		/// Copies all three fields into a new Get response, with the port label taken through
		/// Clone().
		/// </summary>
		public GetTelbezoPortMulticastStrippingResponse ToGetResponse()
		{
			var response = new GetTelbezoPortMulticastStrippingResponse();
			response.TargetPort= this.TargetPort.Clone();
			response.Reserved= this.Reserved;
			response.StripVlanTag= this.StripVlanTag;
			return response;
		}
#endregion

	}
	
#endregion

}
