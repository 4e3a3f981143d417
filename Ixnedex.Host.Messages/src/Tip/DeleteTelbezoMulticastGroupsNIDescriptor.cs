/*
 * Describes the message with ID 325 to the framework and lets its request and response be
 * converted into the message with ID 324. Each converter wraps a static method that forwards to
 * ToAddRequest or ToAddResponse on the source object. Those methods copy TargetOnu, and for the
 * request also Groups, by cloning them. The field lists reuse the descriptors named for the add
 * message, because the delete request and response inherit TargetOnu and Groups from the same base
 * classes.
 */
namespace Ixnedex.Host.Messages.Tip {
	using System.Collections.Generic;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;
	using Utilities;

	internal class DeleteTelbezoMulticastGroupsNIDescriptor : MessageDescriptor {
		public DeleteTelbezoMulticastGroupsNIDescriptor()
			: base(typeof(DeleteTelbezoMulticastGroupsNIRequest), typeof(DeleteTelbezoMulticastGroupsNIResponse), (ushort)325, "DeleteTelbezoMulticastGroupsNI", "TELBEZO Delete Multicast Groups (NI)", "Manage the list of multicast groups for an ONU", Categories.Telbezo) {
		}

		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				// The 324 passed here is the ID of the target message, while the 325 passed to the
				// base constructor is this message's own ID.
				IMessageConverter[] items = {
					new MessageConverter<DeleteTelbezoMulticastGroupsNIRequest, AddTelbezoMulticastGroupsNIRequest>("TELBEZO Add Multicast Groups (NI) Request", 324, new MessagePartConverter<DeleteTelbezoMulticastGroupsNIRequest, AddTelbezoMulticastGroupsNIRequest>(ToAddRequest))
					};
				return items;
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				IMessageConverter[] items = {
					new MessageConverter<DeleteTelbezoMulticastGroupsNIResponse, AddTelbezoMulticastGroupsNIResponse>("TELBEZO Add Multicast Groups (NI) Response", 324, new MessagePartConverter<DeleteTelbezoMulticastGroupsNIResponse, AddTelbezoMulticastGroupsNIResponse>(ToAddResponse))
					};
				return items;
			}
		}

		/// <summary>
		/// A static method is needed so it can be wrapped in the MessagePartConverter delegate; the
		/// cloning itself is done by the request.
		/// </summary>
		private static AddTelbezoMulticastGroupsNIRequest ToAddRequest(DeleteTelbezoMulticastGroupsNIRequest source) {
			return source.ToAddRequest();
		}

		private static AddTelbezoMulticastGroupsNIResponse ToAddResponse(DeleteTelbezoMulticastGroupsNIResponse source) {
			return source.ToAddResponse();
		}

		override public IEnumerable<IFieldDescriptor> GetAllFields() {
			IFieldDescriptor[] fields = {
				new AddTelbezoMulticastGroupsNI_IDField_TargetOnuFieldDescriptor(), 
				new AddTelbezoMulticastGroupsNI_Request_GroupsFieldDescriptor()
			};
			return fields;
		}

		/// <summary>
		/// TargetOnu is the only ID field; a successful send throws IDFieldMismatchException if the
		/// response's TargetOnu differs from the request's.
		/// </summary>
		override public IEnumerable<IFieldDescriptor> GetIDFields() {
			IFieldDescriptor[] fields = {
				new AddTelbezoMulticastGroupsNI_IDField_TargetOnuFieldDescriptor()
			};
			return fields;
		}

		override public IEnumerable<IFieldDescriptor> GetRequestFields() {
			IFieldDescriptor[] fields = {
				new AddTelbezoMulticastGroupsNI_IDField_TargetOnuFieldDescriptor(), 
				new AddTelbezoMulticastGroupsNI_Request_GroupsFieldDescriptor()
			};
			return fields;
		}

		override public IEnumerable<IFieldDescriptor> GetResponseFields() {
			IFieldDescriptor[] fields = {
				new AddTelbezoMulticastGroupsNI_IDField_TargetOnuFieldDescriptor()
			};
			return fields;
		}
	}
}
