/*
 * Defines the request and response for message 134, neither of which carries a payload. The
 * request gains TrySend and Send overloads: no timeout, a TimeSpan timeout or a millisecond
 * timeout. Each TrySend passes the request and a new empty response to OltCommunication.Send and
 * wraps the outcome in SendResult. Each Send calls the matching TrySend, then
 * ThrowErrorExceptions, and returns the result only if nothing was thrown. SendResult re-exposes
 * Request and Response under their concrete types.
 */
namespace Ixnedex.Host.Messages.Version1
{
	using System;

	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.OltCommunicationLib;
	using Ixnedex.Host.Messages.Version1.Structures;
	using Utilities;

	partial class ResetOltStatisticCountersRequest
	{
		/// <summary>
		/// Must agree with the 134 given to the descriptor and reported by the response.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return (ushort) 134 ; }
		}
	}

	public partial class ResetOltStatisticCountersRequest
	{
		public SendResult TrySend(OltCommunication olt)
		{
			// A new response object is created for each send so that no state is reused between
			// calls.
			return new SendResult(
				olt.Send(this, new ResetOltStatisticCountersResponse()));
		}

		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(
				olt.Send(this, new ResetOltStatisticCountersResponse(), timeout));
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
				olt.Send(this, new ResetOltStatisticCountersResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Unlike the ONU variant, it checks no ID fields, because neither message has any.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
			}

			public new ResetOltStatisticCountersRequest Request
			{
				// The cast holds because TrySend always pairs this request type with this response
				// type.
				get { return (ResetOltStatisticCountersRequest)base.Request; }
			}

			public new ResetOltStatisticCountersResponse Response
			{
				get { return (ResetOltStatisticCountersResponse)base.Response; }
			}
		}
	}

	public partial class ResetOltStatisticCountersRequest
		: PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<ResetOltStatisticCountersRequest>
	{
		public ResetOltStatisticCountersRequest()
		{
		}




		/// <summary>
		/// With no fields, any non-null instance is equal to any other.
		/// </summary>
		public bool Equals(ResetOltStatisticCountersRequest other)
		{
			if (other == null)
			{
				return false;
			}
			return
				true;
		}

		#region Packable methods

		public override void Pack(System.IO.BinaryWriter writer)
		{
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
		}

		/// <summary>
		/// Stays zero to match the empty Pack.
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0;

			return length;
		}

		#endregion

		public ResetOltStatisticCountersRequest Clone()
		{
			var result = new ResetOltStatisticCountersRequest();

			return result;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}
	}

	partial class ResetOltStatisticCountersResponse : IMessagePart
	{
		/// <summary>
		/// Same ID as the request, which is how the pair is matched.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return (ushort) 134 ; }
		}
	}

	public partial class ResetOltStatisticCountersResponse
		: PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<ResetOltStatisticCountersResponse>
	{
		public ResetOltStatisticCountersResponse()
		{
		}




		/// <summary>
		/// Any non-null response equals any other, since there is no payload.
		/// </summary>
		public bool Equals(ResetOltStatisticCountersResponse other)
		{
			if (other == null)
			{
				return false;
			}
			return
				true;
		}

		#region Packable methods

		public override void Pack(System.IO.BinaryWriter writer)
		{
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
		}

		public virtual int GetByteLength()
		{
			int length = 0;

			return length;
		}

		#endregion

		public ResetOltStatisticCountersResponse Clone()
		{
			var result = new ResetOltStatisticCountersResponse();

			return result;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}
	}
}
