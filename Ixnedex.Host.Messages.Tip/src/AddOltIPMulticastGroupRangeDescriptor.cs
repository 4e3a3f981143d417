/*
 * Describes message 457 to the message framework. It binds the Add request and response types,
 * their names and the Igmp category, and offers converters to the related 456 and 458 messages.
 * The converter lists pair each conversion with its target message ID and a static method that
 * calls the source object's own To... method. Field descriptors read and write values by testing
 * the parent's runtime type against the Get, Add and Delete message classes in turn, so one
 * descriptor serves several message types.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageFramework.Fields;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	sealed class AddOltIPMulticastGroupRangeDescriptor : MessageDescriptor
	{
		public override Type RequestType { get { return typeof(AddOltIPMulticastGroupRangeRequest); } }
		public override Type ResponseType { get { return typeof(AddOltIPMulticastGroupRangeResponse); } }
		/// <summary>
		/// Identifies this message; the converter entries below carry the IDs of their target
		/// messages, 456 and 458, in the same way.
		/// </summary>
		public override ushort MessageID { get { return 457; } }
		public override string ShortName { get { return "AddOltIPMulticastGroupRange"; } }
		public override string LongName { get { return "Add OLT IP Multicast Group Range"; } }
		public override string Description { get { return "Manage OLT IGMP info per-group range"; } }
		public override ICategory Category { get { return Categories.Igmp; } }

		/// <summary>
		/// Builds a new array on every read; each entry turns an Add request into the Get response
		/// or Delete request holding the same DomainId and entries, through the conversion methods
		/// on the request.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<AddOltIPMulticastGroupRangeRequest, GetOltIPMulticastGroupRangeResponse>
					("To Get OLT IP Multicast Group Range Response", 456, ToGetResponse),
					new MessageConverter<AddOltIPMulticastGroupRangeRequest, DeleteOltIPMulticastGroupRangeRequest>
					("To Delete OLT IP Multicast Group Range Request", 458, ToDeleteRequest)
				};
			}
		}
		/// <summary>
		/// Mirrors the request converters on the response side: an Add response becomes a Get
		/// request (456) or a Delete response (458).
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<AddOltIPMulticastGroupRangeResponse, GetOltIPMulticastGroupRangeRequest>
					("To Get OLT IP Multicast Group Range Request", 456, ToGetRequest),
					new MessageConverter<AddOltIPMulticastGroupRangeResponse, DeleteOltIPMulticastGroupRangeResponse>
					("To Delete OLT IP Multicast Group Range Response", 458, ToDeleteResponse)
				};
			}
		}
		/// <summary>
		/// These adapters give MessageConverter delegates of the exact source and target signature
		/// while the copying itself stays on the message classes.
		/// </summary>
		private static GetOltIPMulticastGroupRangeResponse ToGetResponse(AddOltIPMulticastGroupRangeRequest source) { return source.ToGetResponse(); }
		private static DeleteOltIPMulticastGroupRangeRequest ToDeleteRequest(AddOltIPMulticastGroupRangeRequest source) { return source.ToDeleteRequest(); }
		private static GetOltIPMulticastGroupRangeRequest ToGetRequest(AddOltIPMulticastGroupRangeResponse source) { return source.ToGetRequest(); }
		private static DeleteOltIPMulticastGroupRangeResponse ToDeleteResponse(AddOltIPMulticastGroupRangeResponse source) { return source.ToDeleteResponse(); }

		/// <summary>
		/// The full field set equals the request set, because the response carries only DomainId
		/// and adds no field of its own.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new DomainIdIDFieldDescriptor(),
				new EntriesCountResponseFieldDescriptor(),
				new EntriesResponseFieldDescriptor()
			};
		}
		/// <summary>
		/// DomainId alone identifies an instance, which matches the response's single field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new DomainIdIDFieldDescriptor()
			};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new DomainIdIDFieldDescriptor(),
				new EntriesCountResponseFieldDescriptor(),
				new EntriesResponseFieldDescriptor()
			};
		}
		/// <summary>
		/// Responses list only DomainId, so Entries and EntriesCount are absent from them.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new DomainIdIDFieldDescriptor()
			};
		}

		/// <summary>
		/// Handles all six Get, Add and Delete message classes, since each of them carries
		/// DomainId; for example, a DeleteOltIPMulticastGroupRangeResponse with DomainId 7 fails
		/// the first five checks, matches the sixth, and GetValue returns 7.
		/// </summary>
		private class DomainIdIDFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName { get { return "DomainId"; } }
			public override string LongName { get { return "Domain ID"; } }
			public override string Description { get { return "User-specified domain ID"; } }

			public override UInt16 GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent is GetOltIPMulticastGroupRangeRequest) { return ((GetOltIPMulticastGroupRangeRequest)parent).DomainId; }
				if (parent is GetOltIPMulticastGroupRangeResponse) { return ((GetOltIPMulticastGroupRangeResponse)parent).DomainId; }
				if (parent is AddOltIPMulticastGroupRangeRequest) { return ((AddOltIPMulticastGroupRangeRequest)parent).DomainId; }
				if (parent is AddOltIPMulticastGroupRangeResponse) { return ((AddOltIPMulticastGroupRangeResponse)parent).DomainId; }
				if (parent is DeleteOltIPMulticastGroupRangeRequest) { return ((DeleteOltIPMulticastGroupRangeRequest)parent).DomainId; }
				if (parent is DeleteOltIPMulticastGroupRangeResponse) { return ((DeleteOltIPMulticastGroupRangeResponse)parent).DomainId; }

				// Any other parent type ends here with ArgumentException, including a message
				// class that is not one of the six.
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, UInt16 value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent is GetOltIPMulticastGroupRangeRequest) { ((GetOltIPMulticastGroupRangeRequest)parent).DomainId = value; return; }
				if (parent is GetOltIPMulticastGroupRangeResponse) { ((GetOltIPMulticastGroupRangeResponse)parent).DomainId = value; return; }
				if (parent is AddOltIPMulticastGroupRangeRequest) { ((AddOltIPMulticastGroupRangeRequest)parent).DomainId = value; return; }
				if (parent is AddOltIPMulticastGroupRangeResponse) { ((AddOltIPMulticastGroupRangeResponse)parent).DomainId = value; return; }
				if (parent is DeleteOltIPMulticastGroupRangeRequest) { ((DeleteOltIPMulticastGroupRangeRequest)parent).DomainId = value; return; }
				if (parent is DeleteOltIPMulticastGroupRangeResponse) { ((DeleteOltIPMulticastGroupRangeResponse)parent).DomainId = value; return; }

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Recognizes only the three message classes that hold an Entries list: the Get response,
		/// the Add request and the Delete request.
		/// </summary>
		private class EntriesCountResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName { get { return "EntriesCount"; } }
			public override string LongName { get { return "Entries Count"; } }
			public override string Description { get { return "Number of elements in Entries"; } }
			/// <summary>
			/// Reported as not settable and given no SetValue, because the count follows from the
			/// entries list; in the Delete request it is Entries.Count cast to UInt16.
			/// </summary>
			public override bool CanSetValue { get { return false; } }

			public override UInt16 GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent is GetOltIPMulticastGroupRangeResponse) { return ((GetOltIPMulticastGroupRangeResponse)parent).EntriesCount; }
				if (parent is AddOltIPMulticastGroupRangeRequest) { return ((AddOltIPMulticastGroupRangeRequest)parent).EntriesCount; }
				if (parent is DeleteOltIPMulticastGroupRangeRequest) { return ((DeleteOltIPMulticastGroupRangeRequest)parent).EntriesCount; }

				// A Delete response, for instance, has no entries and lands here.
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Accepts the same three parent classes as the count descriptor, which lets GetListInfo
		/// pair this list with a count that resolves on every parent the list does.
		/// </summary>
		private class EntriesResponseFieldDescriptor : FieldDescriptor<BoundedList<OltIgmpPerGroupRangeEntry>>
		{
			public override string ShortName { get { return "Entries"; } }
			public override string LongName { get { return "Entries"; } }
			public override string Description { get { return "Per-group entries"; } }

			/// <summary>
			/// EntriesCount is given as the list's count field, and the other list settings are
			/// left null.
			/// </summary>
			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<OltIgmpPerGroupRangeEntry>(null, null, new EntriesCountResponseFieldDescriptor(), null);
			}
			public override BoundedList<OltIgmpPerGroupRangeEntry> GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent is GetOltIPMulticastGroupRangeResponse) { return ((GetOltIPMulticastGroupRangeResponse)parent).Entries; }
				if (parent is AddOltIPMulticastGroupRangeRequest) { return ((AddOltIPMulticastGroupRangeRequest)parent).Entries; }
				if (parent is DeleteOltIPMulticastGroupRangeRequest) { return ((DeleteOltIPMulticastGroupRangeRequest)parent).Entries; }

				throw new ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Assigns through the parent's Entries setter; in the Delete request that setter
			/// rejects null and any list whose MinimumEntries or MaximumEntries differ from the
			/// current list. Callers therefore need a list with matching bounds, such as a Clone of
			/// the current one.
			/// </summary>
			public override void SetValue(object parent, BoundedList<OltIgmpPerGroupRangeEntry> value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent is GetOltIPMulticastGroupRangeResponse) { ((GetOltIPMulticastGroupRangeResponse)parent).Entries = value; return; }
				if (parent is AddOltIPMulticastGroupRangeRequest) { ((AddOltIPMulticastGroupRangeRequest)parent).Entries = value; return; }
				if (parent is DeleteOltIPMulticastGroupRangeRequest) { ((DeleteOltIPMulticastGroupRangeRequest)parent).Entries = value; return; }

				// Reached for a parent outside the three list-bearing classes, for example a
				// response of message 457 or 458.
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}
}
