using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// <para>Set ONU Holdover request message</para>
	/// </summary>
	/// <remarks>This message contains the following fields...<list type="bullet"><item><description><para>EponPort: EPON Port Label, of the format `slot`/`pon`/`lif`, to select</para></description></item><item><description><para>HoldoverInterval (Milliseconds): Indicates the number of milliseconds the data path shall be held after a link down event on an EPON port</para></description></item><item><description><para>HoldoverFlags: </para></description></item></list></remarks>
	public class SetOnuHoldoverRequest : GetOnuHoldoverResponseBase, IMessageRequest, IEquatable<SetOnuHoldoverRequest> {
		/// <summary>
		/// The parameterless constructor leaves every field to the base class defaults, so a
		/// request built this way still needs its port, interval and flags set before sending.
		/// </summary>
		public SetOnuHoldoverRequest()
			: base() {
		} // public SetOnuHoldoverRequest()
		/// <summary>
		/// HoldoverInterval is a UInt16 of milliseconds, so the longest holdover this message can
		/// carry is 65535 ms, about 65.5 seconds.
		/// </summary>
		public SetOnuHoldoverRequest(PortLabel eponPort, UInt16 holdoverInterval, HoldoverFlags holdoverFlags)
			: this() {
			// Assignment goes through the inherited properties, so any change notification or
			// checking the base class does on these fields also applies here.
			this.EponPort = eponPort;
			this.HoldoverInterval = holdoverInterval;
			this.HoldoverFlags = holdoverFlags;
		} // public SetOnuHoldoverRequest(PortLabel eponPort, UInt16 holdoverInterval, HoldoverFlags holdoverFlags)
		#region IMessagePart Interface Implementation
		/// <summary>
		/// Request and response share message ID 551, and the descriptor registers the same number,
		/// so all three must change together.
		/// </summary>
		UInt16 IMessagePart.MessageID {
			get { return 551; }
		} // UInt16 IMessagePart.MessageID
		#endregion
		#region Send Methods
		/// <summary>
		/// <para>Attempts to send the Set ONU Holdover message.</para>
		/// </summary>
		public SendResult TrySend(OltCommunication olt) {
			// A fresh response object is passed in for the framework to fill, which keeps each
			// send's result apart from any earlier one.
			return new SendResult(olt.Send(this, new SetOnuHoldoverResponse()));
		} // public SendResult TrySend(OltCommunication olt)
		/// <summary>
		/// <para>Checks for a both valid response and IO Success before returning, as opposed to <see cref="TrySend(OltCommunication olt)">TrySend</see>.</para>
		/// </summary>
		/// <example>
		/// <code language="C#">
		/// try {
		///    SendResult result = request.Send(oltCommunication);
		///    // success response received
		///    if (result.Response.Something != "abc") throw new InvalidOperationException();
		///} catch (OltFailureException) {
		///    // OLT could not accept request
		///} catch (TimeoutException) {
		///    // OLT communication timed out without any response
		///} catch (OperationCanceledException) {
		///    // OLT communication was canceled by either end
		///} catch (Exception) {
		///    // Something unexpected went wrong.
		///}
		/// </code>
		/// </example>
		/// <exception cref="OltResultTypeException"/> <exception cref="OltResultCodeException"/> <exception cref="OperationCanceledException"/> <exception cref="TimeoutException"/> <exception cref="OltFailureException">General purpose OLT failure, if no more specific failure is available.</exception> <exception cref="UnknownResultException"/> <exception cref="LinkIoException"/> <exception cref="UnknownStreamException"/> <exception cref="Exception"/>
		public SendResult Send(OltCommunication olt) {
			// Unlike TrySend, this call raises the failure as an exception, so callers can rely on
			// a returned result holding a success response.
			SendResult result = this.TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		} // public SendResult Send(OltCommunication olt)
		/// <summary>
		/// <para>Attempts to send the Set ONU Holdover message, with specified timeout to use.</para>
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(olt.Send(this, new SetOnuHoldoverResponse(), timeout));
		} // public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		/// <summary>
		/// <para>Checks for a both valid response and IO Success before returning, as opposed to <see cref="TrySend(OltCommunication olt, TimeSpan timeout)">TrySend</see>.</para>
		/// </summary>
		/// <example>
		/// <code language="C#">
		/// try {
		///    SendResult result = request.Send(oltCommunication);
		///    // success response received
		///    if (result.Response.Something != "abc") throw new InvalidOperationException();
		///} catch (OltFailureException) {
		///    // OLT could not accept request
		///} catch (TimeoutException) {
		///    // OLT communication timed out without any response
		///} catch (OperationCanceledException) {
		///    // OLT communication was canceled by either end
		///} catch (Exception) {
		///    // Something unexpected went wrong.
		///}
		/// </code>
		/// </example>
		/// <exception cref="OltResultTypeException"/> <exception cref="OltResultCodeException"/> <exception cref="OperationCanceledException"/> <exception cref="TimeoutException"/> <exception cref="OltFailureException">General purpose OLT failure, if no more specific failure is available.</exception> <exception cref="UnknownResultException"/> <exception cref="LinkIoException"/> <exception cref="UnknownStreamException"/> <exception cref="Exception"/>
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			SendResult result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		} // public SendResult Send(OltCommunication olt, TimeSpan timeout)
		/// <summary>
		/// <para>Attempts to send the Set ONU Holdover message, with specified timeout to use.</para>
		/// </summary>
		public SendResult TrySend(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(this, new SetOnuHoldoverResponse(), timeoutMs));
		} // public SendResult TrySend(OltCommunication olt, int timeoutMs)
		/// <summary>
		/// <para>Checks for a both valid response and IO Success before returning, as opposed to <see cref="TrySend(OltCommunication olt, int timeoutMs)">TrySend</see>.</para>
		/// </summary>
		/// <example>
		/// <code language="C#">
		/// try {
		///    SendResult result = request.Send(oltCommunication);
		///    // success response received
		///    if (result.Response.Something != "abc") throw new InvalidOperationException();
		///} catch (OltFailureException) {
		///    // OLT could not accept request
		///} catch (TimeoutException) {
		///    // OLT communication timed out without any response
		///} catch (OperationCanceledException) {
		///    // OLT communication was canceled by either end
		///} catch (Exception) {
		///    // Something unexpected went wrong.
		///}
		/// </code>
		/// </example>
		/// <exception cref="OltResultTypeException"/> <exception cref="OltResultCodeException"/> <exception cref="OperationCanceledException"/> <exception cref="TimeoutException"/> <exception cref="OltFailureException">General purpose OLT failure, if no more specific failure is available.</exception> <exception cref="UnknownResultException"/> <exception cref="LinkIoException"/> <exception cref="UnknownStreamException"/> <exception cref="Exception"/>
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			SendResult result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		} // public SendResult Send(OltCommunication olt, int timeoutMs)
		/// <summary>
		/// Wraps the raw send result with typed Request and Response, and rejects a successful
		/// reply that belongs to a different port.
		/// </summary>
		public class SendResult : SendMessageResponse {
			internal SendResult(SendMessageResponse result)
				: base(result) {
				// The port is the ID field; if a reply names another port it is not an answer to
				// this request, so it is refused rather than handed back. The check runs only on
				// success, because a failed exchange may carry no usable response.
				if (this.IsSuccess && !(this.Request.EponPort.Equals(this.Response.EponPort))) {
					// IDFieldMismatchException comes out of the constructor, so it reaches callers
					// of TrySend as well as Send, not only through ThrowErrorExceptions.
					throw new IDFieldMismatchException(string.Format("ID field mismatch! {0} value was {1}, is now {2}", "EponPort", this.Request.EponPort, this.Response.EponPort));
				}
			} // internal SendResult(SendMessageResponse result)

			public new SetOnuHoldoverRequest Request {
				get {
					// The cast holds only while the framework hands back the request object that
					// was passed to Send.
					return (SetOnuHoldoverRequest) base.Request;
				}
			} // public new SetOnuHoldoverRequest Request

			public new SetOnuHoldoverResponse Response {
				get { return (SetOnuHoldoverResponse) base.Response; }
			} // public new SetOnuHoldoverResponse Response
		} // public class SendResult
		#endregion
		#region IEquatable<SetOnuHoldoverRequest> Interface Implementation
		/// <summary>
		/// <para>Checks if this message is equal to another, based on the Equals()
		/// method of the ID fields of the message parts, or identity if the ID
		/// fields don't implement an Equals() method.</para>
		/// </summary>
		/// <returns>
		/// <para>True if this is equal to the isOther parameter. False if not.</para>
		/// </returns>
		/// <param name="other">
		/// <para>A SetOnuHoldoverRequest message to compare to this one.</para>
		/// </param>
		public bool Equals(SetOnuHoldoverRequest other) {
			// Casting to object makes this a reference check for null, so an overloaded equality
			// operator cannot change the outcome.
			if ((object) other == null) return false;
			// Equality is left wholly to the base class; this type adds no fields of its own to
			// compare.
			return base.Equals(other);
		} // public bool Equals(SetOnuHoldoverRequest other)
		#endregion
		#region IBytePackable Interface Implementation
		/// <summary>
		/// The wire layout is exactly the base class layout, so the request and the Get ONU
		/// Holdover response share one encoding and size.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer) {
			base.Pack(writer);
		} // public override void Pack(System.IO.BinaryWriter writer)
		public override void Unpack(System.IO.BinaryReader reader) {
			base.Unpack(reader);
		} // public override void Unpack(System.IO.BinaryReader reader)
		#endregion
		#region IHasByteLength Interface Implementation
		public override int GetByteLength() {
			int length = base.GetByteLength();
			return length;
		} // public override int GetByteLength()
		#endregion
		#region ICloneable Interface Implementation
		/// <summary>
		/// <para>Makes a copy of a SetOnuHoldoverRequest message.</para>
		/// </summary>
		/// <returns>
		/// <para>A SetOnuHoldoverRequest</para>
		/// </returns>
		public SetOnuHoldoverRequest Clone() {
			// Clone copies field by field rather than through packing, so it never touches a
			// stream.
			SetOnuHoldoverRequest copy = new SetOnuHoldoverRequest();
			// The port label is cloned so that editing the copy's port cannot change this message;
			// the interval and flags are assigned directly.
			copy.EponPort = this.EponPort.Clone();
			copy.HoldoverInterval = this.HoldoverInterval;
			copy.HoldoverFlags = this.HoldoverFlags;
			return copy;
		} // public SetOnuHoldoverRequest Clone()
		/// <summary>
		/// <para>Makes a copy of a SetOnuHoldoverRequest message.</para>
		/// </summary>
		/// <returns>
		/// <para>A copy of the message as an Object type (you'll need to cast it to SetOnuHoldoverRequest)</para>
		/// </returns>
		object System.ICloneable.Clone() {
			return this.Clone();
		} // public object Clone()
		#endregion
		/// <summary>
		/// <para>Converts a SetOnuHoldoverRequest message to a GetOnuHoldoverResponse</para>
		/// </summary>
		public GetOnuHoldoverResponse ToGetResponse() {
			// Builds the Get response the device should report once this Set has taken effect,
			// with the same port, interval and flags.
			GetOnuHoldoverResponse response = new GetOnuHoldoverResponse();
			response.EponPort = this.EponPort.Clone();
			response.HoldoverInterval = this.HoldoverInterval;
			response.HoldoverFlags = this.HoldoverFlags;
			return response;
		} // public GetOnuHoldoverResponse ToGetResponse()
	} // public class SetOnuHoldoverRequest : GetOnuHoldoverResponseBase, IMessageRequest, IEquatable<SetOnuHoldoverRequest>
	/// <summary>
	/// <para>Set ONU Holdover response message.</para>
	/// </summary>
	/// <remarks>No Response Fields</remarks>
	public class SetOnuHoldoverResponse : GetOnuHoldoverRequestBase, IMessageResponse, IEquatable<SetOnuHoldoverResponse> {

		/// <summary>
		/// The response carries only the port inherited from the Get request base, which the send
		/// result compares against the request.
		/// </summary>
		public SetOnuHoldoverResponse()
			: base() {
		} // public SetOnuHoldoverResponse()

		#region IMessagePart Interface Implementation
		UInt16 IMessagePart.MessageID {
			get { return 551; }
		} // UInt16 IMessagePart.MessageID
		#endregion
		#region IEquatable<SetOnuHoldoverResponse> Interface Implementation
		/// <summary>
		/// <para>Checks if this message is equal to another, based on the Equals()
		/// method of the ID fields of the message parts, or identity if the ID
		/// fields don't implement an Equals() method.</para>
		/// </summary>
		/// <returns>
		/// <para>True if this is equal to the isOther parameter. False if not.</para>
		/// </returns>
		/// <param name="other">
		/// <para>A SetOnuHoldoverResponse message to compare to this one.</para>
		/// </param>
		public bool Equals(SetOnuHoldoverResponse other) {
			if ((object) other == null) return false;
			return base.Equals(other);
		} // public bool Equals(SetOnuHoldoverResponse other)
		#endregion
		#region IBytePackable Interface Implementation
		public override void Pack(System.IO.BinaryWriter writer) {
			base.Pack(writer);
		} // public override void Pack(System.IO.BinaryWriter writer)
		public override void Unpack(System.IO.BinaryReader reader) {
			base.Unpack(reader);
		} // public override void Unpack(System.IO.BinaryReader reader)
		#endregion
		#region IHasByteLength Interface Implementation
		public override int GetByteLength() {
			int length = base.GetByteLength();
			return length;
		} // public override int GetByteLength()
		#endregion
		#region ICloneable Interface Implementation
		/// <summary>
		/// <para>Makes a copy of a SetOnuHoldoverResponse message.</para>
		/// </summary>
		/// <returns>
		/// <para>A SetOnuHoldoverResponse</para>
		/// </returns>
		public SetOnuHoldoverResponse Clone() {
			SetOnuHoldoverResponse copy = new SetOnuHoldoverResponse();
			// Only the port is copied, since it is the single field this response holds.
			copy.EponPort = this.EponPort.Clone();
			return copy;
		} // public SetOnuHoldoverResponse Clone()
		/// <summary>
		/// <para>Makes a copy of a SetOnuHoldoverResponse message.</para>
		/// </summary>
		/// <returns>
		/// <para>A copy of the message as an Object type (you'll need to cast it to SetOnuHoldoverResponse)</para>
		/// </returns>
		object System.ICloneable.Clone() {
			return this.Clone();
		} // public object Clone()
		#endregion
		/// <summary>
		/// <para>Converts a SetOnuHoldoverResponse message to a GetOnuHoldoverRequest</para>
		/// </summary>
		public GetOnuHoldoverRequest ToGetRequest() {
			// Turns the Set reply into a Get request for the same port, so the applied settings
			// can be read back.
			GetOnuHoldoverRequest request = new GetOnuHoldoverRequest();
			request.EponPort = this.EponPort.Clone();
			return request;
		} // public GetOnuHoldoverRequest ToGetRequest()
	} // public class SetOnuHoldoverResponse : GetOnuHoldoverRequestBase, IMessageResponse, IEquatable<SetOnuHoldoverResponse>
	/// <summary>
	/// Registers message 551 with its request and response types, display names and category for
	/// the message framework.
	/// </summary>
	internal class SetOnuHoldoverDescriptor : MessageDescriptor {
		public SetOnuHoldoverDescriptor()
			: base(typeof(SetOnuHoldoverRequest), typeof(SetOnuHoldoverResponse), 551, "SetOnuHoldover", "Set ONU Holdover",
			"ONU Holdover Configuration", Categories.ProtectionSwitching) {
		} // public SetOnuHoldoverDescriptor()

		/// <summary>
		/// Each converter links this Set message to Get ONU Holdover, message 550; that number has
		/// to match the Get message's own ID.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				return new IMessageConverter[] {
					new MessageConverter<SetOnuHoldoverRequest, GetOnuHoldoverResponse>("Get ONU Holdover Response", 550, ToGetResponse)
				};
			}
		} // RequestConverters

		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				return new IMessageConverter[] {
					new MessageConverter<SetOnuHoldoverResponse, GetOnuHoldoverRequest>("Get ONU Holdover Request", 550, ToGetRequest)
				};
			}
		} // ResponseConverters

		private static GetOnuHoldoverResponse ToGetResponse(SetOnuHoldoverRequest source) {
			return source.ToGetResponse();
		} // private static GetOnuHoldoverResponse ToGetResponse(SetOnuHoldoverRequest source)

		private static GetOnuHoldoverRequest ToGetRequest(SetOnuHoldoverResponse source) {
			return source.ToGetRequest();
		} // private static GetOnuHoldoverRequest ToGetRequest(SetOnuHoldoverResponse source)

		/// <summary>
		/// The field lists follow wire order: the port first, then interval, then flags. The Set
		/// reuses the Get message's field descriptors, so both share one field set.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			yield return new GetOnuHoldover_IDField_EponPortFieldDescriptor();
			yield return new GetOnuHoldover_Response_HoldoverIntervalFieldDescriptor();
			yield return new GetOnuHoldover_Response_HoldoverFlagsFieldDescriptor();
		} // public override IEnumerable<IFieldDescriptor> GetAllFields()

		/// <summary>
		/// The port is the only ID field, the same one the send result checks between request and
		/// reply.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
			yield return new GetOnuHoldover_IDField_EponPortFieldDescriptor();
		} // public override IEnumerable<IFieldDescriptor> GetIDFields()

		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			yield return new GetOnuHoldover_IDField_EponPortFieldDescriptor();
			yield return new GetOnuHoldover_Response_HoldoverIntervalFieldDescriptor();
			yield return new GetOnuHoldover_Response_HoldoverFlagsFieldDescriptor();
		} // public override IEnumerable<IFieldDescriptor> GetRequestFields()

		/// <summary>
		/// The reply lists only the port, matching the fields that SetOnuHoldoverResponse holds.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			yield return new GetOnuHoldover_IDField_EponPortFieldDescriptor();
		} // public override IEnumerable<IFieldDescriptor> GetResponseFields()
	} // internal class SetOnuHoldoverDescriptor
} // namespace Ixnedex.Host.Messages.Tip
