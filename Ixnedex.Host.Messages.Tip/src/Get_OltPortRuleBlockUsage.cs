/*
 * Defines the request and response for message 568 and the descriptor that exposes their fields
 * generically. The request holds only a Target label, and each Send overload hands it to the OLT
 * connection together with a new empty response. The result is wrapped in SendResult, which
 * rejects a successful reply whose Target differs from the request's. Both classes keep Pack,
 * Unpack and GetByteLength in step over the same field order; the response adds two one-byte
 * counts after the label. The descriptor treats Target as the shared ID field and the counts as
 * response-only.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Utilities;
using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageFramework.Converters;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
	#region Request
	/// <summary>
	/// Request for message 568. Target is its only field and is both the payload and the ID checked
	/// against the reply.
	/// </summary>
	public sealed class GetOltPortRuleBlockUsageRequest : PackableBase, IMessageRequest, IHasByteLength, ICloneable, IEquatable<GetOltPortRuleBlockUsageRequest> {
		ushort IMessagePart.MessageID { get { return 568; } }
		/// <summary>
		/// The three overloads differ only in how the timeout is passed. Each creates a new
		/// GetOltPortRuleBlockUsageResponse for the connection to fill.
		/// </summary>
		public SendResult Send(OltCommunicationLib.OltCommunication olt) { return new SendResult(olt.Send(this, new GetOltPortRuleBlockUsageResponse())); }
		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) { return new SendResult(olt.Send(this, new GetOltPortRuleBlockUsageResponse(), timeout)); }
		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) { return new SendResult(olt.Send(this, new GetOltPortRuleBlockUsageResponse(), timeoutMs)); }
		public sealed class SendResult : SendMessageResponse {
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result) {
				// Only successful results are compared. If the reply's Target does not equal the
				// request's, construction throws IDFieldMismatchException, so the caller never
				// receives a SendResult for a mismatched reply.
				if (IsSuccess && !Request.Target.Equals(Response.Target)) { throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target)); }
			}
			/// <summary>
			/// These hide the base properties with typed casts, so callers get the concrete request
			/// and response types without casting.
			/// </summary>
			public new GetOltPortRuleBlockUsageResponse Response { get { return (GetOltPortRuleBlockUsageResponse)base.Response; } }
			public new GetOltPortRuleBlockUsageRequest Request { get { return (GetOltPortRuleBlockUsageRequest)base.Request; } }
		}
		/// <summary>
		/// Starts as TaggedLabelUnknown so Target is never null, even on a request built with the
		/// parameterless constructor.
		/// </summary>
		private TaggedLabelBase target = new TaggedLabelUnknown();

		public GetOltPortRuleBlockUsageRequest() : base() { }
		public GetOltPortRuleBlockUsageRequest(
			TaggedLabelBase target
			) : this() {
			Target = target;
		}

		public TaggedLabelBase Target {
			get { return target; }
			set {
				// Rejecting null keeps the non-null rule, which lets Pack, GetByteLength, Equals
				// and Clone call Target members without checks.
				if (value == null) { throw new ArgumentNullException(); }
				target = value;
			}
		}
		/// <summary>
		/// The wire form is just the packed label, with no extra header or length prefix added
		/// here.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
			Target.Pack(writer);
		}
		/// <summary>
		/// Goes through the Target setter, so a null label returned by StaticUnpack would raise
		/// ArgumentNullException.
		/// </summary>
		public override void Unpack(BinaryReader reader) {
			Target = TaggedLabelBase.StaticUnpack(reader);
		}
		/// <summary>
		/// Must match what Pack writes: the request adds nothing beyond the label, so the length is
		/// exactly the label's own length.
		/// </summary>
		public int GetByteLength() {
			int length = 0;
			length += Target.GetByteLength();
			return length;
		}
		/// <summary>
		/// Two requests are equal when their labels are equal; a null argument gives false, not an
		/// exception.
		/// </summary>
		public bool Equals(GetOltPortRuleBlockUsageRequest other) {
			if (other == null) { return false; }
			return Target.Equals(other.Target);
		}
		public GetOltPortRuleBlockUsageRequest Clone() {
			GetOltPortRuleBlockUsageRequest ret = new GetOltPortRuleBlockUsageRequest();
			// The label goes through its own Clone instead of being assigned directly, so the copy
			// does not hold the original's label reference.
			ret.Target = (TaggedLabelBase)Target.Clone();
			return ret;
		}
		object ICloneable.Clone() { return Clone(); }
	}
	#endregion

	#region Response
	/// <summary>
	/// Response for message 568. It carries the echoed Target label followed by two byte-sized
	/// counts.
	/// </summary>
	public sealed class GetOltPortRuleBlockUsageResponse : PackableBase, IMessageResponse, IHasByteLength, ICloneable, IEquatable<GetOltPortRuleBlockUsageResponse> {
		ushort IMessagePart.MessageID { get { return 568; } }
		/// <summary>
		/// Defaults to an unknown label and zero counts, which is the state handed to the OLT
		/// connection before a reply is unpacked into it.
		/// </summary>
		public GetOltPortRuleBlockUsageResponse() : base() {
			target = new TaggedLabelUnknown();
			entriesAllocated = 0;
			entriesFree = 0;
		}
		/// <summary>
		/// Equality needs all three fields to match; for example, equal labels with EntriesFree 3
		/// versus 4 give false.
		/// </summary>
		public bool Equals(GetOltPortRuleBlockUsageResponse other) {
			if (other == null) { return false; }
			return Target.Equals(other.Target)
			 && EntriesAllocated.Equals(other.EntriesAllocated)
			 && EntriesFree.Equals(other.EntriesFree)
			;
		}
		
		/// <summary>
		/// Field order is label, then EntriesAllocated, then EntriesFree. Unpack reads in the same
		/// order, so reordering either method alone breaks decoding.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
			Target.Pack(writer);
			writer.Write(EntriesAllocated);
			writer.Write(EntriesFree);
		}
		
		/// <summary>
		/// Each count is read as a single byte, matching the byte writes in Pack.
		/// </summary>
		public override void Unpack(BinaryReader reader) {
			Target = TaggedLabelBase.StaticUnpack(reader);
			EntriesAllocated = reader.ReadByte();
			EntriesFree = reader.ReadByte();
		}

		/// <summary>
		/// The two one-byte counts follow the label. For example, a label of 5 bytes gives a total
		/// of 5 + 1 + 1 = 7.
		/// </summary>
		public int GetByteLength() {
			int length = 0;
			length += Target.GetByteLength();
			length += 1;
			length += 1;
			return length;
		}

		private TaggedLabelBase target;
		/// <summary>
		/// Same non-null rule as the request's Target. Only the label is validated; the byte counts
		/// accept any value from 0 to 255.
		/// </summary>
		public TaggedLabelBase Target { get { return target; } set { if (value == null) { throw new ArgumentNullException(); } target = value; } }
		private byte entriesAllocated;
		public byte EntriesAllocated { get { return entriesAllocated; } set { entriesAllocated = value; } }
		private byte entriesFree;
		public byte EntriesFree { get { return entriesFree; } set { entriesFree = value; } }

		/// <summary>
		/// Copies the counts by value and clones the label, mirroring the request's Clone.
		/// </summary>
		public GetOltPortRuleBlockUsageResponse Clone() {
			GetOltPortRuleBlockUsageResponse ret = new GetOltPortRuleBlockUsageResponse();
			{ ret.Target = (TaggedLabelBase)Target.Clone(); }
			{ ret.EntriesAllocated = EntriesAllocated; }
			{ ret.EntriesFree = EntriesFree; }
			return ret;
		}
		object ICloneable.Clone() { return Clone(); }
	}
	#endregion

	#region Descriptor
	/// <summary>
	/// Metadata for message 568, built the same way as the destination rule block descriptor but
	/// with Target as the ID field.
	/// </summary>
	sealed class GetOltPortRuleBlockUsageDescriptor : MessageDescriptor {
		#region Individual Field Descriptors

		/// <summary>
		/// Target is the only descriptor that accepts both request and response, since it is the
		/// field compared by SendResult.
		/// </summary>
		private class TargetIDFieldDescriptor : FieldDescriptor<TaggedLabelBase> {
			public override string ShortName { get { return "Target"; } }
			public override string LongName { get { return "Target"; } }
			public override string Description { get { return "Target OLT port label"; } }
			public override TaggedLabelBase GetValue(object parent) {
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent is GetOltPortRuleBlockUsageRequest) { return ((GetOltPortRuleBlockUsageRequest)parent).Target; }
				if (parent is GetOltPortRuleBlockUsageResponse) { return ((GetOltPortRuleBlockUsageResponse)parent).Target; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Writes go through each class's Target setter, so a null value throws
			/// ArgumentNullException from there.
			/// </summary>
			public override void SetValue(object parent, TaggedLabelBase value) {
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent is GetOltPortRuleBlockUsageRequest) { ((GetOltPortRuleBlockUsageRequest)parent).Target = value; return; }
				if (parent is GetOltPortRuleBlockUsageResponse) { ((GetOltPortRuleBlockUsageResponse)parent).Target = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

		}

		/// <summary>
		/// Response-only count; passing a request object throws ArgumentException.
		/// </summary>
		private class EntriesAllocatedResponseFieldDescriptor : FieldDescriptor<byte> {
			public override string ShortName { get { return "EntriesAllocated"; } }
			public override string LongName { get { return "Entries Allocated"; } }
			public override string Description { get { return "LUE entries allocated"; } }

			public override byte GetValue(object parent) {
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent is GetOltPortRuleBlockUsageResponse) { return ((GetOltPortRuleBlockUsageResponse)parent).EntriesAllocated; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, byte value) {
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent is GetOltPortRuleBlockUsageResponse) { ((GetOltPortRuleBlockUsageResponse)parent).EntriesAllocated = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

		}

		private class EntriesFreeResponseFieldDescriptor : FieldDescriptor<byte> {
			public override string ShortName { get { return "EntriesFree"; } }
			public override string LongName { get { return "Entries Free"; } }
			public override string Description { get { return "LUE entries free"; } }

			public override byte GetValue(object parent) {
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent is GetOltPortRuleBlockUsageResponse) { return ((GetOltPortRuleBlockUsageResponse)parent).EntriesFree; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, byte value) {
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent is GetOltPortRuleBlockUsageResponse) { ((GetOltPortRuleBlockUsageResponse)parent).EntriesFree = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

		}

		#endregion

		public override Type RequestType { get { return typeof(GetOltPortRuleBlockUsageRequest); } }
		public override Type ResponseType { get { return typeof(GetOltPortRuleBlockUsageResponse); } }
		/// <summary>
		/// Matches the IMessagePart.MessageID that both the request and response classes return, so
		/// the three must be changed together.
		/// </summary>
		public override UInt16 MessageID { get { return 568; } }
		public override string ShortName { get { return "GetOltPortRuleBlockUsage"; } }
		public override string LongName { get { return "Get OLT Port Rule Block Usage"; } }
		public override string Description { get { return "Gathers how many LUE blocks are taken by OLT port rules"; } }
		public override ICategory Category { get { return Categories.Classification; } }

		/// <summary>
		/// Empty converter arrays: the message fields are used as they are, with no conversion in
		/// either direction.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[0]; } }
		public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[0]; } }

		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			yield return new TargetIDFieldDescriptor();
			yield return new EntriesAllocatedResponseFieldDescriptor();
			yield return new EntriesFreeResponseFieldDescriptor();
		}
		/// <summary>
		/// Target is the ID field, consistent with SendResult using Target to pair a reply with its
		/// request.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
			yield return new TargetIDFieldDescriptor();
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			yield return new TargetIDFieldDescriptor();
		}
		/// <summary>
		/// Target first, then the two counts, the same order in which the response packs them.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			yield return new TargetIDFieldDescriptor();
			yield return new EntriesAllocatedResponseFieldDescriptor();
			yield return new EntriesFreeResponseFieldDescriptor();
		}
	}
	#endregion
}
