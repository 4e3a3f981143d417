/*
 * Builds the request for message 236, which carries no fields of its own, and sends it over an
 * OltCommunication. Every send passes a new GetTelbezoConfigurationResponse to olt.Send alongside
 * the request and wraps the result in the nested SendResult, which exposes typed Request and
 * Response. Packing, length and equality all defer to the base class, which writes nothing and
 * reports zero bytes, so the message body is empty.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	#region class GetTelbezoConfigurationRequest implementation
	/// <summary>
	/// Message 236 asks the controller for its TELBEZO configuration. Each Send overload calls the
	/// matching TrySend and then raises any error result.
	/// </summary>
	public class GetTelbezoConfigurationRequest : GetTelbezoConfigurationRequestBase, IMessageRequest, ICloneable, IEquatable<GetTelbezoConfigurationRequest>
	{
		public GetTelbezoConfigurationRequest()
		{
		}

		#region IMessagePart Members
		/// <summary>
		/// Explicit implementation, so the ID 236 is seen only through an IMessagePart reference
		/// and not on the class itself.
		/// </summary>
		ushort IMessagePart.MessageID  
		{ 
			get 
			{ 
				return 236; 
			} 
		}
		#endregion

		#region Send methods
		/// <summary>
		/// A new response object is made for each call, so two sends never share one reply
		/// instance. Errors are left in the returned result for the caller to check.
		/// </summary>
		public GetTelbezoConfigurationRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetTelbezoConfigurationResponse()));
		}
		public GetTelbezoConfigurationRequest.SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			GetTelbezoConfigurationRequest.SendResult result=TrySend(olt);
			((OltCommunicationLib.SendRawMessageResponse)result).ThrowErrorExceptions();
			return result;
		}
		/// <summary>
		/// The TimeSpan and int-millisecond overloads differ only in the timeout argument passed
		/// through to olt.Send.
		/// </summary>
		public GetTelbezoConfigurationRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetTelbezoConfigurationResponse(), timeout));
		}
		public GetTelbezoConfigurationRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
		{
			GetTelbezoConfigurationRequest.SendResult result=TrySend(olt, timeout);
			((OltCommunicationLib.SendRawMessageResponse)result).ThrowErrorExceptions();
			return result;
		}
		public GetTelbezoConfigurationRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetTelbezoConfigurationResponse(), timeoutMs));
		}
		public GetTelbezoConfigurationRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			GetTelbezoConfigurationRequest.SendResult result=TrySend(olt, timeoutMs);
			((OltCommunicationLib.SendRawMessageResponse)result).ThrowErrorExceptions();
			return result;
		}
		#endregion

		/// <summary>
		/// With no fields of its own, this is true for any non-null request, because the base check
		/// only tests for null.
		/// </summary>
		public bool Equals(GetTelbezoConfigurationRequest other) 
        {
            if (other == null) { return false; }

			if (!base.Equals(other)) {return false;}
        
			return true;
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Stays 0, since the base adds no bytes and this class adds none.
		/// </summary>
		public override int GetByteLength()
		{
			int __length = base.GetByteLength();

			return __length;
		}
		#region Clone

		/// <summary>
		/// Nothing needs copying, because the request holds no state; a new instance is equal to
		/// the original under Equals.
		/// </summary>
		public GetTelbezoConfigurationRequest Clone()
		{
			GetTelbezoConfigurationRequest __copy = new GetTelbezoConfigurationRequest();
			return __copy;
		}

		object ICloneable.Clone()
		{ return Clone(); }
		#endregion


		/// <summary>
		/// Request and Response hide the base members with new, so callers holding the base
		/// SendMessageResponse type still see the untyped values. Each cast returns null when the
		/// base value is null, and throws InvalidCastException when it holds some other type.
		/// </summary>
		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse __result) : base(__result) {}

			public new GetTelbezoConfigurationRequest Request
			{
				get
				{
					return (GetTelbezoConfigurationRequest)base.Request;
				}
			}

			
			public new GetTelbezoConfigurationResponse Response
			{
				get
				{
					return (GetTelbezoConfigurationResponse)base.Response;
				}
			}

		}
		/// <summary>
		/// Returns an empty SetTelbezoConfigurationResponse; nothing from this request is copied
		/// into it.
		/// </summary>
		public SetTelbezoConfigurationResponse ToSetResponse()
		{
		    SetTelbezoConfigurationResponse c = new SetTelbezoConfigurationResponse();
			return c;
		}
    }
    #endregion
}
