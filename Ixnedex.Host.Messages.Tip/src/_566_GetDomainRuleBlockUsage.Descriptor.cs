/*
 * Describes message 566: a request carrying a 16-bit DomainID, and a response that echoes DomainID
 * along with six byte counters giving allocated and free entries for the downstream, flooding and
 * upstream rule blocks. Each nested field descriptor reads or writes one property on a message
 * object passed in as an untyped parent. It throws ArgumentNullException for null and
 * ArgumentException for an object of the wrong type. The outer descriptor groups these accessors
 * into ID, request, response and all-field lists, and builds fresh descriptor instances on every
 * call.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Binds message ID 566 to its request and response types, exposes the field accessors for
	/// both, and supplies display names and a category.
	/// </summary>
	sealed class GetDomainRuleBlockUsageDescriptor : MessageDescriptor
	{

		/// <summary>
		/// DomainID is declared on both the request and the response, so this accessor is the only
		/// one that accepts either type. It is also the only entry returned by GetIDFields and
		/// GetRequestFields.
		/// </summary>
		private class DomainIDIDFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ushort>
		{

			/// <summary>
			/// Tests the request type first and then the response type, and returns DomainID from
			/// the first match. IsAssignableFrom also accepts a derived type. Passing a response
			/// returns its echoed DomainID; passing any other object reaches the final throw.
			/// </summary>
			public override ushort GetValue(Object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageRequest)(parent)).DomainID;
				}
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse)(parent)).DomainID;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Writes to the first matching type and returns at once, so an object is updated
			/// through one branch only; an unmatched type throws instead of being ignored.
			/// </summary>
			public override void SetValue(Object parent, ushort value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageRequest).IsAssignableFrom(parent.GetType()))
				{
					((Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageRequest)(parent)).DomainID = value;
					return;
				}
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse).IsAssignableFrom(parent.GetType()))
				{
					((Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse)(parent)).DomainID = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Matches the property name this accessor reads and writes.
			/// </summary>
			public override string ShortName
			{
				get
				{
					return "DomainID";
				}
			}

			public override string LongName
			{
				get
				{
					return "Domain I D";
				}
			}

			public override string Description
			{
				get
				{
					return "Target domain ID";
				}
			}

		}

		/// <summary>
		/// Accepts only the response type, because this counter exists only on the response.
		/// Passing a request object reaches the ArgumentException.
		/// </summary>
		private class DownstreamEntriesAllocatedResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<byte>
		{

			/// <summary>
			/// Casts to the response and returns the stored byte unchanged, in the range 0 to 255.
			/// </summary>
			public override byte GetValue(Object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse)(parent)).DownstreamEntriesAllocated;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Stores the byte on the response; any other parent type throws instead of being
			/// skipped.
			/// </summary>
			public override void SetValue(Object parent, byte value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse).IsAssignableFrom(parent.GetType()))
				{
					((Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse)(parent)).DownstreamEntriesAllocated = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override string ShortName
			{
				get
				{
					return "DownstreamEntriesAllocated";
				}
			}

			public override string LongName
			{
				get
				{
					return "Downstream Entries Allocated";
				}
			}

			public override string Description
			{
				get
				{
					return "Downstream entries allocated (downstream stage C rule block)";
				}
			}

		}

		/// <summary>
		/// Response-only accessor for the free-entry counter of the same downstream block. It pairs
		/// with the allocated counter above.
		/// </summary>
		private class DownstreamEntriesFreeResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<byte>
		{

			/// <summary>
			/// Same type check as the other response-only getters: null throws
			/// ArgumentNullException, a non-response throws ArgumentException.
			/// </summary>
			public override byte GetValue(Object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse)(parent)).DownstreamEntriesFree;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(Object parent, byte value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse).IsAssignableFrom(parent.GetType()))
				{
					((Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse)(parent)).DownstreamEntriesFree = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override string ShortName
			{
				get
				{
					return "DownstreamEntriesFree";
				}
			}

			public override string LongName
			{
				get
				{
					return "Downstream Entries Free";
				}
			}

			public override string Description
			{
				get
				{
					return "Downstream entries free (downstream stage C rule block)";
				}
			}

		}

		/// <summary>
		/// Response-only accessor for the allocated count in the flooding rule block.
		/// </summary>
		private class FloodingEntriesAllocatedResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<byte>
		{

			public override byte GetValue(Object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse)(parent)).FloodingEntriesAllocated;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(Object parent, byte value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse).IsAssignableFrom(parent.GetType()))
				{
					((Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse)(parent)).FloodingEntriesAllocated = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override string ShortName
			{
				get
				{
					return "FloodingEntriesAllocated";
				}
			}

			public override string LongName
			{
				get
				{
					return "Flooding Entries Allocated";
				}
			}

			public override string Description
			{
				get
				{
					return "Flooding/IPMC entries allocated (downstream stage F rule block)";
				}
			}

		}

		/// <summary>
		/// Response-only accessor for the free count in the flooding rule block.
		/// </summary>
		private class FloodingEntriesFreeResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<byte>
		{

			public override byte GetValue(Object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse)(parent)).FloodingEntriesFree;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(Object parent, byte value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse).IsAssignableFrom(parent.GetType()))
				{
					((Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse)(parent)).FloodingEntriesFree = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override string ShortName
			{
				get
				{
					return "FloodingEntriesFree";
				}
			}

			public override string LongName
			{
				get
				{
					return "Flooding Entries Free";
				}
			}

			public override string Description
			{
				get
				{
					return "Flooding/IPMC entries free (downstream stage F rule block)";
				}
			}

		}

		/// <summary>
		/// Response-only accessor for the allocated count in the upstream rule block.
		/// </summary>
		private class UpstreamEntriesAllocatedResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<byte>
		{

			public override byte GetValue(Object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse)(parent)).UpstreamEntriesAllocated;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(Object parent, byte value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse).IsAssignableFrom(parent.GetType()))
				{
					((Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse)(parent)).UpstreamEntriesAllocated = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override string ShortName
			{
				get
				{
					return "UpstreamEntriesAllocated";
				}
			}

			public override string LongName
			{
				get
				{
					return "Upstream Entries Allocated";
				}
			}

			public override string Description
			{
				get
				{
					return "Upstream entries allocated";
				}
			}

		}

		/// <summary>
		/// Response-only accessor for the free count in the upstream rule block. It is the last
		/// field in both GetAllFields and GetResponseFields.
		/// </summary>
		private class UpstreamEntriesFreeResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<byte>
		{

			public override byte GetValue(Object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse)(parent)).UpstreamEntriesFree;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(Object parent, byte value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse).IsAssignableFrom(parent.GetType()))
				{
					((Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse)(parent)).UpstreamEntriesFree = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override string ShortName
			{
				get
				{
					return "UpstreamEntriesFree";
				}
			}

			public override string LongName
			{
				get
				{
					return "Upstream Entries Free";
				}
			}

			public override string Description
			{
				get
				{
					return "Upstream entries free";
				}
			}

		}

		/// <summary>
		/// Request type whose instances the request-field accessors expect as parent.
		/// </summary>
		public override System.Type RequestType
		{
			get
			{
				return typeof(Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageRequest);
			}
		}

		/// <summary>
		/// Response type that every accessor in GetResponseFields accepts as parent.
		/// </summary>
		public override System.Type ResponseType
		{
			get
			{
				return typeof(Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageResponse);
			}
		}

		/// <summary>
		/// Returns seven accessors: DomainID first, then allocated/free pairs for downstream,
		/// flooding and upstream. DomainID is listed once even though it belongs to both messages.
		/// A new array and new accessor objects are built on every call, so instances from separate
		/// calls are distinct objects.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields()
		{
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] {new Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageDescriptor.DomainIDIDFieldDescriptor(), new Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageDescriptor.DownstreamEntriesAllocatedResponseFieldDescriptor(), new Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageDescriptor.DownstreamEntriesFreeResponseFieldDescriptor(), new Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageDescriptor.FloodingEntriesAllocatedResponseFieldDescriptor(), new Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageDescriptor.FloodingEntriesFreeResponseFieldDescriptor(), new Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageDescriptor.UpstreamEntriesAllocatedResponseFieldDescriptor(), new Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageDescriptor.UpstreamEntriesFreeResponseFieldDescriptor()};
		}

		/// <summary>
		/// DomainID is the only identifying field, since it is the one value carried by both the
		/// request and the response.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetIDFields()
		{
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] {new Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageDescriptor.DomainIDIDFieldDescriptor()};
		}

		/// <summary>
		/// The request carries DomainID alone, so the other six accessors would throw if given a
		/// request.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetRequestFields()
		{
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] {new Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageDescriptor.DomainIDIDFieldDescriptor()};
		}

		/// <summary>
		/// Lists the same seven accessors, in the same order, as GetAllFields, because every field
		/// appears in the response.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields()
		{
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] {new Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageDescriptor.DomainIDIDFieldDescriptor(), new Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageDescriptor.DownstreamEntriesAllocatedResponseFieldDescriptor(), new Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageDescriptor.DownstreamEntriesFreeResponseFieldDescriptor(), new Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageDescriptor.FloodingEntriesAllocatedResponseFieldDescriptor(), new Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageDescriptor.FloodingEntriesFreeResponseFieldDescriptor(), new Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageDescriptor.UpstreamEntriesAllocatedResponseFieldDescriptor(), new Ixnedex.Host.Messages.Tip.GetDomainRuleBlockUsageDescriptor.UpstreamEntriesFreeResponseFieldDescriptor()};
		}

		/// <summary>
		/// Returns an empty, non-null sequence, so callers can enumerate it without a null check.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {};
			}
		}

		/// <summary>
		/// Also empty and non-null, as on the request side.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {};
			}
		}

		/// <summary>
		/// Numeric identifier of this request/response pair.
		/// </summary>
		public override ushort MessageID
		{
			get
			{
				return 566;
			}
		}

		public override string ShortName
		{
			get
			{
				return "GetDomainRuleBlockUsage";
			}
		}

		public override string LongName
		{
			get
			{
				return "Get Domain Rule Block Usage";
			}
		}

		public override string Description
		{
			get
			{
				return "Gathers how many LUE blocks are taken by domain rules";
			}
		}

		/// <summary>
		/// Groups this message under the Classification category.
		/// </summary>
		public override Ixnedex.Host.MessageFramework.ICategory Category
		{
			get
			{
				return Ixnedex.Host.Messages.Tip.Categories.Classification;
			}
		}

	}
}
