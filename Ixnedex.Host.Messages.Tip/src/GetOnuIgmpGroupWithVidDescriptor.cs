/*
 * Describes the get-ONU-IGMP-groups-with-VID message (ID 0x1BE) to the message framework: its
 * request and response types, display names, IGMP category, the fields a generic tool can read or
 * write, and conversions to the related add and delete messages. The request carries only the ONU,
 * while the response also carries a group count and group list, which is why the field lists
 * differ. Each nested field descriptor reaches into a message object by testing its runtime type
 * against a fixed list of message classes. That lets one descriptor serve every class it lists,
 * and it throws when handed anything else.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class GetOnuIgmpGroupWithVidDescriptor : MessageDescriptor
	{
		public override Type RequestType
		{
			get { return typeof(GetOnuIgmpGroupWithVidRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof(GetOnuIgmpGroupWithVidResponse); }
		}

		public override ushort MessageID
		{
			get { return 0x1BE; }
		}

		public override string ShortName
		{
			get { return "GetOnuIgmpGroupWithVid"; }
		}

		public override String LongName
		{
			get { return "Get ONU IGMP Group with VID"; }
		}

		public override String Description
		{
			get { return "Manage ONU IGMP groups"; }
		}

		public override ICategory Category
		{
			get { return Categories.Igmp; }
		}

		/// <summary>
		/// Lets a Get request be turned into a response of the add message (0x1BC) or the delete
		/// message (0x1BD); each entry pairs a display label and target message ID with a delegate
		/// to one of the static helpers below.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetOnuIgmpGroupWithVidRequest, AddOnuIgmpGroupsWithVidResponse>(
						"To Add ONU IGMP Groups with VID Response", 
						0x1BC,
						new MessagePartConverter<GetOnuIgmpGroupWithVidRequest, AddOnuIgmpGroupsWithVidResponse>(ToAddResponse)),
					new MessageConverter<GetOnuIgmpGroupWithVidRequest, DeleteOnuIgmpGroupWithVidResponse>(
						"To Delete ONU IGMP Group with VID Response",
						0x1BD,
						new MessagePartConverter<GetOnuIgmpGroupWithVidRequest, DeleteOnuIgmpGroupWithVidResponse>(ToDeleteResponse)),
				};
			}
		}

		/// <summary>
		/// Mirror of RequestConverters on the response side: a Get response, which is the side
		/// holding the group list, becomes an add or delete request with the same target IDs 0x1BC
		/// and 0x1BD.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetOnuIgmpGroupWithVidResponse, AddOnuIgmpGroupsWithVidRequest>(
						"To Add ONU IGMP Groups with VID Request",
						0x1BC,
						new MessagePartConverter<GetOnuIgmpGroupWithVidResponse, AddOnuIgmpGroupsWithVidRequest>(ToAddRequest)),
					new MessageConverter<GetOnuIgmpGroupWithVidResponse, DeleteOnuIgmpGroupWithVidRequest>(
						"To Delete ONU IGMP Group with VID Request",
						0x1BD,
						new MessagePartConverter<GetOnuIgmpGroupWithVidResponse, DeleteOnuIgmpGroupWithVidRequest>(ToDeleteRequest)),
				};
			}
		}

		/// <summary>
		/// These four helpers only adapt the message methods to the MessagePartConverter delegate
		/// signature; the conversion itself is done by the source message type.
		/// </summary>
		private static AddOnuIgmpGroupsWithVidResponse ToAddResponse(GetOnuIgmpGroupWithVidRequest source)
		{
			return source.ToAddResponse();
		}

		private static DeleteOnuIgmpGroupWithVidResponse ToDeleteResponse(GetOnuIgmpGroupWithVidRequest source)
		{
			return source.ToDeleteResponse();
		}

		private static AddOnuIgmpGroupsWithVidRequest ToAddRequest(GetOnuIgmpGroupWithVidResponse source)
		{
			return source.ToAddRequest();
		}

		private static DeleteOnuIgmpGroupWithVidRequest ToDeleteRequest(GetOnuIgmpGroupWithVidResponse source)
		{
			return source.ToDeleteRequest();
		}

		/// <summary>
		/// Union of every field the message exposes: the ONU appears on both sides, while the count
		/// and list appear only on the response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new OnuIDFieldDescriptor(),
				new GroupsCountRequestFieldDescriptor(),
				new GroupsRequestFieldDescriptor()
			};
		}

		/// <summary>
		/// The ONU is the key that identifies this message, and GetRequestFields returns the same
		/// single field because the request carries nothing else.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] { new OnuIDFieldDescriptor() };
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] { new OnuIDFieldDescriptor() };
		}

		/// <summary>
		/// The response repeats the ONU and adds the count and list, matching the three fields in
		/// GetAllFields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] 
			{ 
				new OnuIDFieldDescriptor(),
				new GroupsCountRequestFieldDescriptor(),
				new GroupsRequestFieldDescriptor()
			};
		}

		#region Fields

		#region OnuIDFieldDescriptor

		/// <summary>
		/// Reads and writes the ONU MAC address on any of the six add, delete and get request or
		/// response classes, so a converted message can still be keyed by the same field.
		/// </summary>
		private class OnuIDFieldDescriptor : FieldDescriptor<MacAddress>
		{
			public override string ShortName
			{
				get { return "Onu"; }
			}

			public override string LongName
			{
				get { return "ONU"; }
			}

			public override string Description
			{
				get { return "Target ONU"; }
			}

			public override MacAddress GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				// Type tests run in order and the first match wins; IsAssignableFrom also accepts
				// subclasses. A null parent has already failed with ArgumentNullException, and an
				// unlisted type falls through to ArgumentException.
				if (parent != null && typeof(AddOnuIgmpGroupsWithVidRequest).IsAssignableFrom(parent.GetType()))
					return ((AddOnuIgmpGroupsWithVidRequest)parent).Onu;
				if (parent != null && typeof(AddOnuIgmpGroupsWithVidResponse).IsAssignableFrom(parent.GetType()))
					return ((AddOnuIgmpGroupsWithVidResponse)parent).Onu;
				if (parent != null && typeof(DeleteOnuIgmpGroupWithVidRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOnuIgmpGroupWithVidRequest)parent).Onu;
				if (parent != null && typeof(DeleteOnuIgmpGroupWithVidResponse).IsAssignableFrom(parent.GetType()))
					return ((DeleteOnuIgmpGroupWithVidResponse)parent).Onu;
				if (parent != null && typeof(GetOnuIgmpGroupWithVidRequest).IsAssignableFrom(parent.GetType()))
					return ((GetOnuIgmpGroupWithVidRequest)parent).Onu;
				if (parent != null && typeof(GetOnuIgmpGroupWithVidResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOnuIgmpGroupWithVidResponse)parent).Onu;

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, MacAddress value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				// Same type dispatch as GetValue, but an unlisted type reaches the final else and
				// throws instead of dropping the value.
				if (parent != null && typeof(AddOnuIgmpGroupsWithVidRequest).IsAssignableFrom(parent.GetType())) { ((AddOnuIgmpGroupsWithVidRequest)parent).Onu = value; }
				else if (parent != null && typeof(AddOnuIgmpGroupsWithVidResponse).IsAssignableFrom(parent.GetType())) { ((AddOnuIgmpGroupsWithVidResponse)parent).Onu = value; }
				else if (parent != null && typeof(DeleteOnuIgmpGroupWithVidRequest).IsAssignableFrom(parent.GetType())) { ((DeleteOnuIgmpGroupWithVidRequest)parent).Onu = value; }
				else if (parent != null && typeof(DeleteOnuIgmpGroupWithVidResponse).IsAssignableFrom(parent.GetType())) { ((DeleteOnuIgmpGroupWithVidResponse)parent).Onu = value; }
				else if (parent != null && typeof(GetOnuIgmpGroupWithVidRequest).IsAssignableFrom(parent.GetType())) { ((GetOnuIgmpGroupWithVidRequest)parent).Onu = value; }
				else if (parent != null && typeof(GetOnuIgmpGroupWithVidResponse).IsAssignableFrom(parent.GetType())) { ((GetOnuIgmpGroupWithVidResponse)parent).Onu = value; }
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		#endregion

		#region GroupsCountRequestFieldDescriptor

		/// <summary>
		/// Exposes the group count for reading only: CanSetValue returns false and no SetValue is
		/// overridden here. Only the add request, the delete request and the get response carry the
		/// count.
		/// </summary>
		private class GroupsCountRequestFieldDescriptor : FieldDescriptor<Byte>
		{
			public override string ShortName
			{
				get { return "GroupsCount"; }
			}

			public override string LongName
			{
				get { return "Groups Count"; }
			}

			public override string Description
			{
				get { return "Number of elements in Groups"; }
			}

			public override bool CanSetValue
			{
				get { return false; }
			}

			public override byte GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(AddOnuIgmpGroupsWithVidRequest).IsAssignableFrom(parent.GetType()))
					return ((AddOnuIgmpGroupsWithVidRequest)parent).GroupsCount;
				if (parent != null && typeof(DeleteOnuIgmpGroupWithVidRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOnuIgmpGroupWithVidRequest)parent).GroupsCount;
				if (parent != null && typeof(GetOnuIgmpGroupWithVidResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOnuIgmpGroupWithVidResponse)parent).GroupsCount;

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		#endregion

		#region GroupsRequestFieldDescriptor

		/// <summary>
		/// Gives access to the OnuIgmpGroup list on the same three message classes as the count;
		/// the get request is not among them, matching GetRequestFields, which lists only the ONU.
		/// </summary>
		private class GroupsRequestFieldDescriptor : FieldDescriptor<BoundedList<OnuIgmpGroup>>
		{
			public override string ShortName
			{
				get { return "Groups"; }
			}

			public override string LongName
			{
				get { return "Groups"; }
			}

			public override string Description
			{
				get { return "IGMP group information"; }
			}

			public override IListFieldInfo GetListInfo()
			{
				// Each call builds new list metadata around a fresh instance of this same
				// descriptor, with the other three arguments passed as null.
				return new ListFieldInfo<OnuIgmpGroup>(null, null, new GroupsRequestFieldDescriptor(), null);
			}

			public override BoundedList<OnuIgmpGroup> GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(AddOnuIgmpGroupsWithVidRequest).IsAssignableFrom(parent.GetType()))
					return ((AddOnuIgmpGroupsWithVidRequest)parent).Groups;
				if (parent != null && typeof(DeleteOnuIgmpGroupWithVidRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOnuIgmpGroupWithVidRequest)parent).Groups;
				if (parent != null && typeof(GetOnuIgmpGroupWithVidResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOnuIgmpGroupWithVidResponse)parent).Groups;

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, BoundedList<OnuIgmpGroup> value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(AddOnuIgmpGroupsWithVidRequest).IsAssignableFrom(parent.GetType())) { ((AddOnuIgmpGroupsWithVidRequest)parent).Groups = value; }
				else if (parent != null && typeof(DeleteOnuIgmpGroupWithVidRequest).IsAssignableFrom(parent.GetType())) { ((DeleteOnuIgmpGroupWithVidRequest)parent).Groups = value; }
				else if (parent != null && typeof(GetOnuIgmpGroupWithVidResponse).IsAssignableFrom(parent.GetType())) { ((GetOnuIgmpGroupWithVidResponse)parent).Groups = value; }
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		#endregion

		#endregion
	}
}
