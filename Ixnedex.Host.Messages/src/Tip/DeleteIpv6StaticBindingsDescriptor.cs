/*
 * Registers the delete-IPv6-static-bindings message under the Layer3 category, as number 0x1E6,
 * which is 486 and matches the MessageID of its request and response. It supplies one field
 * descriptor per data field, so generic code can read and set values without knowing the concrete
 * types. It declares no converters to other messages. DestID is the ID field and exists on both
 * request and response, while PrefixLen and Addr belong only to the request, and the field lists
 * mirror that split.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	internal class DeleteIpv6StaticBindingsDescriptor : MessageDescriptor
	{
		public DeleteIpv6StaticBindingsDescriptor()
			: base(typeof(DeleteIpv6StaticBindingsRequest), typeof(DeleteIpv6StaticBindingsResponse), 0x1E6, "DeleteIpv6StaticBindings", "Delete IPv6 Static Bindings", "Delete OLT IPv6 static bindings",
				Categories.Layer3)
		{
		}

        /// <summary>
        /// Both converter arrays are empty, so this message has no mapping to or from other message
        /// types.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { IMessageConverter[] temp = {
				}; return temp; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { IMessageConverter[] temp = {
				}; return temp; }
		}

		/// <summary>
		/// Listed in the order the request packs them: DestID, PrefixLen, Addr.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			IFieldDescriptor[] temp = { 
			  new DeleteIpv6StaticBindings_IDField_DestIDFieldDescriptor() // ID field
			, new DeleteIpv6StaticBindings_Request_PrefixLenFieldDescriptor() // PrefixLen
			, new DeleteIpv6StaticBindings_Request_AddrFieldDescriptor() // Addr
			}; return temp; 
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			IFieldDescriptor[] temp = {
			  new DeleteIpv6StaticBindings_IDField_DestIDFieldDescriptor() // ID field
			}; return temp; 
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			IFieldDescriptor[] temp = { 
			  new DeleteIpv6StaticBindings_IDField_DestIDFieldDescriptor() // ID field
			, new DeleteIpv6StaticBindings_Request_PrefixLenFieldDescriptor() // PrefixLen
			, new DeleteIpv6StaticBindings_Request_AddrFieldDescriptor() // Addr
			}; return temp; 
		}

		/// <summary>
		/// Only DestID, since the response type carries no other field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			IFieldDescriptor[] temp = {
			  new DeleteIpv6StaticBindings_IDField_DestIDFieldDescriptor() // ID field
			}; return temp; 
		}
	}

	/// <summary>
	/// Overloads for both request and response let one descriptor serve the ID field on either side
	/// of the exchange. Each getter and setter goes straight to the DestID property, so setting a
	/// different value raises that property's change notification.
	/// </summary>
	internal class DeleteIpv6StaticBindings_IDField_DestIDFieldDescriptor : FieldDescriptor<ushort, DeleteIpv6StaticBindingsRequest, DeleteIpv6StaticBindingsResponse>
	{
		public DeleteIpv6StaticBindings_IDField_DestIDFieldDescriptor()
			: base("DestID", "Dest I D", "Destination ID") { }

		public override ushort GetValue(DeleteIpv6StaticBindingsRequest parent)
		{
			return parent.DestID;
		}
		public override void SetValue(DeleteIpv6StaticBindingsRequest parent, ushort value)
		{
			parent.DestID = value;
		}

		public override ushort GetValue(DeleteIpv6StaticBindingsResponse parent)
		{
			return parent.DestID;
		}
		public override void SetValue(DeleteIpv6StaticBindingsResponse parent, ushort value)
		{
			parent.DestID = value;
		}
	}

	/// <summary>
	/// Request-only descriptor, because the response type has no prefix length.
	/// </summary>
	internal class DeleteIpv6StaticBindings_Request_PrefixLenFieldDescriptor : FieldDescriptor<byte, DeleteIpv6StaticBindingsRequest>
	{
		public DeleteIpv6StaticBindings_Request_PrefixLenFieldDescriptor()
			: base("PrefixLen", "Prefix Len", "Prefix length (0 indicates the next field is a full IP address, not a prefix)") { }

		public override byte GetValue(DeleteIpv6StaticBindingsRequest parent)
		{
			return parent.PrefixLen;
		}
		public override void SetValue(DeleteIpv6StaticBindingsRequest parent, byte value)
		{
			parent.PrefixLen = value;
		}
	}

	/// <summary>
	/// Request-only descriptor. Setting goes through the Addr property setter, which throws
	/// ArgumentNullException for a null value.
	/// </summary>
	internal class DeleteIpv6StaticBindings_Request_AddrFieldDescriptor : FieldDescriptor<Ipv6Address, DeleteIpv6StaticBindingsRequest>
	{
		public DeleteIpv6StaticBindings_Request_AddrFieldDescriptor()
			: base("Addr", "Addr", "IPv6 address/prefix -- null implies 'all addresses'") { }

		public override Ipv6Address GetValue(DeleteIpv6StaticBindingsRequest parent)
		{
			return parent.Addr;
		}
		public override void SetValue(DeleteIpv6StaticBindingsRequest parent, Ipv6Address value)
		{
			parent.Addr = value;
		}
	}
}
