/*
 * Describes the delete-dynamic-bindings message to the message framework. It gives the message ID,
 * names, category, request and response types, and one field descriptor per data field. Each field
 * descriptor reads or writes one property on a request or response object passed as a plain
 * object, choosing the cast by the object's runtime type. The field enumerators build new
 * descriptor instances on every call. DestID is the only ID field and the only field the response
 * carries.
 */
using System;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip
{
#pragma warning disable 108
	
	using Ixnedex.Host.MessageFramework;
	internal sealed class DeleteIpv6DynamicBindingsDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Matches the value DeleteIpv6DynamicBindingsRequest and DeleteIpv6DynamicBindingsResponse
		/// return from IMessagePart.MessageID. Changing one without the others would leave this
		/// descriptor naming types that report a different ID.
		/// </summary>
		public override ushort MessageID
		{
			get
			{
				return 0x01e4;
			}
		}

		public override string ShortName
		{
			get
			{
				return "DeleteIpv6DynamicBindings";
			}
		}

		public override string LongName
		{
			get
			{
				return "Delete IPv6 Dynamic Bindings";
			}
		}

		public override string Description
		{
			get
			{
				return "Delete OLT IPv6 dynamic bindings";
			}
		}

		public override System.Type RequestType
		{
			get
			{
				return typeof(DeleteIpv6DynamicBindingsRequest);
			}
		}

		public override System.Type ResponseType
		{
			get
			{
				return typeof(DeleteIpv6DynamicBindingsResponse);
			}
		}

		public override ICategory Category
		{
			get
			{
				return Categories.Layer3;
			}
		}
		
		/// <summary>
		/// Both converter lists are empty arrays rather than null, so callers can enumerate them
		/// without a null check.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
					   {
					   };
			}
		}
		
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
					   {
					   };
			}
		}

		#region -- Field descriptors --
		
		/// <summary>
		/// DestID exists on both the request and the response, so this descriptor accepts either.
		/// IsAssignableFrom would also admit subclasses, but both classes are sealed.
		/// </summary>
		private class DestIDIDFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName
			{
				get { return "DestID"; }
			}

			public override string LongName
			{
				get { return "Dest I D"; }
			}

			public override string Description
			{
				get { return "Destination ID"; }
			}

			/// <summary>
			/// Tries the request type first, then the response type. A null parent throws
			/// ArgumentNullException and any other type throws ArgumentException, so no caller ever
			/// gets a default value back.
			/// </summary>
			public override ushort GetValue(object parent)
			{
				if(null == parent)
					throw new ArgumentNullException("parent");
				if(null != parent && typeof(DeleteIpv6DynamicBindingsRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteIpv6DynamicBindingsRequest)parent).DestID;
				if(null != parent && typeof(DeleteIpv6DynamicBindingsResponse).IsAssignableFrom(parent.GetType()))
					return ((DeleteIpv6DynamicBindingsResponse)parent).DestID;				
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Mirrors GetValue: it writes through the typed property and returns as soon as one
			/// type matches, and throws on a null or unrelated parent.
			/// </summary>
			public override void SetValue(object parent, ushort value)
			{
				if(null == parent)
					throw new ArgumentNullException("parent");
				if(null != parent && typeof(DeleteIpv6DynamicBindingsRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteIpv6DynamicBindingsRequest)parent).DestID = value;
					return;
				}
				if(null != parent && typeof(DeleteIpv6DynamicBindingsResponse).IsAssignableFrom(parent.GetType())) {
					((DeleteIpv6DynamicBindingsResponse)parent).DestID = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	
		/// <summary>
		/// Request-only: a response passed as parent falls through to the ArgumentException because
		/// the response class has no Duid.
		/// </summary>
		private class DuidRequestFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.Duid>
		{
			public override string ShortName
			{
				get { return "Duid"; }
			}

			public override string LongName
			{
				get { return "Duid"; }
			}

			public override string Description
			{
				get { return "Client DUID -- null implies 'all DUIDs'"; }
			}

			public override Ixnedex.Host.Messages.Tip.Structures.Duid GetValue(object parent)
			{
				if(null == parent)
					throw new ArgumentNullException("parent");
				if(null != parent && typeof(DeleteIpv6DynamicBindingsRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteIpv6DynamicBindingsRequest)parent).Duid;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// The request's Duid setter throws ArgumentNullException for null, so a null passed
			/// here fails there rather than being stored.
			/// </summary>
			public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.Duid value)
			{
				if(null == parent)
					throw new ArgumentNullException("parent");
				if(null != parent && typeof(DeleteIpv6DynamicBindingsRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteIpv6DynamicBindingsRequest)parent).Duid = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	
		/// <summary>
		/// Request-only byte field. Any value from 0 to 255 is passed straight to the request,
		/// which does not range-check it.
		/// </summary>
		private class PrefixLenRequestFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName
			{
				get { return "PrefixLen"; }
			}

			public override string LongName
			{
				get { return "Prefix Len"; }
			}

			public override string Description
			{
				get { return "Prefix length (0 indicates the next field is a full IP address, not a prefix)"; }
			}

			public override byte GetValue(object parent)
			{
				if(null == parent)
					throw new ArgumentNullException("parent");
				if(null != parent && typeof(DeleteIpv6DynamicBindingsRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteIpv6DynamicBindingsRequest)parent).PrefixLen;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, byte value)
			{
				if(null == parent)
					throw new ArgumentNullException("parent");
				if(null != parent && typeof(DeleteIpv6DynamicBindingsRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteIpv6DynamicBindingsRequest)parent).PrefixLen = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	
		/// <summary>
		/// Request-only. As with Duid, the request's Addr setter rejects null, so a null value set
		/// through this descriptor throws.
		/// </summary>
		private class AddrRequestFieldDescriptor : FieldDescriptor<Utilities.Ipv6Address>
		{
			public override string ShortName
			{
				get { return "Addr"; }
			}

			public override string LongName
			{
				get { return "Addr"; }
			}

			public override string Description
			{
				get { return "IPv6 address/prefix -- null implies 'all addresses'"; }
			}

			public override Utilities.Ipv6Address GetValue(object parent)
			{
				if(null == parent)
					throw new ArgumentNullException("parent");
				if(null != parent && typeof(DeleteIpv6DynamicBindingsRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteIpv6DynamicBindingsRequest)parent).Addr;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, Utilities.Ipv6Address value)
			{
				if(null == parent)
					throw new ArgumentNullException("parent");
				if(null != parent && typeof(DeleteIpv6DynamicBindingsRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteIpv6DynamicBindingsRequest)parent).Addr = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		#endregion

		#region -- Field enumerators --
		
		/// <summary>
		/// Lists every field in the sequence DeleteIpv6DynamicBindingsRequest.Pack writes them:
		/// DestID, Duid, PrefixLen, Addr.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
				   {
						   new DestIDIDFieldDescriptor(),
						   new DuidRequestFieldDescriptor(),
						   new PrefixLenRequestFieldDescriptor(),
						   new AddrRequestFieldDescriptor(),
				   };
		}
		
		/// <summary>
		/// DestID is the sole ID field. SendResult in the request class compares this same value
		/// between request and response after a successful send.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
					   {
						   new DestIDIDFieldDescriptor(),
					   };
		}

		/// <summary>
		/// Same four descriptors in the same order as GetAllFields, since every field is on the
		/// request.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
					   {
						   new DestIDIDFieldDescriptor(),
						   new DuidRequestFieldDescriptor(),
						   new PrefixLenRequestFieldDescriptor(),
						   new AddrRequestFieldDescriptor(),
					   };
		}
		
		/// <summary>
		/// The response packs only DestID, so that is its single field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
					   {
						   new DestIDIDFieldDescriptor(),
					   };
		}
		#endregion
	}
}
