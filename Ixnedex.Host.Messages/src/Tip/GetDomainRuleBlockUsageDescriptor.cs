/*
 * Describes message 566 to the message framework. It pairs GetDomainRuleBlockUsageRequest with
 * GetDomainRuleBlockUsageResponse and exposes one field descriptor per data value, each reading
 * and writing a single property on those message objects. DomainID is the only field carried by
 * both the request and the response, so its descriptor binds to both types, while the six byte
 * counters bind to the response alone. The field lists are lazy iterators, so every enumeration
 * builds fresh descriptor instances rather than sharing them.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	class GetDomainRuleBlockUsageDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The number 566 passed here is the same value GetDomainRuleBlockUsageResponse reports as
		/// its MessageID, which ties this descriptor to that response type.
		/// </summary>
		public GetDomainRuleBlockUsageDescriptor()
			: base( typeof( GetDomainRuleBlockUsageRequest ), typeof( GetDomainRuleBlockUsageResponse ), 566, "GetDomainRuleBlockUsage", "Get Domain Rule Block Usage", "Gathers how many LUE blocks are taken by domain rules", Categories.Classification )
		{
		}

		/// <summary>
		/// No converters are supplied; yield break makes the property return an empty sequence, not
		/// null, so callers can enumerate it without a null check.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{ yield break; }
		}

		/// <summary>
		/// Also an empty sequence, for the same reason as RequestConverters: no response converters
		/// are registered here.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{ yield break; }
		}

		/// <summary>
		/// Yields the union of request and response fields with DomainID listed once. Because every
		/// request field also appears in the response, this sequence and its order are identical to
		/// GetResponseFields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			yield return new GetDomainRuleBlockUsage_IDField_DomainIDFieldDescriptor();
			yield return new GetDomainRuleBlockUsage_Response_DownstreamEntriesAllocatedFieldDescriptor();
			yield return new GetDomainRuleBlockUsage_Response_DownstreamEntriesFreeFieldDescriptor();
			yield return new GetDomainRuleBlockUsage_Response_FloodingEntriesAllocatedFieldDescriptor();
			yield return new GetDomainRuleBlockUsage_Response_FloodingEntriesFreeFieldDescriptor();
			yield return new GetDomainRuleBlockUsage_Response_UpstreamEntriesAllocatedFieldDescriptor();
			yield return new GetDomainRuleBlockUsage_Response_UpstreamEntriesFreeFieldDescriptor();
		}

		/// <summary>
		/// DomainID is both the only identifying field and the only request field, so GetIDFields
		/// and GetRequestFields yield the same single descriptor.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			yield return new GetDomainRuleBlockUsage_IDField_DomainIDFieldDescriptor();
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			yield return new GetDomainRuleBlockUsage_IDField_DomainIDFieldDescriptor();
		}

		/// <summary>
		/// Order here matches the write order in GetDomainRuleBlockUsageResponse.Pack: the two-byte
		/// DomainID comes first, then the downstream, flooding and upstream counters, each with
		/// allocated before free.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			yield return new GetDomainRuleBlockUsage_IDField_DomainIDFieldDescriptor();
			yield return new GetDomainRuleBlockUsage_Response_DownstreamEntriesAllocatedFieldDescriptor();
			yield return new GetDomainRuleBlockUsage_Response_DownstreamEntriesFreeFieldDescriptor();
			yield return new GetDomainRuleBlockUsage_Response_FloodingEntriesAllocatedFieldDescriptor();
			yield return new GetDomainRuleBlockUsage_Response_FloodingEntriesFreeFieldDescriptor();
			yield return new GetDomainRuleBlockUsage_Response_UpstreamEntriesAllocatedFieldDescriptor();
			yield return new GetDomainRuleBlockUsage_Response_UpstreamEntriesFreeFieldDescriptor();
		}
	}
	/// <summary>
	/// Binds the UInt16 DomainID on both the request and the response. The two GetValue/SetValue
	/// pairs are overloads chosen by the parent type, so the same descriptor serves either message.
	/// </summary>
	class GetDomainRuleBlockUsage_IDField_DomainIDFieldDescriptor : FieldDescriptor<UInt16, GetDomainRuleBlockUsageRequest, GetDomainRuleBlockUsageResponse>
	{
		public GetDomainRuleBlockUsage_IDField_DomainIDFieldDescriptor()
			: base( "DomainID", "Domain I D", "Target domain ID" )
		{
		}

		public override UInt16 GetValue( GetDomainRuleBlockUsageRequest parent )
		{
			return parent.DomainID;
		}

		public override void SetValue( GetDomainRuleBlockUsageRequest parent, UInt16 value )
		{
			parent.DomainID = value;
		}

		/// <summary>
		/// The response overloads read and write the response's own DomainID, which is the value
		/// the persistent util copies back after a successful send.
		/// </summary>
		public override UInt16 GetValue( GetDomainRuleBlockUsageResponse parent )
		{
			return parent.DomainID;
		}

		public override void SetValue( GetDomainRuleBlockUsageResponse parent, UInt16 value )
		{
			parent.DomainID = value;
		}
	}
	/// <summary>
	/// Each of the six counter descriptors binds one Byte property of the response only, so its
	/// value range is 0 to 255 and it has no request-side accessors.
	/// </summary>
	class GetDomainRuleBlockUsage_Response_DownstreamEntriesAllocatedFieldDescriptor : FieldDescriptor<Byte, GetDomainRuleBlockUsageResponse>
	{
		public GetDomainRuleBlockUsage_Response_DownstreamEntriesAllocatedFieldDescriptor()
			: base( "DownstreamEntriesAllocated", "Downstream Entries Allocated", "Downstream entries allocated (downstream stage C rule block)" )
		{
		}

		public override byte GetValue( GetDomainRuleBlockUsageResponse parent )
		{
			return parent.DownstreamEntriesAllocated;
		}

		public override void SetValue( GetDomainRuleBlockUsageResponse parent, byte value )
		{
			// Assigning through the property means the response raises PropertyChanged only when
			// the new value differs from the stored one.
			parent.DownstreamEntriesAllocated = value;
		}
	}
	class GetDomainRuleBlockUsage_Response_DownstreamEntriesFreeFieldDescriptor : FieldDescriptor<Byte, GetDomainRuleBlockUsageResponse>
	{
		public GetDomainRuleBlockUsage_Response_DownstreamEntriesFreeFieldDescriptor()
			: base( "DownstreamEntriesFree", "Downstream Entries Free", "Downstream entries free (downstream stage C rule block)" )
		{
		}

		public override byte GetValue( GetDomainRuleBlockUsageResponse parent )
		{
			return parent.DownstreamEntriesFree;
		}

		public override void SetValue( GetDomainRuleBlockUsageResponse parent, byte value )
		{
			parent.DownstreamEntriesFree = value;
		}
	}
	class GetDomainRuleBlockUsage_Response_FloodingEntriesAllocatedFieldDescriptor : FieldDescriptor<Byte, GetDomainRuleBlockUsageResponse>
	{
		public GetDomainRuleBlockUsage_Response_FloodingEntriesAllocatedFieldDescriptor()
			: base( "FloodingEntriesAllocated", "Flooding Entries Allocated", "Flooding/IPMC entries allocated (downstream stage F rule block)" )
		{
		}

		public override byte GetValue( GetDomainRuleBlockUsageResponse parent )
		{
			return parent.FloodingEntriesAllocated;
		}

		public override void SetValue( GetDomainRuleBlockUsageResponse parent, byte value )
		{
			parent.FloodingEntriesAllocated = value;
		}
	}
	class GetDomainRuleBlockUsage_Response_FloodingEntriesFreeFieldDescriptor : FieldDescriptor<Byte, GetDomainRuleBlockUsageResponse>
	{
		public GetDomainRuleBlockUsage_Response_FloodingEntriesFreeFieldDescriptor()
			: base( "FloodingEntriesFree", "Flooding Entries Free", "Flooding/IPMC entries free (downstream stage F rule block)" )
		{
		}

		public override byte GetValue( GetDomainRuleBlockUsageResponse parent )
		{
			return parent.FloodingEntriesFree;
		}

		public override void SetValue( GetDomainRuleBlockUsageResponse parent, byte value )
		{
			parent.FloodingEntriesFree = value;
		}
	}
	class GetDomainRuleBlockUsage_Response_UpstreamEntriesAllocatedFieldDescriptor : FieldDescriptor<Byte, GetDomainRuleBlockUsageResponse>
	{
		public GetDomainRuleBlockUsage_Response_UpstreamEntriesAllocatedFieldDescriptor()
			: base( "UpstreamEntriesAllocated", "Upstream Entries Allocated", "Upstream entries allocated" )
		{
		}

		public override byte GetValue( GetDomainRuleBlockUsageResponse parent )
		{
			return parent.UpstreamEntriesAllocated;
		}

		public override void SetValue( GetDomainRuleBlockUsageResponse parent, byte value )
		{
			parent.UpstreamEntriesAllocated = value;
		}
	}
	class GetDomainRuleBlockUsage_Response_UpstreamEntriesFreeFieldDescriptor : FieldDescriptor<Byte, GetDomainRuleBlockUsageResponse>
	{
		public GetDomainRuleBlockUsage_Response_UpstreamEntriesFreeFieldDescriptor()
			: base( "UpstreamEntriesFree", "Upstream Entries Free", "Upstream entries free" )
		{
		}

		public override byte GetValue( GetDomainRuleBlockUsageResponse parent )
		{
			return parent.UpstreamEntriesFree;
		}

		public override void SetValue( GetDomainRuleBlockUsageResponse parent, byte value )
		{
			parent.UpstreamEntriesFree = value;
		}
	}
}
