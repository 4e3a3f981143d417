/*
 * Describes the Get OLT IP multicast group range message to the message framework. It names the
 * request and response types, the ID, the display names and the IGMP category, and it says how
 * these messages convert into the Add and Delete messages and which fields they expose. The nested
 * field descriptors read and write those fields on any of the six related message types by testing
 * the parent's runtime type, so one descriptor serves Get, Add and Delete alike. DomainId is the
 * sole ID field and the only request field; EntriesCount and Entries appear only on the response
 * side.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	#region Message Descriptor
	sealed class GetOltIPMulticastGroupRangeDescriptor : MessageDescriptor
	{
		public override Type RequestType { get { return typeof(GetOltIPMulticastGroupRangeRequest); } }
		public override Type ResponseType { get { return typeof(GetOltIPMulticastGroupRangeResponse); } }

		public override ushort MessageID { get { return 0x01C8; } }
		public override string ShortName { get { return "GetOltIPMulticastGroupRange"; } }
		public override string LongName { get { return "Get OLT IP Multicast Group Range"; } }
		public override string Description { get { return "Manage OLT IGMP info per-group range"; } }
		public override ICategory Category { get { return Ixnedex.Host.Messages.Tip.Categories.Igmp; } }

		/// <summary>
		/// Each access builds a new array. A Get request converts to an Add response or a Delete
		/// response, tagged with message IDs 0x01C9 and 0x01CA.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetOltIPMulticastGroupRangeRequest, AddOltIPMulticastGroupRangeResponse>("To Add OLT IP Multicast Group Range Response", 0x01C9, ToAddResponse),
					new MessageConverter<GetOltIPMulticastGroupRangeRequest, DeleteOltIPMulticastGroupRangeResponse>("To Delete OLT IP Multicast Group Range Response", 0x01CA, ToDeleteResponse),
				};
			}
		}

		/// <summary>
		/// Mirror of RequestConverters: a Get response, which holds the entries, becomes an Add or
		/// Delete request, the two request types that carry an entry list.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetOltIPMulticastGroupRangeResponse, AddOltIPMulticastGroupRangeRequest>("To Add OLT IP Multicast Group Range Request", 0x01C9, ToAddRequest),
					new MessageConverter<GetOltIPMulticastGroupRangeResponse, DeleteOltIPMulticastGroupRangeRequest>("To Delete OLT IP Multicast Group Range Request", 0x01CA, ToDeleteRequest),
				};
			}
		}

		/// <summary>
		/// The four static helpers only delegate to the source message's own conversion method, so
		/// they can be passed as converter callbacks.
		/// </summary>
		private static AddOltIPMulticastGroupRangeResponse ToAddResponse(GetOltIPMulticastGroupRangeRequest source)
		{
			return source.ToAddResponse();
		}

		private static DeleteOltIPMulticastGroupRangeResponse ToDeleteResponse(GetOltIPMulticastGroupRangeRequest source)
		{
			return source.ToDeleteResponse();
		}

		private static AddOltIPMulticastGroupRangeRequest ToAddRequest(GetOltIPMulticastGroupRangeResponse source)
		{
			return source.ToAddRequest();
		}

		private static DeleteOltIPMulticastGroupRangeRequest ToDeleteRequest(GetOltIPMulticastGroupRangeResponse source)
		{
			return source.ToDeleteRequest();
		}

		/// <summary>
		/// Same set as GetResponseFields, because the Get request's only field, DomainId, is also
		/// in the response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new DomainIdIDFieldDescriptor(),
				new EntriesCountResponseFieldDescriptor(),
				new EntriesResponseFieldDescriptor(),
			};
		}
		/// <summary>
		/// DomainId alone identifies the record; the Add request's SendResult compares this same
		/// field between request and reply.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new DomainIdIDFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new DomainIdIDFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new DomainIdIDFieldDescriptor(),
				new EntriesCountResponseFieldDescriptor(),
				new EntriesResponseFieldDescriptor(),
			};
		}
		#region Shared Field Descriptors
		/// <summary>
		/// Shared by all six Get, Add and Delete request and response types, since each of them has
		/// a DomainId.
		/// </summary>
		private sealed class DomainIdIDFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName { get { return "DomainId"; } }
			public override string LongName { get { return "Domain ID"; } }
			public override string Description { get { return "User-specified domain ID"; } }

			/// <summary>
			/// Tests each type in turn; null throws ArgumentNullException, and any other type
			/// throws ArgumentException.
			/// </summary>
			public override UInt16 GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent is GetOltIPMulticastGroupRangeRequest)
					return ((GetOltIPMulticastGroupRangeRequest)parent).DomainId;
				if (parent is GetOltIPMulticastGroupRangeResponse)
					return ((GetOltIPMulticastGroupRangeResponse)parent).DomainId;
				if (parent is AddOltIPMulticastGroupRangeRequest)
					return ((AddOltIPMulticastGroupRangeRequest)parent).DomainId;
				if (parent is AddOltIPMulticastGroupRangeResponse)
					return ((AddOltIPMulticastGroupRangeResponse)parent).DomainId;
				if (parent is DeleteOltIPMulticastGroupRangeRequest)
					return ((DeleteOltIPMulticastGroupRangeRequest)parent).DomainId;
				if (parent is DeleteOltIPMulticastGroupRangeResponse)
					return ((DeleteOltIPMulticastGroupRangeResponse)parent).DomainId;

				throw new ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Same type chain as GetValue; each branch returns right after setting, so only one
			/// assignment happens.
			/// </summary>
			public override void SetValue(object parent, UInt16 value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent is GetOltIPMulticastGroupRangeRequest)
				{
					((GetOltIPMulticastGroupRangeRequest)parent).DomainId = value;
					return;
				}
				if (parent is GetOltIPMulticastGroupRangeResponse)
				{
					((GetOltIPMulticastGroupRangeResponse)parent).DomainId = value;
					return;
				}
				if (parent is AddOltIPMulticastGroupRangeRequest)
				{
					((AddOltIPMulticastGroupRangeRequest)parent).DomainId = value;
					return;
				}
				if (parent is AddOltIPMulticastGroupRangeResponse)
				{
					((AddOltIPMulticastGroupRangeResponse)parent).DomainId = value;
					return;
				}
				if (parent is DeleteOltIPMulticastGroupRangeRequest)
				{
					((DeleteOltIPMulticastGroupRangeRequest)parent).DomainId = value;
					return;
				}
				if (parent is DeleteOltIPMulticastGroupRangeResponse)
				{
					((DeleteOltIPMulticastGroupRangeResponse)parent).DomainId = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		#endregion

		#region Response List Size Field Descriptor
		/// <summary>
		/// On the Add request the count is derived from Entries.Count, so CanSetValue is false and
		/// the count changes only by editing Entries.
		/// </summary>
		private sealed class EntriesCountResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName { get { return "EntriesCount"; } }
			public override string LongName { get { return "Entries Count"; } }
			public override string Description { get { return "Number of elements in Entries"; } }

			public override bool CanSetValue { get { return false; } }

			/// <summary>
			/// Only the Get response and the Add and Delete requests carry entries; passing an Add
			/// response or a Get request here throws ArgumentException.
			/// </summary>
			public override UInt16 GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent is GetOltIPMulticastGroupRangeResponse)
					return ((GetOltIPMulticastGroupRangeResponse)parent).EntriesCount;
				if (parent is AddOltIPMulticastGroupRangeRequest)
					return ((AddOltIPMulticastGroupRangeRequest)parent).EntriesCount;
				if (parent is DeleteOltIPMulticastGroupRangeRequest)
					return ((DeleteOltIPMulticastGroupRangeRequest)parent).EntriesCount;

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		#endregion
		#region List Field Descriptors
		private sealed class EntriesResponseFieldDescriptor : FieldDescriptor<BoundedList<OltIgmpPerGroupRangeEntry>>
		{
			public override string ShortName { get { return "Entries"; } }
			public override string LongName { get { return "Entries"; } }
			public override string Description { get { return "Per-group entries"; } }

			/// <summary>
			/// Builds list info for OltIgmpPerGroupRangeEntry elements, passing a fresh
			/// EntriesResponseFieldDescriptor; the other three arguments are null.
			/// </summary>
			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<OltIgmpPerGroupRangeEntry>(null, null,
					new EntriesResponseFieldDescriptor(), null);
			}
			/// <summary>
			/// For an Add request this is the message's own list object, so changes made to it
			/// alter what Pack writes.
			/// </summary>
			public override BoundedList<OltIgmpPerGroupRangeEntry> GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent is GetOltIPMulticastGroupRangeResponse)
					return ((GetOltIPMulticastGroupRangeResponse)parent).Entries;
				if (parent is AddOltIPMulticastGroupRangeRequest)
					return ((AddOltIPMulticastGroupRangeRequest)parent).Entries;
				if (parent is DeleteOltIPMulticastGroupRangeRequest)
					return ((DeleteOltIPMulticastGroupRangeRequest)parent).Entries;

				throw new ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Assignments go through each type's Entries setter; on an Add request that setter
			/// throws for null or for a list whose minimum or maximum differs from the current one.
			/// </summary>
			public override void SetValue(object parent, BoundedList<OltIgmpPerGroupRangeEntry> value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent is GetOltIPMulticastGroupRangeResponse)
				{
					((GetOltIPMulticastGroupRangeResponse)parent).Entries = value;
					return;
				}
				if (parent is AddOltIPMulticastGroupRangeRequest)
				{
					((AddOltIPMulticastGroupRangeRequest)parent).Entries = value;
					return;
				}
				if (parent is DeleteOltIPMulticastGroupRangeRequest)
				{
					((DeleteOltIPMulticastGroupRangeRequest)parent).Entries = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		#endregion
	}
	#endregion
}
