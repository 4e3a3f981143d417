/*
 * Describes message 567 so that its fields can be read and written by name without knowing the
 * concrete type. Each nested field descriptor takes an untyped parent, checks it against the
 * request and/or response class, and gets or sets one property. It throws ArgumentNullException
 * for null and ArgumentException for any other type. The outer descriptor reports the message
 * types, ID, category and empty converter lists, and groups the field descriptors into all, ID,
 * request and response sets. DestID is the only field the request carries, while the response adds
 * the usage counts and the upstream link list with its count.
 */
using System;
using System.Collections.Generic;

using Utilities;
using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageFramework.Converters;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
	#region Descriptor
	/// <summary>
	/// Metadata for the destination rule block usage message. Every field set is produced by an
	/// iterator that creates new descriptor instances on each enumeration, so callers never share
	/// descriptor objects.
	/// </summary>
	sealed class GetDestinationRuleBlockUsageDescriptor : MessageDescriptor {
		#region Individual Field Descriptors

		/// <summary>
		/// Accepts both the request and the response because DestID is the identifying field
		/// present in each. Any other parent type falls through to the ArgumentException.
		/// </summary>
		private class DestIDIDFieldDescriptor : FieldDescriptor<UInt16> {
			public override string ShortName { get { return "DestID"; } }
			public override string LongName { get { return "Dest I D"; } }
			public override string Description { get { return "Target destination ID"; } }
			/// <summary>
			/// Tests the request type first and the response type second. The two classes are
			/// distinct, so at most one branch can match.
			/// </summary>
			public override UInt16 GetValue(object parent) {
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent is GetDestinationRuleBlockUsageRequest) { return ((GetDestinationRuleBlockUsageRequest)parent).DestID; }
				if (parent is GetDestinationRuleBlockUsageResponse) { return ((GetDestinationRuleBlockUsageResponse)parent).DestID; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Writes straight through to the parent's DestID property, so any validation lives in
			/// that property, not here.
			/// </summary>
			public override void SetValue(object parent, UInt16 value) {
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent is GetDestinationRuleBlockUsageRequest) { ((GetDestinationRuleBlockUsageRequest)parent).DestID = value; return; }
				if (parent is GetDestinationRuleBlockUsageResponse) { ((GetDestinationRuleBlockUsageResponse)parent).DestID = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

		}

		/// <summary>
		/// Response-only field, so passing a request object to GetValue or SetValue throws
		/// ArgumentException rather than returning a default.
		/// </summary>
		private class DownstreamEntriesAllocatedResponseFieldDescriptor : FieldDescriptor<byte> {
			public override string ShortName { get { return "DownstreamEntriesAllocated"; } }
			public override string LongName { get { return "Downstream Entries Allocated"; } }
			public override string Description { get { return "Downstream entries allocated"; } }

			public override byte GetValue(object parent) {
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent is GetDestinationRuleBlockUsageResponse) { return ((GetDestinationRuleBlockUsageResponse)parent).DownstreamEntriesAllocated; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, byte value) {
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent is GetDestinationRuleBlockUsageResponse) { ((GetDestinationRuleBlockUsageResponse)parent).DownstreamEntriesAllocated = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

		}

		private class DownstreamEntriesFreeResponseFieldDescriptor : FieldDescriptor<byte> {
			public override string ShortName { get { return "DownstreamEntriesFree"; } }
			public override string LongName { get { return "Downstream Entries Free"; } }
			public override string Description { get { return "Downstream entries free"; } }

			public override byte GetValue(object parent) {
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent is GetDestinationRuleBlockUsageResponse) { return ((GetDestinationRuleBlockUsageResponse)parent).DownstreamEntriesFree; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, byte value) {
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent is GetDestinationRuleBlockUsageResponse) { ((GetDestinationRuleBlockUsageResponse)parent).DownstreamEntriesFree = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

		}

		/// <summary>
		/// Same response-only pattern as the downstream counts; the stage F wording appears only in
		/// Description and is not used by the accessors.
		/// </summary>
		private class OnuToOnuEntriesAllocatedResponseFieldDescriptor : FieldDescriptor<byte> {
			public override string ShortName { get { return "OnuToOnuEntriesAllocated"; } }
			public override string LongName { get { return "ONU To ONU Entries Allocated"; } }
			public override string Description { get { return "ONU-to-ONU entries allocated (downstream stage F rule block)"; } }

			public override byte GetValue(object parent) {
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent is GetDestinationRuleBlockUsageResponse) { return ((GetDestinationRuleBlockUsageResponse)parent).OnuToOnuEntriesAllocated; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, byte value) {
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent is GetDestinationRuleBlockUsageResponse) { ((GetDestinationRuleBlockUsageResponse)parent).OnuToOnuEntriesAllocated = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

		}

		private class OnuToOnuEntriesFreeResponseFieldDescriptor : FieldDescriptor<byte> {
			public override string ShortName { get { return "OnuToOnuEntriesFree"; } }
			public override string LongName { get { return "ONU To ONU Entries Free"; } }
			public override string Description { get { return "ONU-to-ONU entries free (downstream stage F rule block)"; } }

			public override byte GetValue(object parent) {
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent is GetDestinationRuleBlockUsageResponse) { return ((GetDestinationRuleBlockUsageResponse)parent).OnuToOnuEntriesFree; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, byte value) {
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent is GetDestinationRuleBlockUsageResponse) { ((GetDestinationRuleBlockUsageResponse)parent).OnuToOnuEntriesFree = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

		}

		/// <summary>
		/// Read-only descriptor: there is no SetValue override, and CanSetValue reports false so
		/// that generic callers know not to write the count through this field.
		/// </summary>
		private class UpstreamLinksCountResponseFieldDescriptor : FieldDescriptor<byte> {
			public override string ShortName { get { return "UpstreamLinksCount"; } }
			public override string LongName { get { return "Upstream Links Count"; } }
			public override string Description { get { return "Number of elements in Upstream Links"; } }
			/// <summary>
			/// Callers that honour CanSetValue must change the count through the response object
			/// itself, not through this descriptor.
			/// </summary>
			public override bool CanSetValue { get { return false; } }
			public override byte GetValue(object parent) {
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent is GetDestinationRuleBlockUsageResponse) { return ((GetDestinationRuleBlockUsageResponse)parent).UpstreamLinksCount; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Holds one DestinationRuleBlockUsageLink per upstream link. The list field info gives
		/// UpstreamLinksCount as its count field.
		/// </summary>
		private class UpstreamLinksResponseFieldDescriptor : FieldDescriptor<BoundedList<DestinationRuleBlockUsageLink>> {
			public override string ShortName { get { return "UpstreamLinks"; } }
			public override string LongName { get { return "Upstream Links"; } }
			public override string Description { get { return "LUE block usage per link (upstream)"; } }
			/// <summary>
			/// The count descriptor is passed in the third argument position, with the other three
			/// arguments null. A fresh UpstreamLinksCountResponseFieldDescriptor is created on each
			/// call.
			/// </summary>
			public override IListFieldInfo GetListInfo() { return new ListFieldInfo<DestinationRuleBlockUsageLink>(null, null, new UpstreamLinksCountResponseFieldDescriptor(), null); }
			public override BoundedList<DestinationRuleBlockUsageLink> GetValue(object parent) {
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent is GetDestinationRuleBlockUsageResponse) { return ((GetDestinationRuleBlockUsageResponse)parent).UpstreamLinks; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, BoundedList<DestinationRuleBlockUsageLink> value) {
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if (parent is GetDestinationRuleBlockUsageResponse) { ((GetDestinationRuleBlockUsageResponse)parent).UpstreamLinks = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

		}

		#endregion

		public override Type RequestType { get { return typeof(GetDestinationRuleBlockUsageRequest); } }
		public override Type ResponseType { get { return typeof(GetDestinationRuleBlockUsageResponse); } }
		/// <summary>
		/// Identifier 567 is what ties this descriptor to its request and response pair. The OLT
		/// port descriptor in the other file uses 568, so each ID must stay unique.
		/// </summary>
		public override UInt16 MessageID { get { return 567; } }
		public override string ShortName { get { return "GetDestinationRuleBlockUsage"; } }
		public override string LongName { get { return "Get Destination Rule Block Usage"; } }
		public override string Description { get { return "Gathers how many LUE blocks are taken by destination rules"; } }
		/// <summary>
		/// Groups this message with the other classification queries, as the OLT port rule block
		/// descriptor does.
		/// </summary>
		public override ICategory Category { get { return Categories.Classification; } }

		/// <summary>
		/// Both converter lists are empty arrays, not null, so callers can enumerate them without a
		/// null check; no conversion is applied in either direction.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[0]; } }
		public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[0]; } }

		/// <summary>
		/// Yields DestID first and then the response fields. UpstreamLinksCount is placed
		/// immediately before UpstreamLinks, in the same order GetResponseFields uses.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			yield return new DestIDIDFieldDescriptor();
			yield return new DownstreamEntriesAllocatedResponseFieldDescriptor();
			yield return new DownstreamEntriesFreeResponseFieldDescriptor();
			yield return new OnuToOnuEntriesAllocatedResponseFieldDescriptor();
			yield return new OnuToOnuEntriesFreeResponseFieldDescriptor();
			yield return new UpstreamLinksCountResponseFieldDescriptor();
			yield return new UpstreamLinksResponseFieldDescriptor();
		}
		/// <summary>
		/// DestID is the sole ID field, the one value that is common to request and response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
			yield return new DestIDIDFieldDescriptor();
		}
		/// <summary>
		/// The request carries nothing but DestID, so this set and GetIDFields are identical.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			yield return new DestIDIDFieldDescriptor();
		}
		/// <summary>
		/// Same seven descriptors in the same order as GetAllFields, because every field in this
		/// message appears in the response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			yield return new DestIDIDFieldDescriptor();
			yield return new DownstreamEntriesAllocatedResponseFieldDescriptor();
			yield return new DownstreamEntriesFreeResponseFieldDescriptor();
			yield return new OnuToOnuEntriesAllocatedResponseFieldDescriptor();
			yield return new OnuToOnuEntriesFreeResponseFieldDescriptor();
			yield return new UpstreamLinksCountResponseFieldDescriptor();
			yield return new UpstreamLinksResponseFieldDescriptor();
		}
	}
	#endregion
}
