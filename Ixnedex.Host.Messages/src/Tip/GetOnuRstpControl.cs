namespace Ixnedex.Host.Messages.Tip
{
	using System;
	using System.IO;
	using Utilities;
	using Ixnedex.Host.MessageFramework;
	using OltCommunicationLib;



	/// <summary>
	/// GetOnuRstpControlRequest representation
	/// </summary>
	public class GetOnuRstpControlRequest : GetOnuRstpControlRequestBase, IMessageRequest, IEquatable<GetOnuRstpControlRequest>
	{
		#region Constructors

		public GetOnuRstpControlRequest()
			: base() {  }



		public GetOnuRstpControlRequest(MacAddress target)
			: this() {
Target = target;
		}



		#endregion

		#region Properties

		/// <summary>
		/// Must equal the response's MessageID (0xc2) so the reply is paired with this request.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 0xc2; }
		}

		#endregion

		#region Send Methods

		/// <summary>
		/// Sends the Get request
		/// </summary>
		/// <param name="olt">Olt reference</param>
		/// <returns>SendResult object on success</returns>
		/// <exception cref="OltCommunicationLib.OltException">OLT Response</exception>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetOnuRstpControlResponse()));
		}

		/// <summary>
		/// Sends the Get request, throwing exceptions when appropriate
		/// </summary>
		/// <param name="olt">Olt reference</param>
		/// <returns>SendResult object on success</returns>
		/// <exception cref="OltCommunicationLib.MessageFailureException">When the message fails for some non-communication reason</exception>
		/// <exception cref="MessageFrameworkException">When the message could not be encoded, or response could not be decoded</exception>
		/// <exception cref="OltDeviceStatusException">Olt Device Status Exception</exception>
		/// <exception cref="TimeoutException">TimeoutException</exception>
		/// <exception cref="IDFieldMismatchException">When the response target mismatches</exception>
		/// <exception cref="OltCommunicationLib.OltException">OLT Response</exception>
		public SendResult Send(OltCommunication olt)
		{
			// Send wraps TrySend and then throws for any error recorded in the result.
			SendResult results = TrySend(olt);
			results.ThrowErrorExceptions();
			return results;
		}

		/// <summary>
		/// Sends the Get request
		/// </summary>
		/// <param name="olt">Olt reference</param>
		/// <param name="timeout">Response Timeout</param>
		/// <returns>SendResult object on success</returns>
		/// <exception cref="OltCommunicationLib.OltException">OLT Response</exception>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			// Same as TrySend(olt) with a TimeSpan deadline.
			return new SendResult(olt.Send(this, new GetOnuRstpControlResponse(), timeout));
		}

		/// <summary>
		/// Sends the Get request, throwing exceptions when appropriate
		/// </summary>
		/// <param name="olt">Olt reference</param>
		/// <param name="timeout">Response Timeout</param>
		/// <returns>SendResult object on success</returns>
		/// <exception cref="OltCommunicationLib.MessageFailureException">When the message fails for some non-communication reason</exception>
		/// <exception cref="MessageFrameworkException">When the message could not be encoded, or response could not be decoded</exception>
		/// <exception cref="OltDeviceStatusException">Olt Device Status Exception</exception>
		/// <exception cref="TimeoutException">TimeoutException</exception>
		/// <exception cref="IDFieldMismatchException">When the response target mismatches</exception>
		/// <exception cref="OltCommunicationLib.OltException">OLT Response</exception>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult results = TrySend(olt, timeout);
			results.ThrowErrorExceptions();
			return results;
		}

		/// <summary>
		/// Sends the Get request
		/// </summary>
		/// <param name="olt">Olt reference</param>
		/// <param name="timeoutMs">TimeoutMs value</param>
		/// <returns>SendResult object on success</returns>
		/// <exception cref="OltCommunicationLib.OltException">OLT Response</exception>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			// Same as TrySend(olt) with the deadline given in milliseconds.
			return new SendResult(olt.Send(this, new GetOnuRstpControlResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends the Get request, throwing exceptions when appropriate
		/// </summary>
		/// <param name="olt">Olt reference</param>
		/// <param name="timeoutMs">TimeoutMs value</param>
		/// <returns>SendResult object on success</returns>
		/// <exception cref="OltCommunicationLib.MessageFailureException">When the message fails for some non-communication reason</exception>
		/// <exception cref="MessageFrameworkException">When the message could not be encoded, or response could not be decoded</exception>
		/// <exception cref="OltDeviceStatusException">Olt Device Status Exception</exception>
		/// <exception cref="TimeoutException">TimeoutException</exception>
		/// <exception cref="IDFieldMismatchException">When the response target mismatches</exception>
		/// <exception cref="OltCommunicationLib.OltException">OLT Response</exception>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult results = TrySend(olt, timeoutMs);
			results.ThrowErrorExceptions();
			return results;
		}

		#endregion Send Methods

		#region Packing Methods

		public bool Equals(GetOnuRstpControlRequest other)
		{
			if (((object)other) == null)
				return false;

			if (!base.Equals(other)) return false;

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



		#endregion

		#region IHasByteLength

		public override int GetByteLength()
		{
			int length = base.GetByteLength();

			return length;
		}

		#endregion

		#region IClonable

		public GetOnuRstpControlRequest Clone()
		{
			GetOnuRstpControlRequest ret = new GetOnuRstpControlRequest();

			// Only Target is copied, since the request carries no other fields.
			ret.Target = Target.Clone();
			return ret;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion IClonable

		#region Response Converters

		/// <summary>
		/// The set response copies only Target, since this request holds no settings.
		/// </summary>
		public SetOnuRstpControlResponse ToSetResponse()
		{
			SetOnuRstpControlResponse ret = new SetOnuRstpControlResponse();
			ret.Target = Target.Clone();
			return ret;
		}

		#endregion Response Converters

		#region Send Result

		/// <summary>
		/// This class provides a wrapped result object from the Get method, which provides additional convenience functions.
		/// </summary>
		public new class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// A successful reply for a different ONU throws, even from the Try methods, since
				// the constructor runs before any caller check.
				if (IsSuccess && !Request.Target.Equals(Response.Target))
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
			}



			/// <summary>
			/// Typed views over the base result; the casts hold because the Send methods always
			/// pass a request and response of these types.
			/// </summary>
			public new GetOnuRstpControlRequest Request
			{
				get
				{
					return (GetOnuRstpControlRequest)base.Request;
				}
			}

			public new GetOnuRstpControlResponse Response
			{
				get
				{
					return (GetOnuRstpControlResponse)base.Response;
				}
			}
		}

		#endregion Send Result
	}

	/// <summary>
	/// GetOnuRstpControlResponse representation
	/// </summary>
	public class GetOnuRstpControlResponse : GetOnuRstpControlResponseBase, IMessageResponse, IEquatable<GetOnuRstpControlResponse>
	{
		#region Constructors

		public GetOnuRstpControlResponse()
			: base() {  }

		#endregion

		#region Properties

		/// <summary>
		/// Shares 0xc2 with the request.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 0xc2; }
		}

		#endregion

		#region Packing Methods

		public bool Equals(GetOnuRstpControlResponse other)
		{
			if (((object)other) == null)
				return false;

			if (!base.Equals(other)) return false;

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



		#endregion

		#region IHasByteLength

		public override int GetByteLength()
		{
			int length = base.GetByteLength();

			return length;
		}

		#endregion

		#region IClonable

		public GetOnuRstpControlResponse Clone()
		{
			// Target and Ports are cloned; the other fields are copied by value.
			GetOnuRstpControlResponse ret = new GetOnuRstpControlResponse();

			ret.Target = Target.Clone();
			ret.BridgePri = BridgePri;
			ret.BridgeMode = BridgeMode;
			ret.Reserved = Reserved;
			ret.MaxAgeWhenRoot = MaxAgeWhenRoot;
			ret.HelloTimeWhenRoot = HelloTimeWhenRoot;
			ret.ForwardDelayWhenRoot = ForwardDelayWhenRoot;
			ret.Ports = Ports.Clone();
			return ret;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion IClonable

		#region Request Converters

		/// <summary>
		/// Builds a set request holding the same settings, so a read value can be changed and
		/// written back; Reserved is carried over unchanged.
		/// </summary>
		public SetOnuRstpControlRequest ToSetRequest()
		{
			SetOnuRstpControlRequest ret = new SetOnuRstpControlRequest();
			ret.Target = Target.Clone();
			ret.BridgePri = BridgePri;
			ret.BridgeMode = BridgeMode;
			ret.Reserved = Reserved;
			ret.MaxAgeWhenRoot = MaxAgeWhenRoot;
			ret.HelloTimeWhenRoot = HelloTimeWhenRoot;
			ret.ForwardDelayWhenRoot = ForwardDelayWhenRoot;
			ret.Ports = Ports.Clone();
			return ret;
		}

		#endregion Request Converters
	}
}
