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
	/// The descriptor of the Add IGMP Groups For Olt message.
	/// </summary>
	internal sealed class AddOltIPMulticastGroupsDescriptor : MessageDescriptor {

		#region MessageDescriptor Members

		#region RequestType Property

		/// <summary>
		/// This is the request type the framework uses for message 0x0157.
		/// </summary>
		public override Type RequestType {
			get {
				return typeof(AddOltIPMulticastGroupsRequest);
			}
		}

		#endregion

		#region ResponseType Property

		public override Type ResponseType {
			get {
				return typeof(AddOltIPMulticastGroupsResponse);
			}
		}

		#endregion

		#region MessageID Property

		/// <summary>
		/// TIP message id of the Add IGMP Groups For Olt message. It is 0x0157.
		/// </summary>
		public override UInt16 MessageID {
			get {
				// Must match the id returned by AddOltIPMulticastGroupsRequest and
				// AddOltIPMulticastGroupsResponse. The converters below point back to 0x0156.
				return 0x0157;
			}
		}

		#endregion

		#region ShortName Property

		public override string ShortName {
			get {
				return "AddOltIPMulticastGroups";
			}
		}

		#endregion

		#region LongName Property

		public override string LongName {
			get {
				return "Add OLT IP Multicast Groups";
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
				// This is the reverse of the Get descriptor's converter. Having the pair lets a
				// message be switched either way between Add and Get.
				return new IMessageConverter[] {
					new MessageConverter<AddOltIPMulticastGroupsRequest, GetOltIPMulticastGroupsRequest>("To Get OLT IP Multicast Groups Request",
						0x0156,
						new MessagePartConverter<AddOltIPMulticastGroupsRequest, GetOltIPMulticastGroupsRequest>(ToGetRequest)),
				};
			}
		}

		#endregion

		#region ResponseConverters Property

		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				return new IMessageConverter[] {
					new MessageConverter<AddOltIPMulticastGroupsResponse, GetOltIPMulticastGroupsResponse>("To Get OLT IP Multicast Groups Response",
						0x0156,
						new MessagePartConverter<AddOltIPMulticastGroupsResponse, GetOltIPMulticastGroupsResponse>(ToGetResponse)),
				};
			}
		}

		#endregion

		#region ToGetRequest Method

		/// <summary>
		/// Converts a <see cref="AddOltIPMulticastGroupsRequest"/> to a <see cref="GetOltIPMulticastGroupsRequest"/>.
		/// </summary>
		/// <param name="source">The <see cref="AddOltIPMulticastGroupsRequest"/> to convert.</param>
		/// <returns>The converted <see cref="GetOltIPMulticastGroupsRequest"/>.</returns>
		private static GetOltIPMulticastGroupsRequest ToGetRequest(AddOltIPMulticastGroupsRequest source){
			
			// A null source throws a NullReferenceException here.
			return source.ToGetRequest();
		}
		#endregion

		#region ToGetResponse Method

		/// <summary>
		/// Converts a <see cref="AddOltIPMulticastGroupsResponse"/> to a <see cref="GetOltIPMulticastGroupsResponse"/>.
		/// </summary>
		/// <param name="source">The <see cref="AddOltIPMulticastGroupsResponse"/> to convert.</param>
		/// <returns>The converted <see cref="GetOltIPMulticastGroupsResponse"/>.</returns>
		private static GetOltIPMulticastGroupsResponse ToGetResponse(AddOltIPMulticastGroupsResponse source){
			
			return source.ToGetResponse();
		}
		#endregion

		#region GetAllFields Method

		/// <summary>
		/// Only request fields are listed, because the Add response has no fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			return new IFieldDescriptor[] {
				new GroupsRequestFieldDescriptor(),
			};
		}

		#endregion

		#region GetRequestFields Method

		/// <summary>
		/// No GetResponseFields override is shown here, so the response side uses whatever the base
		/// MessageDescriptor supplies.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			return new IFieldDescriptor[] {
				new GroupsRequestFieldDescriptor(),
			};
		}

		#endregion

		#endregion

		#region GroupsRequestFieldDescriptor Class

		/// <summary>
		/// The <see cref="IFieldDescriptor"/> for the the <see cref="AddOltIPMulticastGroupsRequest"/>.<see cref="AddOltIPMulticastGroupsRequest.Groups"/> field.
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
			/// <param name="parent">The <see cref="AddOltIPMulticastGroupsRequest"/> to retrieve the value from.</param>
			/// <returns>The retrieved value.</returns>
			/// <exception cref="ArgumentNullException"><paramref name="parent"/> is <c>null</c>.</exception>
			/// <exception cref="ArgumentException"><paramref name="parent"/> is not the expected type.</exception>
			public override BoundedList<IgmpOneGroupAddGet> GetValue(object parent) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				}
				// Like the Get descriptor, this one also accepts a Get request as the parent, and
				// the Add type is checked first.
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
			/// <param name="parent">The <see cref="AddOltIPMulticastGroupsRequest"/> to set the value.</param>
			/// <exception cref="ArgumentNullException"><paramref name="parent"/> is <c>null</c>.</exception>
			/// <exception cref="ArgumentException"><paramref name="parent"/> is not the expected type.</exception>
			public override void SetValue(object parent, BoundedList<IgmpOneGroupAddGet> value) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				}
				// The early return keeps an Add parent from reaching the else branch below, which
				// would throw.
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
