/*
 * Describes the get-dynamic-bindings message to the message framework. It gives the ID, names,
 * category, request and response types, and descriptors for the fields. The request side has only
 * DestID. The response adds a read-only EntriesCount derived from the list, plus the Entries list
 * itself. Each field descriptor casts a plain-object parent to the type or types owning its
 * property, chosen by runtime type, and the enumerators build new descriptor instances on every
 * call.
 */
using System;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip
{
	using Ixnedex.Host.MessageFramework;
	internal sealed class GetIpv6DynamicBindingsDescriptor : MessageDescriptor
	{
		public override ushort MessageID
		{
			get
			{
				// Matches the value GetIpv6DynamicBindingsResponse returns from
				// IMessagePart.MessageID, and differs from the delete message's ID.
				return 0x01e3;
			}
		}

		public override string ShortName
		{
			get
			{
				return "GetIpv6DynamicBindings";
			}
		}

		public override string LongName
		{
			get
			{
				return "Get IPv6 Dynamic Bindings";
			}
		}

		public override string Description
		{
			get
			{
				return "Retrieve OLT IPv6 dynamic bindings";
			}
		}

		public override System.Type RequestType
		{
			get
			{
				return typeof(GetIpv6DynamicBindingsRequest);
			}
		}

		public override System.Type ResponseType
		{
			get
			{
				return typeof(GetIpv6DynamicBindingsResponse);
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
		/// Both converter lists are empty arrays rather than null.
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
		/// Shared by request and response; each accessor tries the request type first, then the
		/// response type.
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
			/// A null parent throws ArgumentNullException, and a parent of neither type throws
			/// ArgumentException.
			/// </summary>
			public override ushort GetValue(object parent)
			{
				if(null == parent)
					throw new ArgumentNullException("parent");
				if(null != parent && typeof(GetIpv6DynamicBindingsRequest).IsAssignableFrom(parent.GetType()))
					return ((GetIpv6DynamicBindingsRequest)parent).DestID;
				if(null != parent && typeof(GetIpv6DynamicBindingsResponse).IsAssignableFrom(parent.GetType()))
					return ((GetIpv6DynamicBindingsResponse)parent).DestID;				
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, ushort value)
			{
				if(null == parent)
					throw new ArgumentNullException("parent");
				if(null != parent && typeof(GetIpv6DynamicBindingsRequest).IsAssignableFrom(parent.GetType())) {
					((GetIpv6DynamicBindingsRequest)parent).DestID = value;
					return;
				}
				if(null != parent && typeof(GetIpv6DynamicBindingsResponse).IsAssignableFrom(parent.GetType())) {
					((GetIpv6DynamicBindingsResponse)parent).DestID = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	
		/// <summary>
		/// CanSetValue is false and there is no SetValue override, because the response computes
		/// this count from Entries.Count and has no place to store it.
		/// </summary>
		private class EntriesCountResponseFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName
			{
				get { return "EntriesCount"; }
			}

			public override string LongName
			{
				get { return "Entries Count"; }
			}

			public override string Description
			{
				get { return "Number of elements in Entries"; }
			}
			
			public override bool CanSetValue { get { return false; } }
			
			/// <summary>
			/// Response-only. The value is the list's Count cast to ushort, so an empty list reads
			/// as 0.
			/// </summary>
			public override ushort GetValue(object parent)
			{
			    if (null == parent)
			        throw new ArgumentNullException("parent");
				if(null != parent && typeof(GetIpv6DynamicBindingsResponse).IsAssignableFrom(parent.GetType()))
					return ((GetIpv6DynamicBindingsResponse)parent).EntriesCount;
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	
		/// <summary>
		/// Exposes the whole bounded list as one response-only field.
		/// </summary>
		private class EntriesResponseFieldDescriptor : FieldDescriptor<BoundedList<Ixnedex.Host.Messages.Tip.Structures.IPv6DynamicBindingEntry>>
		{
			public override string ShortName
			{
				get { return "Entries"; }
			}

			public override string LongName
			{
				get { return "Entries"; }
			}

			public override string Description
			{
				get { return "IPv6 dynamic binding entries"; }
			}

			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<Ixnedex.Host.Messages.Tip.Structures.IPv6DynamicBindingEntry>(null, null, new EntriesResponseFieldDescriptor(), null);
			}

			public override BoundedList<Ixnedex.Host.Messages.Tip.Structures.IPv6DynamicBindingEntry> GetValue(object parent)
			{
				if(null == parent)
					throw new ArgumentNullException("parent");
				if(null != parent && typeof(GetIpv6DynamicBindingsResponse).IsAssignableFrom(parent.GetType()))
					return ((GetIpv6DynamicBindingsResponse)parent).Entries;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// The response's Entries setter throws on null. It also throws on a list whose
			/// MinimumEntries or MaximumEntries differ from the current list's, so only a list with
			/// matching bounds can be set here.
			/// </summary>
			public override void SetValue(object parent, BoundedList<Ixnedex.Host.Messages.Tip.Structures.IPv6DynamicBindingEntry> value)
			{
				if(null == parent)
					throw new ArgumentNullException("parent");
				
				if(null != parent && typeof(GetIpv6DynamicBindingsResponse).IsAssignableFrom(parent.GetType())) {
					((GetIpv6DynamicBindingsResponse)parent).Entries = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		#endregion

		#region -- Field enumerators --
		
		/// <summary>
		/// Order is DestID, EntriesCount, Entries, the same sequence
		/// GetIpv6DynamicBindingsResponse.Pack writes.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
				   {
						   new DestIDIDFieldDescriptor(),
						   new EntriesCountResponseFieldDescriptor(),
						   new EntriesResponseFieldDescriptor(),
				   };
		}
		
		/// <summary>
		/// DestID is the only ID field, shared by request and response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
					   {
						   new DestIDIDFieldDescriptor(),
					   };
		}

		/// <summary>
		/// Only DestID describes the request.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
					   {
						   new DestIDIDFieldDescriptor(),
					   };
		}
		
		/// <summary>
		/// Same three fields as GetAllFields, since every field beyond DestID belongs to the
		/// response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
					   {
						   new DestIDIDFieldDescriptor(),
						   new EntriesCountResponseFieldDescriptor(),
						   new EntriesResponseFieldDescriptor(),
					   };
		}
		#endregion
	}
}
