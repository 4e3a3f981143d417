/*
 * Request for message 131, carrying AltEthType, UseUp and UseDown. It inherits their storage,
 * change notification and 4-byte layout from GetAdditionalVlanEthertypeResponseBase, so it packs
 * exactly like the Get response. Send and TrySend pair it with an empty
 * SetAdditionalVlanEthertypeResponse. ToGetResponse lets the descriptor turn it into the matching
 * Get response.
 */
using System;
using System.IO;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Version1
{
	#region Request

	/// <summary>
	/// Sets the Alternative Ethertype to be used instead of standard 0x8100
	/// </summary>
	public class SetAdditionalVlanEthertypeRequest : GetAdditionalVlanEthertypeResponseBase, Ixnedex.Host.MessageFramework.IMessageRequest, ICloneable, IEquatable<SetAdditionalVlanEthertypeRequest>
	{
		public SetAdditionalVlanEthertypeRequest()
		{
		}

		public SetAdditionalVlanEthertypeRequest(
				ushort AltEthType,
				bool UseUp,
				bool UseDown
				)
			: this()
		{
				// Values go through the inherited setters after the base constructor has set all
				// three to their defaults.
				this.AltEthType = AltEthType;
				this.UseUp = UseUp;
				this.UseDown = UseDown;
		}
			
		#region Message-Specific
		ushort MessageFramework.IMessagePart.MessageID
		{
			get
			{
				return 131;
			}
		}
		#endregion

		#region Send Synchronously
		/// <summary>
		/// TrySend returns the result as OltCommunication reports it; Send also calls
		/// ThrowErrorExceptions. The overloads differ only in the timeout passed on.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetAdditionalVlanEthertypeResponse()));
		}
		public SendResult Send(OltCommunication olt)
		{
			SendResult p = TrySend(olt);
			p.ThrowErrorExceptions();
			return p;
		}
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetAdditionalVlanEthertypeResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult p = TrySend(olt, timeout);
			p.ThrowErrorExceptions();
			return p;
		}
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetAdditionalVlanEthertypeResponse(), timeoutMs));
		}
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult p = TrySend(olt, timeoutMs);
			p.ThrowErrorExceptions();
			return p;
		}
		
		#endregion

		/// <summary>
		/// new hides rather than overrides, and the comparison falls to the base, which checks the
		/// three inherited values.
		/// </summary>
		public new bool Equals(SetAdditionalVlanEthertypeRequest other)
		{
			if (other == null)
			{
				return false;
			}
			return base.Equals(other as GetAdditionalVlanEthertypeResponseBase);
		}


		/// <summary>
		/// Adds nothing to the base layout: AltEthType as two little-endian bytes, then UseUp and
		/// UseDown as one byte each. Example: 0x1234 with UseUp true and UseDown false packs as 34
		/// 12 01 00.
		/// </summary>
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
			int length = base.GetByteLength();
			return length;
		}
		
		/// <summary>
		/// All three fields are value types, so copying them yields an independent request.
		/// </summary>
		public SetAdditionalVlanEthertypeRequest Clone()
		{
			var result = new SetAdditionalVlanEthertypeRequest();
			result.AltEthType = this.AltEthType;
			result.UseUp = this.UseUp;
			result.UseDown = this.UseDown;
			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Used by the descriptor's request converter; copies the three values into a new Get
		/// response.
		/// </summary>
		public GetAdditionalVlanEthertypeResponse ToGetResponse()
		{
			var response = new GetAdditionalVlanEthertypeResponse();
			response.AltEthType = AltEthType;
			response.UseUp = UseUp;
			response.UseDown = UseDown;
			return response;
		}

		/// <summary>
		/// Unlike the I2C read result, this SendResult does no ID-field check and only adds typed
		/// Request and Response.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
			}

			public new SetAdditionalVlanEthertypeRequest Request
			{
				get
				{
					return (SetAdditionalVlanEthertypeRequest)base.Request;
				}
			}
			public new SetAdditionalVlanEthertypeResponse Response
			{
				get
				{
					return (SetAdditionalVlanEthertypeResponse)base.Response;
				}
			}
		}
	}
	
	#endregion

}
