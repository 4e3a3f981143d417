/*
 * Describes message 480 for the message framework: which classes hold its request and reply, which
 * fields a generic tool may read or write, and how a Get message converts into the matching Set
 * message (ID 481). Each nested field descriptor reads or writes one property on whatever message
 * object it is handed. It picks the message class by a runtime type test, so one descriptor
 * instance serves every message class that carries that field. Field lists are yielded in the same
 * order the reply packs them.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class GetIpv6DhcpRelayAgentDestinationParametersDescriptor : MessageDescriptor
    {
		public override Type RequestType { get { return typeof(GetIpv6DhcpRelayAgentDestinationParametersRequest); } }

		public override Type ResponseType { get { return typeof(GetIpv6DhcpRelayAgentDestinationParametersResponse); } }

		/// <summary>
		/// Must equal the IMessagePart.MessageID that the Get reply reports. The converters below
		/// target 481, the ID reported by both Set classes.
		/// </summary>
		public override UInt16 MessageID { get { return 480; } }

		public override string ShortName { get { return "GetIpv6DhcpRelayAgentDestinationParameters"; } }

		public override string LongName { get { return "Get IPv6 DHCP Relay Agent Destination Parameters"; } }

		public override string Description { get { return "Manage OLT IPv6 DHCP relay agent destination parameters"; } }

		public override ICategory Category { get { return Categories.Layer3; } }


		/// <summary>
		/// A Get request maps to a Set response. The field lists give the request only DestID, and
		/// the Set response carries only DestID as well. The conversion itself is done by
		/// ToSetResponse on the request class.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				yield return new MessageConverter<GetIpv6DhcpRelayAgentDestinationParametersRequest, SetIpv6DhcpRelayAgentDestinationParametersResponse>(
					"To Set IPv6 DHCP Relay Agent Destination Parameters Response",
					481,
					ToSetResponse);
			}
		}

		/// <summary>
		/// Turns a fetched configuration into a Set request that would write the same three values
		/// back. It uses the reply's ToSetRequest.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				yield return new MessageConverter<GetIpv6DhcpRelayAgentDestinationParametersResponse, SetIpv6DhcpRelayAgentDestinationParametersRequest>(
					"To Set IPv6 DHCP Relay Agent Destination Parameters Request",
					481,
					ToSetRequest);
			}
		}

		/// <summary>
		/// Static wrappers give each converter a delegate whose parameter is the exact source type
		/// it declares.
		/// </summary>
		private static SetIpv6DhcpRelayAgentDestinationParametersResponse ToSetResponse(GetIpv6DhcpRelayAgentDestinationParametersRequest source)
		{
			return source.ToSetResponse();
		}

		private static SetIpv6DhcpRelayAgentDestinationParametersRequest ToSetRequest(GetIpv6DhcpRelayAgentDestinationParametersResponse source)
		{
			return source.ToSetRequest();
		}


		/// <summary>
		/// Lists the fields in the reply's wire order: DestID, link address, count, entries. The
		/// count is listed even though its descriptor cannot be set.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			yield return new DestIDIDFieldDescriptor();
			yield return new LinkAddressResponseFieldDescriptor();
			yield return new InsertionEntriesCountResponseFieldDescriptor();
			yield return new InsertionEntriesResponseFieldDescriptor();
		}

		/// <summary>
		/// DestID is the only key field. It is also the only request field, which matches a Get
		/// request that names nothing but the destination.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			yield return new DestIDIDFieldDescriptor();
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			yield return new DestIDIDFieldDescriptor();
		}

        /// <summary>
        /// Same four fields as GetAllFields, in the same order.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			yield return new DestIDIDFieldDescriptor();
			yield return new LinkAddressResponseFieldDescriptor();
			yield return new InsertionEntriesCountResponseFieldDescriptor();
			yield return new InsertionEntriesResponseFieldDescriptor();
			
		}

		#region Fields
		/// <summary>
		/// Covers all four message classes, since each of them has DestID. A null parent throws
		/// ArgumentNullException, and any other type throws ArgumentException.
		/// </summary>
		private class DestIDIDFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName { get { return "DestID"; } }

			public override string LongName { get { return "Dest I D"; } }

			public override string Description { get { return "Destination ID"; } }

			/// <summary>
			/// Tests the classes in a fixed order and returns from the first match. For example, a
			/// Set request fails the two Get checks and then returns its own DestID.
			/// </summary>
			public override UInt16 GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetIpv6DhcpRelayAgentDestinationParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((GetIpv6DhcpRelayAgentDestinationParametersRequest)parent).DestID;
				}
				if (parent != null && typeof(GetIpv6DhcpRelayAgentDestinationParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetIpv6DhcpRelayAgentDestinationParametersResponse)parent).DestID;
				}
				if (parent != null && typeof(SetIpv6DhcpRelayAgentDestinationParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetIpv6DhcpRelayAgentDestinationParametersRequest)parent).DestID;
				}
				if (parent != null && typeof(SetIpv6DhcpRelayAgentDestinationParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((SetIpv6DhcpRelayAgentDestinationParametersResponse)parent).DestID;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Uses the same type tests as GetValue. Each branch returns right after its write, so
			/// the final throw is reached only for an unsupported type.
			/// </summary>
			public override void SetValue(object parent, UInt16 value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetIpv6DhcpRelayAgentDestinationParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					((GetIpv6DhcpRelayAgentDestinationParametersRequest)parent).DestID = value;
					return;
				}
				if (parent != null && typeof(GetIpv6DhcpRelayAgentDestinationParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetIpv6DhcpRelayAgentDestinationParametersResponse)parent).DestID = value;
					return;
				}
				if (parent != null && typeof(SetIpv6DhcpRelayAgentDestinationParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetIpv6DhcpRelayAgentDestinationParametersRequest)parent).DestID = value;
					return;
				}
				if (parent != null && typeof(SetIpv6DhcpRelayAgentDestinationParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					((SetIpv6DhcpRelayAgentDestinationParametersResponse)parent).DestID = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Only the Get reply and the Set request hold a link address. A Get request or Set
		/// response passed here falls through to ArgumentException.
		/// </summary>
		private class LinkAddressResponseFieldDescriptor : FieldDescriptor<Ipv6Address>
		{
			public override string ShortName { get { return "LinkAddress"; } }

			public override string LongName { get { return "Link Address"; } }

			public override string Description { get { return "Link address (used in relay agent forward frames)"; } }

			public override Ipv6Address GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetIpv6DhcpRelayAgentDestinationParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetIpv6DhcpRelayAgentDestinationParametersResponse)parent).LinkAddress;
				}
				if (parent != null && typeof(SetIpv6DhcpRelayAgentDestinationParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetIpv6DhcpRelayAgentDestinationParametersRequest)parent).LinkAddress;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, Ipv6Address value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetIpv6DhcpRelayAgentDestinationParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetIpv6DhcpRelayAgentDestinationParametersResponse)parent).LinkAddress = value;
					return;
				}
				if (parent != null && typeof(SetIpv6DhcpRelayAgentDestinationParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetIpv6DhcpRelayAgentDestinationParametersRequest)parent).LinkAddress = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Read-only: CanSetValue is false and there is no SetValue override. The value is the
		/// list's Count, so it changes only when the entries list is edited.
		/// </summary>
		private class InsertionEntriesCountResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName { get { return "InsertionEntriesCount"; } }

			public override string LongName { get { return "Insertion Entries Count"; } }

			public override string Description { get { return "Number of elements in Insertion Entries"; } }

			public override bool CanSetValue { get { return false; } }

			public override UInt16 GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetIpv6DhcpRelayAgentDestinationParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetIpv6DhcpRelayAgentDestinationParametersResponse)parent).InsertionEntriesCount;
				}
				if (parent != null && typeof(SetIpv6DhcpRelayAgentDestinationParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetIpv6DhcpRelayAgentDestinationParametersRequest)parent).InsertionEntriesCount;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

		}

		/// <summary>
		/// GetValue hands back the message's own list object, so edits made through it change the
		/// message directly.
		/// </summary>
		private class InsertionEntriesResponseFieldDescriptor : FieldDescriptor<BoundedList<DhcpV6RelayAgentInsertionEntry>>
		{
			public override string ShortName { get { return "InsertionEntries"; } }

			public override string LongName { get { return "Insertion Entries"; } }

			public override string Description { get { return "DHCP Option 82 insertion entries"; } }

			/// <summary>
			/// 64 matches the maximum that each message class passes to its BoundedList
			/// constructor.
			/// </summary>
			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<DhcpV6RelayAgentInsertionEntry>(null, 64, new InsertionEntriesResponseFieldDescriptor(), null);
			}

			public override BoundedList<DhcpV6RelayAgentInsertionEntry> GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetIpv6DhcpRelayAgentDestinationParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetIpv6DhcpRelayAgentDestinationParametersResponse)parent).InsertionEntries;
				}
				if (parent != null && typeof(SetIpv6DhcpRelayAgentDestinationParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetIpv6DhcpRelayAgentDestinationParametersRequest)parent).InsertionEntries;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// The write goes through the message's InsertionEntries setter. That setter throws
			/// ArgumentException unless the new list has the same minimum and maximum bounds as the
			/// current one.
			/// </summary>
			public override void SetValue(object parent, BoundedList<DhcpV6RelayAgentInsertionEntry> value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetIpv6DhcpRelayAgentDestinationParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetIpv6DhcpRelayAgentDestinationParametersResponse)parent).InsertionEntries = value;
					return;
				}
				if (parent != null && typeof(SetIpv6DhcpRelayAgentDestinationParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetIpv6DhcpRelayAgentDestinationParametersRequest)parent).InsertionEntries = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		#endregion
	}
}
