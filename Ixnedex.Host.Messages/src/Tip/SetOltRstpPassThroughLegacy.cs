/*
 * Defines message 241, which sets RSTP pass-through parameters for an OLT port named by Target.
 * Two base classes hold the wire layouts: GetOltRstpPassThroughLegacyResponseBase packs Target
 * followed by a PassThroughParams block, and GetOltRstpPassThroughLegacyRequestBase packs Target
 * alone. The set request reuses the first layout and the set response the second, so the reply
 * echoes only the target, which SendResult compares with the one sent.
 * SetOltRstpPassThroughLegacyDescriptor registers the pair under 241, supplies converters to the
 * get message 240, and lists which fields belong to the ID, request and response.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {

	/// <summary>
	/// Property setters report changes through OnPropertyChanged from PackableNotifyBase, using the
	/// property name as the event argument.
	/// </summary>
	public class GetOltRstpPassThroughLegacyResponseBase : PackableNotifyBase, IEquatable<GetOltRstpPassThroughLegacyResponseBase>
	{
		/// <summary>
		/// Kept non-null: the constructor creates it and the setter rejects null.
		/// </summary>
		private PortLabel target;
		private Ixnedex.Host.Messages.Tip.Structures.PassThroughParams param;

		/// <summary>
		/// Creates default objects so Pack, Unpack and Equals can run on a fresh instance; Unpack
		/// fills these existing objects in place.
		/// </summary>
		public GetOltRstpPassThroughLegacyResponseBase() {
			target = new PortLabel();
			param = new Ixnedex.Host.Messages.Tip.Structures.PassThroughParams();
		}

		/// <summary>
		/// Chains to the default constructor, then replaces the defaults through the setters, so a
		/// null argument throws ArgumentNullException.
		/// </summary>
		public GetOltRstpPassThroughLegacyResponseBase(PortLabel target, Ixnedex.Host.Messages.Tip.Structures.PassThroughParams param)
			: this()
		{
			this.Target = target;
			this.Param = param;
		}

		#region Properties

		public PortLabel Target
		{
			get { return target; }
			set {
				// An assignment equal to the current value, by PortLabel's ==, returns before the
				// null test and raises no PropertyChanged; any other null is rejected.
				if(value == this.Target) return;
				if(value == null) throw new ArgumentNullException();
				target = value;
				this.OnPropertyChanged( new PropertyChangedEventArgs("Target") );
			}
		}

		public Ixnedex.Host.Messages.Tip.Structures.PassThroughParams Param
		{
			get { return param; }
			set {
				// Same guard for Param: an equal value is a no-op, null throws, and any other
				// value raises PropertyChanged("Param").
				if(value == this.Param) return;
				if(value == null) throw new ArgumentNullException();
				param = value;
				this.OnPropertyChanged( new PropertyChangedEventArgs("Param") );
			}
		}
		#endregion

		#region IEquatable<T> implementation

		/// <summary>
		/// Compares Target, then Param, through their own Equals; the runtime type is not checked,
		/// so a derived message with equal fields counts as equal.
		/// </summary>
		public bool Equals(GetOltRstpPassThroughLegacyResponseBase other) {
			if(Object.ReferenceEquals(other, null)) return false;

			if(!Target.Equals(other.Target)) return false;
			if(!Param.Equals(other.Param)) return false;

			return true;
		}

		#endregion

		#region Packing/Unpacking/Length
		/// <summary>
		/// Writes Target, then Param; Unpack reads in this order and GetByteLength sums the same
		/// parts, so the three must change together.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer) {

			Target.Pack( writer );
			Param.Pack( writer );
		}

		/// <summary>
		/// Reads in the order Pack writes, tagging a failure with the field name.
		/// </summary>
		public override void Unpack(System.IO.BinaryReader reader) {

			try {
				Target.Unpack( reader );
			} catch(Exception ) {
				throw new MessageUnpackException( "Target" );
			}

			try {
				Param.Unpack( reader );
			} catch(MessageUnpackException e) {
				throw new MessageUnpackException( "Param", e.FailurePath );
			}
		}

		/// <summary>
		/// Target counts as a fixed 8 bytes, and Param reports its own length; if Param reported
		/// 12, the total would be 20.
		/// </summary>
		public virtual int GetByteLength() {
			int byteLength = 0;

			byteLength += 8;
			byteLength += Param.GetByteLength();

			return byteLength;
		}
		#endregion
	}

	/// <summary>
	/// Set request for message 241, laid out as Target followed by Param.
	/// </summary>
	public class SetOltRstpPassThroughLegacyRequest : GetOltRstpPassThroughLegacyResponseBase, IMessageRequest
	{
		public SetOltRstpPassThroughLegacyRequest() : base() {}

		public SetOltRstpPassThroughLegacyRequest(PortLabel target, Ixnedex.Host.Messages.Tip.Structures.PassThroughParams param)
			: this()
		{
			this.Target = target;
			this.Param = param;
		}
		#region IMessagePart Members

		/// <summary>
		/// The response and the descriptor use the same 241.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 241; } }

		#endregion

		#region IMessageRequest Members

		/// <summary>
		/// Leaves error outcomes in the result; SendResult still throws when the reply names a
		/// different Target.
		/// </summary>
		public SendResult TrySend(OltCommunication olt) {
			return new SendResult(
				olt.Send(
					this,
					new SetOltRstpPassThroughLegacyResponse()
				)
			);
		}

		/// <summary>
		/// TrySend, then ThrowErrorExceptions, so errors surface as exceptions.
		/// </summary>
		public SendResult Send(OltCommunication olt) {
			SendResult result = this.TrySend(olt);

			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Timeout overloads follow the same TrySend/Send split, differing only in how the timeout
		/// is given.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout) {
			return new SendResult(
				olt.Send(
					this,
					new SetOltRstpPassThroughLegacyResponse(),
					timeout
				)
			);
		}

		public SendResult Send(OltCommunication olt, System.TimeSpan timeout) {
			SendResult result = this.TrySend(olt, timeout);

			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(
				olt.Send(
					this,
					new SetOltRstpPassThroughLegacyResponse(),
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

		#region IEquatable<SetOltRstpPassThroughLegacyRequest> Members

		/// <summary>
		/// No fields of its own, so equality is the base Target-and-Param comparison.
		/// </summary>
		public bool Equals(SetOltRstpPassThroughLegacyRequest other) {
			if((object)other == null) return false;

			return base.Equals(other);
		}

		#endregion
		#endregion

		/// <summary>
		/// Delegates to the base, so the request's byte layout is exactly Target then Param.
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
		/// Clones Target and Param, so the copy shares neither object with the original.
		/// </summary>
		public new SetOltRstpPassThroughLegacyRequest Clone() {
			SetOltRstpPassThroughLegacyRequest other = new SetOltRstpPassThroughLegacyRequest();
			other.Target = this.Target.Clone();
			other.Param = this.Param.Clone();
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
		/// Maps the set request onto a get response with cloned Target and Param, letting a set be
		/// shown as the state it would read back.
		/// </summary>
		public GetOltRstpPassThroughLegacyResponse ToGetResponse() {
			var messageRequest = new GetOltRstpPassThroughLegacyResponse();
			messageRequest.Target = this.Target.Clone();
			messageRequest.Param = this.Param.Clone();
			return messageRequest;
		}

		#endregion

		#region SendResult

		/// <summary>
		/// After a successful send the constructor compares the echoed Target with the sent one and
		/// throws IDFieldMismatchException if they differ.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				if(base.IsSuccess && !Request.Target.Equals(Response.Target))
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
			}

			/// <summary>
			/// Narrows base.Request to the set request; the cast goes through object.
			/// </summary>
			public new SetOltRstpPassThroughLegacyRequest Request {
				get { return (SetOltRstpPassThroughLegacyRequest)(object)base.Request; }
			}

			public new SetOltRstpPassThroughLegacyResponse Response {
				get { return (SetOltRstpPassThroughLegacyResponse)(object)base.Response; }
			}
		}

		#endregion
	}

	/// <summary>
	/// Layout holding Target alone; the set response and, by its name, the get request use it.
	/// </summary>
	public class GetOltRstpPassThroughLegacyRequestBase : PackableNotifyBase, IEquatable<GetOltRstpPassThroughLegacyRequestBase>
	{
		private PortLabel target;

		public GetOltRstpPassThroughLegacyRequestBase() {
			target = new PortLabel();
		}

		public GetOltRstpPassThroughLegacyRequestBase(PortLabel target)
			: this()
		{
			this.Target = target;
		}

		#region Properties

		public PortLabel Target
		{
			get { return target; }
			set {
				// An equal value returns early with no event; otherwise null throws and the change
				// is reported as Target.
				if(value == this.Target) return;
				if(value == null) throw new ArgumentNullException();
				target = value;
				this.OnPropertyChanged( new PropertyChangedEventArgs("Target") );
			}
		}
		#endregion

		#region IEquatable<T> implementation

		public bool Equals(GetOltRstpPassThroughLegacyRequestBase other) {
			if(Object.ReferenceEquals(other, null)) return false;

			if(!Target.Equals(other.Target)) return false;

			return true;
		}

		#endregion

		#region Packing/Unpacking/Length
		public override void Pack(System.IO.BinaryWriter writer) {

			Target.Pack( writer );
		}

		/// <summary>
		/// Any failure while reading Target becomes a MessageUnpackException naming Target.
		/// </summary>
		public override void Unpack(System.IO.BinaryReader reader) {

			try {
				Target.Unpack( reader );
			} catch(Exception ) {
				throw new MessageUnpackException( "Target" );
			}
		}

		/// <summary>
		/// A fixed 8 bytes, the length this class also counts for Target in the larger layout.
		/// </summary>
		public virtual int GetByteLength() {
			int byteLength = 0;

			byteLength += 8;

			return byteLength;
		}
		#endregion
	}

	/// <summary>
	/// The reply carries only Target, which is what SendResult checks.
	/// </summary>
	public class SetOltRstpPassThroughLegacyResponse : GetOltRstpPassThroughLegacyRequestBase, IMessageResponse
	{
		public SetOltRstpPassThroughLegacyResponse() : base() {}

		#region Packing/Unpacking/Length

		ushort IMessagePart.MessageID { get { return 241; } }

		#region IEquatable<T> implementation

		public bool Equals(SetOltRstpPassThroughLegacyResponse other) {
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
		/// Copies only Target, cloned so the copy shares no PortLabel.
		/// </summary>
		public new SetOltRstpPassThroughLegacyResponse Clone() {
			SetOltRstpPassThroughLegacyResponse other = new SetOltRstpPassThroughLegacyResponse();
			other.Target = this.Target.Clone();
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
		/// Builds the get request for the same Target, used by the descriptor's response converter.
		/// </summary>
		public GetOltRstpPassThroughLegacyRequest ToGetRequest() {
			var messageRequest = new GetOltRstpPassThroughLegacyRequest();
			messageRequest.Target = this.Target.Clone();
			return messageRequest;
		}

		#endregion
	}

	/// <summary>
	/// Registers the request and response types under ID 241 with their names, description and the
	/// Rstp category.
	/// </summary>
	internal class SetOltRstpPassThroughLegacyDescriptor : MessageDescriptor
	{
		public SetOltRstpPassThroughLegacyDescriptor()
			: base(typeof(SetOltRstpPassThroughLegacyRequest), typeof(SetOltRstpPassThroughLegacyResponse), 241,
			"SetOltRstpPassThroughLegacy",
			"Set OLT RSTP Pass Through (Legacy)",
			"OLT port RSTP pass-through configuration",
			Categories.Rstp) {}

		#region Conversions

		/// <summary>
		/// Each access builds a new array; the one converter turns a set request into a get
		/// response, message 240.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				return new IMessageConverter[] {
					new MessageConverter<SetOltRstpPassThroughLegacyRequest, GetOltRstpPassThroughLegacyResponse>("Get OLT RSTP Pass Through (Legacy) Response", 240,
						ToGetResponse),
				};
			}
		}

		/// <summary>
		/// Turns a set response into a get request for 240 that reads back the same target.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				return new IMessageConverter[] {
					new MessageConverter<SetOltRstpPassThroughLegacyResponse, GetOltRstpPassThroughLegacyRequest>("Get OLT RSTP Pass Through (Legacy) Request", 240,
						ToGetRequest),
				};
			}
		}

		/// <summary>
		/// Static wrappers give the converters method groups taking the source message as a
		/// parameter.
		/// </summary>
		private static GetOltRstpPassThroughLegacyResponse ToGetResponse(SetOltRstpPassThroughLegacyRequest source) {
			return source.ToGetResponse();
		}

		private static GetOltRstpPassThroughLegacyRequest ToGetRequest(SetOltRstpPassThroughLegacyResponse source) {
			return source.ToGetRequest();
		}
		#endregion

		#region Fields

		/// <summary>
		/// Every field across both messages: Target, then Param.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			return new IFieldDescriptor[] {
				new GetOltRstpPassThroughLegacy_IDField_TargetFieldDescriptor(),
				new GetOltRstpPassThroughLegacy_Response_ParamFieldDescriptor(),
			};
		}

		/// <summary>
		/// Only Target identifies the port, the same field SendResult compares.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
			return new IFieldDescriptor[] {
				new GetOltRstpPassThroughLegacy_IDField_TargetFieldDescriptor(),
			};
		}

		/// <summary>
		/// Matches the request layout: Target, then Param.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			return new IFieldDescriptor[] {
				new GetOltRstpPassThroughLegacy_IDField_TargetFieldDescriptor(),
				new GetOltRstpPassThroughLegacy_Response_ParamFieldDescriptor(),
			};
		}

		/// <summary>
		/// Matches the response layout, which carries only Target.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			return new IFieldDescriptor[] {
				new GetOltRstpPassThroughLegacy_IDField_TargetFieldDescriptor(),
			};
		}
		#endregion

	}
}
