#region Using directives

using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using OltCommunicationLib;

using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip {

	/// <summary>
	/// The descriptor of the Get IGMP Groups For Olt message.
	/// </summary>
	internal sealed class GetOltIPMulticastGroupsDescriptor : MessageDescriptor {

		#region MessageDescriptor Members

		#region RequestType Property

		/// <summary>
		/// The framework creates and reads request instances of this type for message 0x0156.
		/// </summary>
		public override Type RequestType {
			get {
				return typeof(GetOltIPMulticastGroupsRequest);
			}
		}

		#endregion

		#region ResponseType Property

		public override Type ResponseType {
			get {
				return typeof(GetOltIPMulticastGroupsResponse);
			}
		}

		#endregion

		#region MessageID Property

		/// <summary>
		/// TIP message id of the Get IGMP Groups For Olt message. It is 0x0156.
		/// </summary>
		public override UInt16 MessageID {
			get {
				// This id has to match what GetOltIPMulticastGroupsRequest and
				// GetOltIPMulticastGroupsResponse report, because each converter below targets
				// 0x0157 by number.
				return 0x0156;
			}
		}

		#endregion

		#region ShortName Property

		public override string ShortName {
			get {
				return "GetOltIPMulticastGroups";
			}
		}

		#endregion

		#region LongName Property

		public override string LongName {
			get {
				return "Get OLT IP Multicast Groups";
			}
		}

		#endregion

		#region Description Property

		public override string Description {
			get {
				return "OLT IGMP groups by group add/get";
			}
		}

		#endregion

		#region Category Property

		public override ICategory Category {
			get {
				return Categories.Igmp;
			}
		}
		

		#endregion

		#region RequestConverters Property

		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				// Both converters go through the message's own ToAddRequest method. The Groups
				// list is carried over by Clone, so a group edited on the result is not shared
				// with the source.
				return new IMessageConverter[] {
					new MessageConverter<GetOltIPMulticastGroupsRequest, AddOltIPMulticastGroupsRequest>("To Add OLT IP Multicast Groups Request",
						0x0157,
						new MessagePartConverter<GetOltIPMulticastGroupsRequest, AddOltIPMulticastGroupsRequest>(ToAddRequest)),
				};
			}
		}

		#endregion

		#region ResponseConverters Property

		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				// The Add response has no fields, so this conversion yields only the type change
				// and no data.
				return new IMessageConverter[] {
					new MessageConverter<GetOltIPMulticastGroupsResponse, AddOltIPMulticastGroupsResponse>("To Add OLT IP Multicast Groups Response",
						0x0157,
						new MessagePartConverter<GetOltIPMulticastGroupsResponse, AddOltIPMulticastGroupsResponse>(ToAddResponse)),
				};
			}
		}

		#endregion

		#region ToAddRequest Method

		/// <summary>
		/// Converts a <see cref="GetOltIPMulticastGroupsRequest"/> to a <see cref="AddOltIPMulticastGroupsRequest"/>.
		/// </summary>
		/// <param name="source">The <see cref="GetOltIPMulticastGroupsRequest"/> to convert.</param>
		/// <returns>The converted <see cref="AddOltIPMulticastGroupsRequest"/>.</returns>
		private static AddOltIPMulticastGroupsRequest ToAddRequest(GetOltIPMulticastGroupsRequest source){
			
			// A null source throws a NullReferenceException here, not an ArgumentNullException.
			return source.ToAddRequest();
		}
		#endregion

		#region ToAddResponse Method

		/// <summary>
		/// Converts a <see cref="GetOltIPMulticastGroupsResponse"/> to a <see cref="AddOltIPMulticastGroupsResponse"/>.
		/// </summary>
		/// <param name="source">The <see cref="GetOltIPMulticastGroupsResponse"/> to convert.</param>
		/// <returns>The converted <see cref="AddOltIPMulticastGroupsResponse"/>.</returns>
		private static AddOltIPMulticastGroupsResponse ToAddResponse(GetOltIPMulticastGroupsResponse source){
			
			return source.ToAddResponse();
		}
		#endregion

		#region GetAllFields Method

		/// <summary>
		/// Both request and response descriptors are listed, so the field set is the union of the
		/// two sides, and each side has one Groups field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			return new IFieldDescriptor[] {
				new GroupsResponseFieldDescriptor(),
				new GroupsRequestFieldDescriptor(),
			};
		}

		#endregion

		#region GetRequestFields Method

		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			return new IFieldDescriptor[] {
				new GroupsRequestFieldDescriptor(),
			};
		}

		#endregion

		#region GetResponseFields Method

		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			return new IFieldDescriptor[] {
				new GroupsResponseFieldDescriptor(),
			};
		}

		#endregion

		#endregion

		#region GroupsResponseFieldDescriptor Class

		/// <summary>
		/// The <see cref="IFieldDescriptor"/> for the the <see cref="GetOltIPMulticastGroupsResponse"/>.<see cref="GetOltIPMulticastGroupsResponse.Groups"/> field.
		/// </summary>
		private class GroupsResponseFieldDescriptor : FieldDescriptor<BoundedList<IgmpOneGroupAddGet>> {
			#region ShortName Property

			/// <summary>
			/// Short name of the Groups field.
			/// </summary>
			public override string ShortName {
				get {
					return "Groups";
				}
			}

			#endregion

			#region LongName Property

			/// <summary>
			/// Long name of the Groups field.
			/// </summary>
			public override string LongName {
				get {
					return "Groups";
				}
			}

			#endregion

			#region Description Property

			/// <summary>
			/// Description of the Groups field.
			/// </summary>
			public override string Description {
				get {
					return "The IGMP groups in question";
				}
			}

			#endregion

			#region GetListInfo Method

			/// <summary>
			/// Each element of the list is an IgmpOneGroupAddGet, so editors and parsers build
			/// entries of that type.
			/// </summary>
			public override IListFieldInfo GetListInfo() {
				return new ListFieldInfo<IgmpOneGroupAddGet>();
			}

			#endregion

			#region GetValue Method

			/// <summary>
			/// Retrieves the value, of this field, from the specified parent object.
			/// </summary>
			/// <param name="parent">The <see cref="GetOltIPMulticastGroupsResponse"/> to retrieve the value from.</param>
			/// <returns>The retrieved value.</returns>
			/// <exception cref="ArgumentNullException"><paramref name="parent"/> is <c>null</c>.</exception>
			/// <exception cref="ArgumentException"><paramref name="parent"/> is not the expected type.</exception>
			public override BoundedList<IgmpOneGroupAddGet> GetValue(object parent) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				}
				// IsAssignableFrom accepts the exact type and any subtype. The null test has
				// already been done above, so the repeat check on parent here changes nothing.
				if (parent != null && typeof(GetOltIPMulticastGroupsResponse).IsAssignableFrom(parent.GetType())) {
					return ((GetOltIPMulticastGroupsResponse)parent).Groups;
				}
				else {
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			#endregion

			#region SetValue Method

			/// <summary>
			/// Sets the value, of this field, to the specified parent object.
			/// </summary>
			/// <param name="parent">The <see cref="GetOltIPMulticastGroupsResponse"/> to set the value.</param>
			/// <exception cref="ArgumentNullException"><paramref name="parent"/> is <c>null</c>.</exception>
			/// <exception cref="ArgumentException"><paramref name="parent"/> is not the expected type.</exception>
			public override void SetValue(object parent, BoundedList<IgmpOneGroupAddGet> value) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				}
				// Assignment goes through the Groups setter, which throws when value is null or
				// when its entry bounds differ from the current list.
				if (parent != null && typeof(GetOltIPMulticastGroupsResponse).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastGroupsResponse)parent).Groups = value;
				}
				else {
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			#endregion
		}

		#endregion

		#region GroupsRequestFieldDescriptor Class

		/// <summary>
		/// The <see cref="IFieldDescriptor"/> for the the <see cref="GetOltIPMulticastGroupsRequest"/>.<see cref="GetOltIPMulticastGroupsRequest.Groups"/> field.
		/// </summary>
		private class GroupsRequestFieldDescriptor : FieldDescriptor<BoundedList<IgmpOneGroupAddGet>> {
			#region ShortName Property

			/// <summary>
			/// Short name of the Groups field.
			/// </summary>
			public override string ShortName {
				get {
					return "Groups";
				}
			}

			#endregion

			#region LongName Property

			/// <summary>
			/// Long name of the Groups field.
			/// </summary>
			public override string LongName {
				get {
					return "Groups";
				}
			}

			#endregion

			#region Description Property

			/// <summary>
			/// Description of the Groups field.
			/// </summary>
			public override string Description {
				get {
					return "The IGMP groups in question";
				}
			}

			#endregion

			#region GetListInfo Method

			public override IListFieldInfo GetListInfo() {
				return new ListFieldInfo<IgmpOneGroupAddGet>();
			}

			#endregion

			#region GetValue Method

			/// <summary>
			/// Retrieves the value, of this field, from the specified parent object.
			/// </summary>
			/// <param name="parent">The <see cref="GetOltIPMulticastGroupsRequest"/> to retrieve the value from.</param>
			/// <returns>The retrieved value.</returns>
			/// <exception cref="ArgumentNullException"><paramref name="parent"/> is <c>null</c>.</exception>
			/// <exception cref="ArgumentException"><paramref name="parent"/> is not the expected type.</exception>
			public override BoundedList<IgmpOneGroupAddGet> GetValue(object parent) {
				// This descriptor accepts both the Add and the Get request. That lets the same
				// field work on either side of the Add/Get conversion.
				if (parent == null) {
					throw new ArgumentNullException("parent");
				}
				// The Add type is tested before the Get type. A parent of neither type falls
				// through to the ArgumentException.
				if (parent != null && typeof(AddOltIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType())) {
					return ((AddOltIPMulticastGroupsRequest)parent).Groups;
				}
				if (parent != null && typeof(GetOltIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType())) {
					return ((GetOltIPMulticastGroupsRequest)parent).Groups;
				}
				else {
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			#endregion

			#region SetValue Method

			/// <summary>
			/// Sets the value, of this field, to the specified parent object.
			/// </summary>
			/// <param name="parent">The <see cref="GetOltIPMulticastGroupsRequest"/> to set the value.</param>
			/// <exception cref="ArgumentNullException"><paramref name="parent"/> is <c>null</c>.</exception>
			/// <exception cref="ArgumentException"><paramref name="parent"/> is not the expected type.</exception>
			public override void SetValue(object parent, BoundedList<IgmpOneGroupAddGet> value) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				}
				// The early return is needed because the Get test that follows is a separate if.
				// Without the return, an Add parent would drop into the else branch and throw.
				if (parent != null && typeof(AddOltIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType())) {
					((AddOltIPMulticastGroupsRequest)parent).Groups = value;
					return;
				}
				if (parent != null && typeof(GetOltIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastGroupsRequest)parent).Groups = value;
				}
				else {
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			#endregion
		}

		#endregion

	}

}
