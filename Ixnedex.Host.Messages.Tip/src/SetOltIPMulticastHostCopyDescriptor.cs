/*
 * Describes message 349 to the message framework: its request and response classes, its names and
 * IGMP category, and which fields each side carries. It also offers two converters: one turns a
 * set request into a get response, and the other turns a set response into a get request, each by
 * calling a method on the source message. Nested field descriptors read or write one property on
 * an object passed in as parent. Each picks the concrete message class by testing the runtime type
 * in a fixed order and throws when no test matches. The domain ID is the only identifying field
 * and the only field listed for the response; the other eight fields are listed only for the
 * request.
 */
using System;
using Utilities;

#pragma warning disable 1591 // warning CS1591: Missing XML comment for publicly visible type or member

namespace Ixnedex.Host.Messages.Tip {
	// Begin build-time generated code section

	#region Descriptor Class

	internal sealed class SetOltIPMulticastHostCopyDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor {
		/// <summary>
		/// Returns a type object, not an instance, so the framework can pair the set request class
		/// with the ResponseType below without building either message.
		/// </summary>
		public override System.Type RequestType {
			get {
				return typeof(Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest);
			}
		}
		public override System.Type ResponseType {
			get {
				return typeof(Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyResponse);
			}
		}
		/// <summary>
		/// Returns the same constant on every call. The converter entries below pass a separate
		/// number, 348, next to their labels, so this value is not what they use.
		/// </summary>
		public override System.UInt16 MessageID {
			get {
				return 349;
			}
		}
		public override string ShortName {
			get {
				return "SetOltIPMulticastHostCopy";
			}
		}
		public override string LongName {
			get {
				return "Set OLT IP Multicast Host Copy";
			}
		}
		/// <summary>
		/// The text points readers to an outside document and is returned as is; no field layout is
		/// derived from it here.
		/// </summary>
		public override string Description {
			get {
				return "IGMP frame copy -- See host interface document for detailed information";
			}
		}
		public override Ixnedex.Host.MessageFramework.ICategory Category {
			get {
				return Ixnedex.Host.Messages.Tip.Categories.Igmp;
			}
		}
		/// <summary>
		/// Every read builds a new one-element array holding a new converter, so enumerating twice
		/// gives distinct converter instances. The converter takes a
		/// SetOltIPMulticastHostCopyRequest and produces a GetOltIPMulticastHostCopyResponse
		/// through the private static ToGetResponse below.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters {
			get {
				return new Ixnedex.Host.MessageFramework.IMessageConverter[] { new Ixnedex.Host.MessageFramework.MessageConverter<SetOltIPMulticastHostCopyRequest, GetOltIPMulticastHostCopyResponse>("To Get OLT IP Multicast Host Copy Response", 348, ToGetResponse) };
			}
		}
		/// <summary>
		/// This is the reverse direction from RequestConverters: a
		/// SetOltIPMulticastHostCopyResponse becomes a GetOltIPMulticastHostCopyRequest through
		/// ToGetRequest. Like the request side, each read allocates a new array and converter.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters {
			get {
				return new Ixnedex.Host.MessageFramework.IMessageConverter[] { new Ixnedex.Host.MessageFramework.MessageConverter<SetOltIPMulticastHostCopyResponse, GetOltIPMulticastHostCopyRequest>("To Get OLT IP Multicast Host Copy Request", 348, ToGetRequest) };
			}
		}

		/// <summary>
		/// A static method-group adapter, so the converter can hold a delegate. All mapping of
		/// fields is left to the request's own ToGetResponse.
		/// </summary>
		private static GetOltIPMulticastHostCopyResponse ToGetResponse(SetOltIPMulticastHostCopyRequest source) {
			return source.ToGetResponse();
		}

		/// <summary>
		/// Forwards to the response's ToGetRequest, so the descriptor holds no copy of the field
		/// mapping.
		/// </summary>
		private static GetOltIPMulticastHostCopyRequest ToGetRequest(SetOltIPMulticastHostCopyResponse source) {
			return source.ToGetRequest();
		}
		/// <summary>
		/// Lists all nine descriptors, with the domain ID first and the reserved byte last. Each
		/// call creates new descriptor instances, so callers should compare descriptors by what
		/// they describe rather than by reference.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields() {
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] { new DomainIdIDFieldDescriptor(), new GenReportResponseFieldDescriptor(), new GenLeaveResponseFieldDescriptor(), new GenQueryResponseFieldDescriptor(), new RecvReportResponseFieldDescriptor(), new RecvLeaveResponseFieldDescriptor(), new RecvQueryResponseFieldDescriptor(), new RecvOtherResponseFieldDescriptor(), new ReservedResponseFieldDescriptor() };
		}
		/// <summary>
		/// The domain ID alone identifies a message. It is also the only descriptor here whose
		/// GetValue and SetValue accept all four get and set request and response classes.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetIDFields() {
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] { new DomainIdIDFieldDescriptor() };
		}
		/// <summary>
		/// Returns the same nine fields in the same order as GetAllFields: the set request carries
		/// the domain ID, seven OltIgmpFwdConPerDir values and the reserved byte.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetRequestFields() {
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] { new DomainIdIDFieldDescriptor(), new GenReportResponseFieldDescriptor(), new GenLeaveResponseFieldDescriptor(), new GenQueryResponseFieldDescriptor(), new RecvReportResponseFieldDescriptor(), new RecvLeaveResponseFieldDescriptor(), new RecvQueryResponseFieldDescriptor(), new RecvOtherResponseFieldDescriptor(), new ReservedResponseFieldDescriptor() };
		}
		/// <summary>
		/// The set response is described by the domain ID only. The other eight descriptors would
		/// throw ArgumentException for a SetOltIPMulticastHostCopyResponse parent, because none of
		/// them tests for that type.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields() {
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] { new DomainIdIDFieldDescriptor() };
		}

		#region Field Descriptor Implementations

		/// <summary>
		/// Reads or writes the UInt16 DomainId on any of four classes: the get request, the get
		/// response, the set request and the set response. Every other descriptor below accepts
		/// only two classes.
		/// </summary>
		private class DomainIdIDFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<System.UInt16> {
			public override string ShortName {
				get {
					return "DomainId";
				}
			}
			public override string LongName {
				get {
					return "Domain ID";
				}
			}
			public override string Description {
				get {
					return "IGMP proxy domain ID";
				}
			}
			/// <summary>
			/// Tests the parent's runtime type against each class in turn and returns from the
			/// first match. For example, a GetOltIPMulticastHostCopyRequest parent passes the first
			/// test and yields its DomainId. Because IsAssignableFrom is used, a subclass of a
			/// listed type would also pass.
			/// </summary>
			public override System.UInt16 GetValue(object parent) {
				// Null is rejected before any type test, and the exception carries the parameter
				// name.
				if (parent == null) {
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType())) {
					return ((Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyRequest)parent).DomainId;
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType())) {
					return ((Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse)parent).DomainId;
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType())) {
					return ((Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest)parent).DomainId;
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType())) {
					return ((Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyResponse)parent).DomainId;
				}
				// Reached only when the parent is none of the four message classes, for example a
				// GetShaperDropDownWeightsRequest, which has no DomainId.
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Same type order and same exceptions as GetValue. After the first matching cast it
			/// assigns the value and returns at once, so only one object's property is written.
			/// </summary>
			public override void SetValue(object parent, System.UInt16 value) {
				if (parent == null) {
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType())) {
					((Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyRequest)parent).DomainId = value;
					return;
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType())) {
					((Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse)parent).DomainId = value;
					return;
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType())) {
					((Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest)parent).DomainId = value;
					return;
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType())) {
					((Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyResponse)parent).DomainId = value;
					return;
				}
				// Nothing has been written when this throws, because every successful branch
				// returns first.
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Exposes the OltIgmpFwdConPerDir value named GenReport on exactly two classes: the get
		/// response and the set request. That matches the request-only listing in GetRequestFields.
		/// </summary>
		private class GenReportResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir> {
			public override string ShortName {
				get {
					return "GenReport";
				}
			}
			public override string LongName {
				get {
					return "Gen Report";
				}
			}
			public override string Description {
				get {
					return "Report frames generated";
				}
			}
			/// <summary>
			/// Tests GetOltIPMulticastHostCopyResponse first and SetOltIPMulticastHostCopyRequest
			/// second. A get request or set response parent passes neither test and reaches the
			/// ArgumentException.
			/// </summary>
			public override Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir GetValue(object parent) {
				if (parent == null) {
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType())) {
					return ((Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse)parent).GenReport;
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType())) {
					return ((Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest)parent).GenReport;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Hands the value straight to the matching property setter. Any null handling or
			/// validation of the structure belongs to that setter, not to this descriptor.
			/// </summary>
			public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir value) {
				if (parent == null) {
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType())) {
					((Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse)parent).GenReport = value;
					return;
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType())) {
					((Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest)parent).GenReport = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Same two-class pattern as GenReport, applied to the GenLeave property.
		/// </summary>
		private class GenLeaveResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir> {
			public override string ShortName {
				get {
					return "GenLeave";
				}
			}
			public override string LongName {
				get {
					return "Gen Leave";
				}
			}
			public override string Description {
				get {
					return "Leave frames generated";
				}
			}
			/// <summary>
			/// For example, a SetOltIPMulticastHostCopyRequest parent fails the get-response test,
			/// passes the second test and returns its GenLeave.
			/// </summary>
			public override Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir GetValue(object parent) {
				if (parent == null) {
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType())) {
					return ((Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse)parent).GenLeave;
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType())) {
					return ((Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest)parent).GenLeave;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Writes GenLeave on the first matching class only; an unsupported parent throws
			/// before anything is assigned.
			/// </summary>
			public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir value) {
				if (parent == null) {
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType())) {
					((Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse)parent).GenLeave = value;
					return;
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType())) {
					((Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest)parent).GenLeave = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Same two-class accessor pattern, here for the GenQuery property.
		/// </summary>
		private class GenQueryResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir> {
			public override string ShortName {
				get {
					return "GenQuery";
				}
			}
			public override string LongName {
				get {
					return "Gen Query";
				}
			}
			public override string Description {
				get {
					return "Query frames generated";
				}
			}
			/// <summary>
			/// The get response is tested before the set request, but each message is only one of
			/// these classes, so the order does not change which property is returned.
			/// </summary>
			public override Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir GetValue(object parent) {
				if (parent == null) {
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType())) {
					return ((Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse)parent).GenQuery;
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType())) {
					return ((Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest)parent).GenQuery;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Assigns GenQuery on the matched message and returns; a null parent throws
			/// ArgumentNullException, and any other type throws ArgumentException.
			/// </summary>
			public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir value) {
				if (parent == null) {
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType())) {
					((Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse)parent).GenQuery = value;
					return;
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType())) {
					((Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest)parent).GenQuery = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Covers the RecvReport property on the get response and set request, following the same
		/// checks as the Gen descriptors above.
		/// </summary>
		private class RecvReportResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir> {
			public override string ShortName {
				get {
					return "RecvReport";
				}
			}
			public override string LongName {
				get {
					return "Recv Report";
				}
			}
			public override string Description {
				get {
					return "Report frames received";
				}
			}
			/// <summary>
			/// Returns the RecvReport structure from whichever of the two supported classes the
			/// parent is.
			/// </summary>
			public override Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir GetValue(object parent) {
				if (parent == null) {
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType())) {
					return ((Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse)parent).RecvReport;
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType())) {
					return ((Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest)parent).RecvReport;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// The setter mirrors the getter: the same two type tests, each followed by an
			/// immediate return after the assignment.
			/// </summary>
			public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir value) {
				if (parent == null) {
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType())) {
					((Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse)parent).RecvReport = value;
					return;
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType())) {
					((Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest)parent).RecvReport = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Accessor for RecvLeave, limited to the get response and the set request.
		/// </summary>
		private class RecvLeaveResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir> {
			public override string ShortName {
				get {
					return "RecvLeave";
				}
			}
			public override string LongName {
				get {
					return "Recv Leave";
				}
			}
			public override string Description {
				get {
					return "Leave frames received";
				}
			}
			/// <summary>
			/// A SetOltIPMulticastHostCopyResponse parent throws ArgumentException here even though
			/// it is this descriptor's own response type, since GetResponseFields does not list
			/// this field.
			/// </summary>
			public override Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir GetValue(object parent) {
				if (parent == null) {
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType())) {
					return ((Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse)parent).RecvLeave;
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType())) {
					return ((Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest)parent).RecvLeave;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Writes RecvLeave through the property of the matched class only.
			/// </summary>
			public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir value) {
				if (parent == null) {
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType())) {
					((Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse)parent).RecvLeave = value;
					return;
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType())) {
					((Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest)parent).RecvLeave = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Accessor for RecvQuery on the two classes that carry the full field set.
		/// </summary>
		private class RecvQueryResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir> {
			public override string ShortName {
				get {
					return "RecvQuery";
				}
			}
			public override string LongName {
				get {
					return "Recv Query";
				}
			}
			public override string Description {
				get {
					return "Query frames received";
				}
			}
			/// <summary>
			/// Reads RecvQuery after the same null and type checks as the sibling descriptors.
			/// </summary>
			public override Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir GetValue(object parent) {
				if (parent == null) {
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType())) {
					return ((Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse)parent).RecvQuery;
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType())) {
					return ((Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest)parent).RecvQuery;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Assigns RecvQuery on the first matching class; unsupported types reach the final
			/// ArgumentException without side effects.
			/// </summary>
			public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir value) {
				if (parent == null) {
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType())) {
					((Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse)parent).RecvQuery = value;
					return;
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType())) {
					((Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest)parent).RecvQuery = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Accessor for RecvOther, the last of the seven OltIgmpFwdConPerDir fields in the
		/// GetAllFields order.
		/// </summary>
		private class RecvOtherResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir> {
			public override string ShortName {
				get {
					return "RecvOther";
				}
			}
			public override string LongName {
				get {
					return "Recv Other";
				}
			}
			public override string Description {
				get {
					return "Other frames received";
				}
			}
			/// <summary>
			/// Returns RecvOther from the get response or set request, and throws for every other
			/// type.
			/// </summary>
			public override Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir GetValue(object parent) {
				if (parent == null) {
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType())) {
					return ((Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse)parent).RecvOther;
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType())) {
					return ((Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest)parent).RecvOther;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Sets RecvOther on the matched message; as with the other descriptors, a null value
			/// is passed on to the property setter unchecked here.
			/// </summary>
			public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir value) {
				if (parent == null) {
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType())) {
					((Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse)parent).RecvOther = value;
					return;
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType())) {
					((Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest)parent).RecvOther = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// The only byte-typed field. Its Description asks for 0, but SetValue writes whatever byte
		/// it is given, from 0 to 255, so keeping it zero is up to the caller.
		/// </summary>
		private class ReservedResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<System.Byte> {
			public override string ShortName {
				get {
					return "Reserved";
				}
			}
			public override string LongName {
				get {
					return "Reserved";
				}
			}
			public override string Description {
				get {
					return "Reserved -- set to 0";
				}
			}
			/// <summary>
			/// Returns the Reserved byte from the get response or set request, using the same type
			/// tests as the structure fields.
			/// </summary>
			public override System.Byte GetValue(object parent) {
				if (parent == null) {
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType())) {
					return ((Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse)parent).Reserved;
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType())) {
					return ((Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest)parent).Reserved;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Writes the Reserved byte unchanged. For example, SetValue(setRequest, 5) stores 5,
			/// because no check for zero is made here.
			/// </summary>
			public override void SetValue(object parent, System.Byte value) {
				if (parent == null) {
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType())) {
					((Ixnedex.Host.Messages.Tip.GetOltIPMulticastHostCopyResponse)parent).Reserved = value;
					return;
				}
				if (parent != null && typeof(Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType())) {
					((Ixnedex.Host.Messages.Tip.SetOltIPMulticastHostCopyRequest)parent).Reserved = value;
					return;
				}
				// Reached for any parent other than the two supported classes, including the get
				// request and the set response.
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}

		#endregion
	}

	#endregion
}
