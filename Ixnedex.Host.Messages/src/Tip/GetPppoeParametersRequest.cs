/*
 * Builds the Get PPPoE Parameters request (message 510), which adds no payload of its own. Each
 * send passes a fresh GetPppoeParametersResponse to OltCommunication.Send and wraps the outcome in
 * a typed SendResult. TrySend returns failures inside the result. Send calls ThrowErrorExceptions
 * on that result. Packing, byte length and equality all defer to the base class.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Get the PPPoE Parameters
	/// </summary>
	public class GetPppoeParametersRequest : GetPppoeParametersRequestBase, IMessageRequest, IEquatable<GetPppoeParametersRequest>, System.ICloneable
	{
		#region Constructor
		public GetPppoeParametersRequest()
		{
		}
		#endregion
		#region IMessagePart Members
		/// <summary>
		/// Implemented explicitly, so the ID is only visible through IMessagePart. It matches the
		/// descriptor's ID 510.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 510; }
		}
		#endregion
		#region Olt Send
		/// <summary>
		/// The empty response object is handed to olt.Send together with the request. The result
		/// exposes it again through SendResult.Response.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetPppoeParametersResponse()));
		}
		/// <summary>
		/// Same as TrySend, but an error result raises its exception through ThrowErrorExceptions
		/// instead of being returned.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		/// <summary>
		/// Same as the parameterless TrySend, but passes a TimeSpan timeout through to olt.Send.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetPppoeParametersResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		/// <summary>
		/// Same as the other TrySend overloads, but the timeout is given in milliseconds.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetPppoeParametersResponse(), timeoutMs));
		}
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		/// <summary>
		/// Hides the base Request and Response properties with typed versions. Each one casts the
		/// base value, which throws InvalidCastException if the base holds a different type.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
			}
			public new GetPppoeParametersRequest Request
			{
				get { return (GetPppoeParametersRequest)base.Request; }
			}
			public new GetPppoeParametersResponse Response
			{
				get { return (GetPppoeParametersResponse)base.Response; }
			}
		}
		#endregion
		#region IEquatable<GetPppoeParametersRequest> Members
		/// <summary>
		/// A null argument returns false. Any other argument is compared by the base class's
		/// Equals.
		/// </summary>
		public bool Equals(GetPppoeParametersRequest other)
		{
			if (other == null)
			{
				return false;
			}
			return base.Equals(other);
		}
		#endregion
		#region IBytePackable Members
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		#endregion
		#region IHasByteLength Members
		public override int GetByteLength()
		{
			int result = base.GetByteLength();
			return result;
		}
		#endregion
		#region ICloneable Members
		/// <summary>
		/// Returns a new request without copying any state from this one.
		/// </summary>
		public GetPppoeParametersRequest Clone()
		{
			GetPppoeParametersRequest result = new GetPppoeParametersRequest();
			return result;
		}
		object System.ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		#region Conversion
		/// <summary>
		/// Used by the descriptor's request converter. It returns a new SetPppoeParametersResponse
		/// with nothing copied from this request.
		/// </summary>
		public SetPppoeParametersResponse ToSetResponse()
		{
			SetPppoeParametersResponse result = new SetPppoeParametersResponse();
			return result;
		}
		#endregion
	}
}
