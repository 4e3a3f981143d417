/*
 * Defines the Get request that asks for the active PON interface administration of one ONU,
 * identified by the TargetOnu field it inherits from its base. Sending goes through the TrySend
 * and Send overloads, which pair the request with a new
 * GetTelbezo21ActivePonInterfaceAdministrationResponse. The nested SendResult then checks that a
 * successful response names the same ONU. Packing, equality and length all defer to the base
 * class, and ToSetResponse derives the matching Set response from the ID field.
 */
using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetTelbezo21ActivePonInterfaceAdministrationRequest :
		GetTelbezo21ActivePonInterfaceAdministrationRequestBase,
		IMessageRequest,
		ICloneable,
		IEquatable<GetTelbezo21ActivePonInterfaceAdministrationRequest>
	{
		public GetTelbezo21ActivePonInterfaceAdministrationRequest()
		{
		}
		
		/// <summary>
		/// Sets TargetOnu through the base setter after the default constructor has run.
		/// </summary>
		public GetTelbezo21ActivePonInterfaceAdministrationRequest(MacAddress targetOnu) : this()
		{
			TargetOnu = targetOnu;
		}


		#region Send

		ushort IMessagePart.MessageID
		{
			get { return (ushort)OltCommunicationLib.OpCodesTip.GetTelbezo21ActivePonInterfaceAdministrationRequest; }
		}


		public class SendResult :
			SendMessageResponse
		{
			/// <summary>
			/// The check runs while the result is built inside TrySend, so TrySend can throw
			/// IDFieldMismatchException even though it otherwise reports errors in the result. For
			/// example, a request for ONU A that is answered successfully for ONU B throws, with
			/// both values in the message. Failed results skip the check.
			/// </summary>
			internal SendResult(SendMessageResponse result) :
				base(result)
			{
				// Verify that response context matches request context:
				if (IsSuccess && !Request.TargetOnu.Equals(Response.TargetOnu))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}",
					                                                 Request.TargetOnu,
					                                                 Response.TargetOnu));
				}
			}

			public new GetTelbezo21ActivePonInterfaceAdministrationRequest Request
			{
				get { return (GetTelbezo21ActivePonInterfaceAdministrationRequest)base.Request; }
			}

			public new GetTelbezo21ActivePonInterfaceAdministrationResponse Response
			{
				get { return (GetTelbezo21ActivePonInterfaceAdministrationResponse)base.Response; }
			}
		}


		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(
				olt.Send(this, new GetTelbezo21ActivePonInterfaceAdministrationResponse())
				);
		}

		/// <summary>
		/// TrySend followed by ThrowErrorExceptions; the ID check in SendResult has already run
		/// before that call.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(
				olt.Send(this, new GetTelbezo21ActivePonInterfaceAdministrationResponse(), timeout)
				);
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}


		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(
				olt.Send(this, new GetTelbezo21ActivePonInterfaceAdministrationResponse(), timeoutMs)
				);
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#endregion


		#region Equality

		public bool Equals(GetTelbezo21ActivePonInterfaceAdministrationRequest other)
		{
			if (other == null) return false;
			return
				base.Equals(other);
		}

		#endregion


		#region Pack/Unpack
		
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Base local fields:
			base.Pack(writer);
			
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			// Base local fields:
			base.Unpack(reader);
			
		}

		public override int GetByteLength()
		{
			int length = 0;

			// Base local fields:
			length += base.GetByteLength();

			return length;
		}
		#endregion


		#region Clone
		/// <summary>
		/// Declared new, so it hides an inherited Clone member; the copy receives a clone of
		/// TargetOnu rather than the same instance.
		/// </summary>
		public new GetTelbezo21ActivePonInterfaceAdministrationRequest Clone()
		{
			GetTelbezo21ActivePonInterfaceAdministrationRequest item = new GetTelbezo21ActivePonInterfaceAdministrationRequest();

			// Clone local fields:
			item.TargetOnu = TargetOnu.Clone();

			return item;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion


		/// <summary>
		/// Creates a matching SetTelbezo21ActivePonInterfaceAdministrationResponse instance.
		/// </summary>
		public SetTelbezo21ActivePonInterfaceAdministrationResponse ToSetResponse()
		{
			// Only the ID field is carried over, as a clone.
			SetTelbezo21ActivePonInterfaceAdministrationResponse item = new SetTelbezo21ActivePonInterfaceAdministrationResponse();

			// Copy ID Fields (if present):
			item.TargetOnu = this.TargetOnu.Clone();

			return item;
		}

	}
}
