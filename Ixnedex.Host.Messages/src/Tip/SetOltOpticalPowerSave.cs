/*
 * Defines message 633, which sets an OLT port's optical power-save settings, as a request/response
 * pair. The request takes its fields and wire layout from GetOltOpticalPowerSaveResponseBase, so
 * it carries what a get response carries. The response takes its layout from the get request base,
 * and its Clone and ToGetRequest copy only Port. Send and TrySend hand the request and a fresh
 * empty response to OltCommunication.Send and wrap the outcome in SendResult, which checks that
 * the Port in the reply matches the one sent.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public class SetOltOpticalPowerSaveRequest : GetOltOpticalPowerSaveResponseBase, IMessageRequest
	{
		public SetOltOpticalPowerSaveRequest() : base() {}

		/// <summary>
		/// Chains to the parameterless constructor first, so the base defaults exist before each
		/// setting is assigned through its property.
		/// </summary>
		public SetOltOpticalPowerSaveRequest(PortLabel port, bool enabled, uint sleepAfterNoTrafficForMs, uint offTimeMs, uint minOnTimeMs, uint minOnuOffTimeMs, uint sleepCheckTimerMs, uint timeForOnuToBeginToSleepms, uint graceTimeAfterWakeupForOnuToReturnMs)
			: this()
		{
			this.Port = port;
			this.Enabled = enabled;
			this.SleepAfterNoTrafficForMs = sleepAfterNoTrafficForMs;
			this.OffTimeMs = offTimeMs;
			this.MinOnTimeMs = minOnTimeMs;
			this.MinOnuOffTimeMs = minOnuOffTimeMs;
			this.SleepCheckTimerMs = sleepCheckTimerMs;
			this.TimeForOnuToBeginToSleepms = timeForOnuToBeginToSleepms;
			this.GraceTimeAfterWakeupForOnuToReturnMs = graceTimeAfterWakeupForOnuToReturnMs;
		}
		#region IMessagePart Members

		/// <summary>
		/// Implemented explicitly; the response returns the same 633, so a request and its reply
		/// share one message ID.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 633; } }

		#endregion

		#region IMessageRequest Members

		/// <summary>
		/// Does not call ThrowErrorExceptions, so an error reply stays in the result for the caller
		/// to inspect; the SendResult constructor can still throw on a Port mismatch.
		/// </summary>
		public SendResult TrySend(OltCommunication olt) {
			return new SendResult(
				olt.Send(
					this,
					new SetOltOpticalPowerSaveResponse()
				)
			);
		}

		/// <summary>
		/// Same as TrySend, then ThrowErrorExceptions turns an error outcome into an exception
		/// before the result is returned.
		/// </summary>
		public SendResult Send(OltCommunication olt) {
			SendResult result = this.TrySend(olt);

			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// TimeSpan-timeout variant of TrySend; each Send overload pairs with the TrySend of the
		/// same parameters.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout) {
			return new SendResult(
				olt.Send(
					this,
					new SetOltOpticalPowerSaveResponse(),
					timeout
				)
			);
		}

		public SendResult Send(OltCommunication olt, System.TimeSpan timeout) {
			SendResult result = this.TrySend(olt, timeout);

			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Millisecond-timeout variant, passed as an int straight to OltCommunication.Send.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(
				olt.Send(
					this,
					new SetOltOpticalPowerSaveResponse(),
					timeoutMs
				)
			);
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = this.TrySend(olt, timeoutMs);

			result.ThrowErrorExceptions();
			return result;
		}
		#endregion

		#region Packing/Unpacking/Length
		#region IEquatable<T> implementation

		#region IEquatable<SetOltOpticalPowerSaveRequest> Members

		/// <summary>
		/// The request adds no fields, so equality is the base comparison; the cast to object makes
		/// the null test a reference test rather than any overloaded ==.
		/// </summary>
		public bool Equals(SetOltOpticalPowerSaveRequest other) {
			if((object)other == null) return false;

			return base.Equals(other);
		}

		#endregion
		#endregion

		/// <summary>
		/// Pack, Unpack and GetByteLength only delegate, so the request's bytes are exactly the
		/// base layout.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer) {
			base.Pack(writer);
		}

		public override void Unpack(System.IO.BinaryReader reader) {
			base.Unpack(reader);
		}

		public override int GetByteLength() {
			int byteLength = base.GetByteLength();
			return byteLength;
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// Hides the base Clone to return the derived type; Port is cloned so the copy shares no
		/// PortLabel, while the bool and uint settings are copied by value.
		/// </summary>
		public new SetOltOpticalPowerSaveRequest Clone() {
			SetOltOpticalPowerSaveRequest other = new SetOltOpticalPowerSaveRequest();
			other.Port = this.Port.Clone();
			other.Enabled = this.Enabled;
			other.SleepAfterNoTrafficForMs = this.SleepAfterNoTrafficForMs;
			other.OffTimeMs = this.OffTimeMs;
			other.MinOnTimeMs = this.MinOnTimeMs;
			other.MinOnuOffTimeMs = this.MinOnuOffTimeMs;
			other.SleepCheckTimerMs = this.SleepCheckTimerMs;
			other.TimeForOnuToBeginToSleepms = this.TimeForOnuToBeginToSleepms;
			other.GraceTimeAfterWakeupForOnuToReturnMs = this.GraceTimeAfterWakeupForOnuToReturnMs;
			return other;
		}

		#region ICloneable Members

		/// <summary>
		/// Routes the untyped ICloneable call to the typed Clone.
		/// </summary>
		object ICloneable.Clone() {
			return this.Clone();
		}

		#endregion

		#endregion

		#region Conversion

		/// <summary>
		/// Maps the set request onto a get response with identical values, with Port cloned so the
		/// two messages stay independent.
		/// </summary>
		public GetOltOpticalPowerSaveResponse ToGetResponse() {
			var messageRequest = new GetOltOpticalPowerSaveResponse();
			messageRequest.Port = this.Port.Clone();
			messageRequest.Enabled = this.Enabled;
			messageRequest.SleepAfterNoTrafficForMs = this.SleepAfterNoTrafficForMs;
			messageRequest.OffTimeMs = this.OffTimeMs;
			messageRequest.MinOnTimeMs = this.MinOnTimeMs;
			messageRequest.MinOnuOffTimeMs = this.MinOnuOffTimeMs;
			messageRequest.SleepCheckTimerMs = this.SleepCheckTimerMs;
			messageRequest.TimeForOnuToBeginToSleepms = this.TimeForOnuToBeginToSleepms;
			messageRequest.GraceTimeAfterWakeupForOnuToReturnMs = this.GraceTimeAfterWakeupForOnuToReturnMs;
			return messageRequest;
		}

		#endregion

		#region SendResult

		/// <summary>
		/// On a successful send the constructor compares the reply's Port with the request's; a
		/// different port throws IDFieldMismatchException, and a failed send skips the check.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				if(base.IsSuccess && !Request.Port.Equals(Response.Port))
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
			}

			/// <summary>
			/// Narrows base.Request to this request type; the cast goes through object first.
			/// </summary>
			public new SetOltOpticalPowerSaveRequest Request {
				get { return (SetOltOpticalPowerSaveRequest)(object)base.Request; }
			}

			public new SetOltOpticalPowerSaveResponse Response {
				get { return (SetOltOpticalPowerSaveResponse)(object)base.Response; }
			}
		}

		#endregion
	}

	/// <summary>
	/// Reply to message 633, laid out as the get request base.
	/// </summary>
	public class SetOltOpticalPowerSaveResponse : GetOltOpticalPowerSaveRequestBase, IMessageResponse
	{
		public SetOltOpticalPowerSaveResponse() : base() {}

		#region Packing/Unpacking/Length

		ushort IMessagePart.MessageID { get { return 633; } }

		#region IEquatable<T> implementation

		public bool Equals(SetOltOpticalPowerSaveResponse other) {
			if((object)other == null) return false;

			return base.Equals(other);
		}

		#endregion

		public override void Pack(BinaryWriter writer) {
			base.Pack(writer);
		}

		public override void Unpack(System.IO.BinaryReader reader) {
			base.Unpack(reader);
		}

		public override int GetByteLength() {
			int byteLength = base.GetByteLength();
			return byteLength;
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Copies only Port, the one value this clone carries over.
		/// </summary>
		public new SetOltOpticalPowerSaveResponse Clone() {
			SetOltOpticalPowerSaveResponse other = new SetOltOpticalPowerSaveResponse();
			other.Port = this.Port.Clone();
			return other;
		}

		#region ICloneable Members

		object ICloneable.Clone() {
			return this.Clone();
		}

		#endregion

		#endregion

		#region Conversion

		/// <summary>
		/// Builds the get request for the same port, so the current settings can be read back after
		/// a set.
		/// </summary>
		public GetOltOpticalPowerSaveRequest ToGetRequest() {
			var messageRequest = new GetOltOpticalPowerSaveRequest();
			messageRequest.Port = this.Port.Clone();
			return messageRequest;
		}

		#endregion
	}
}
