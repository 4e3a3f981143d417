/*
 * Registers message 516 with the message framework: its request and response types, names,
 * category, and the field descriptors that read and write each field. Both converter lists turn a
 * Get message into the Add (517) or Delete (518) message of the opposite direction. Each
 * conversion hands off to the matching method on the source object. DestID is the only ID field
 * and is shared by request and response. Flags, LinksCount and Links exist only on the response,
 * and LinksCount is read-only because it is derived from the Links list.
 */
#pragma warning disable 1591, 168, 219

using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	class GetDestinationRulesDescriptor : MessageDescriptor
	{
	    /// <summary>
	    /// The base receives the request type, the response type, message ID 516, three descriptive
	    /// strings and the Classification category.
	    /// </summary>
	    public GetDestinationRulesDescriptor() : base( typeof(GetDestinationRulesRequest), typeof(GetDestinationRulesResponse), ( (ushort)516 ), "GetDestinationRules", "Get Destination Rules", "Manage rules per destination", Categories.Classification ) { }

	    /// <summary>
	    /// Converts a Get request into an Add response (517) or a Delete response (518), so a Get
	    /// request can be reused on the other side of those exchanges.
	    /// </summary>
	    public override IEnumerable<IMessageConverter> RequestConverters { get {
			yield return new MessageConverter<GetDestinationRulesRequest, AddDestinationRulesResponse>( "Add Destination Rules Response", (ushort)517, ToAddResponse );
			yield return new MessageConverter<GetDestinationRulesRequest, DeleteDestinationRulesResponse>( "Delete Destination Rules Response", (ushort)518, ToDeleteResponse );
	    }}

	    /// <summary>
	    /// Converts a Get response into an Add request (517) or a Delete request (518), so rules
	    /// read from the OLT can be sent back to add or delete them.
	    /// </summary>
	    public override IEnumerable<IMessageConverter> ResponseConverters { get {
			yield return new MessageConverter<GetDestinationRulesResponse, AddDestinationRulesRequest>( "Add Destination Rules Request", (ushort)517, ToAddRequest );
			yield return new MessageConverter<GetDestinationRulesResponse, DeleteDestinationRulesRequest>( "Delete Destination Rules Request", (ushort)518, ToDeleteRequest );
	    }}

		/// <summary>
		/// These static wrappers give each converter a delegate that takes the source message as
		/// its parameter and calls the instance conversion method on it.
		/// </summary>
		private static AddDestinationRulesResponse ToAddResponse( GetDestinationRulesRequest source )
		{
			return source.ToAddResponse();
		}

		private static DeleteDestinationRulesResponse ToDeleteResponse( GetDestinationRulesRequest source )
		{
			return source.ToDeleteResponse();
		}

		private static AddDestinationRulesRequest ToAddRequest( GetDestinationRulesResponse source )
		{
			return source.ToAddRequest();
		}

		private static DeleteDestinationRulesRequest ToDeleteRequest( GetDestinationRulesResponse source )
		{
			return source.ToDeleteRequest();
		}

		/// <summary>
		/// Fields are yielded in the same order the response packs them: DestID, Flags, LinksCount,
		/// then Links.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			yield return new GetDestinationRules_IDField_DestIDFieldDescriptor();
			yield return new GetDestinationRules_Response_FlagsFieldDescriptor();
			yield return new GetDestinationRules_Response_LinksCountFieldDescriptor();
			yield return new GetDestinationRules_Response_LinksFieldDescriptor();
		}

		/// <summary>
		/// DestID alone identifies which destination this message refers to.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			yield return new GetDestinationRules_IDField_DestIDFieldDescriptor();
		}

		/// <summary>
		/// The request carries nothing but the destination ID.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			yield return new GetDestinationRules_IDField_DestIDFieldDescriptor();
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			yield return new GetDestinationRules_IDField_DestIDFieldDescriptor();
			yield return new GetDestinationRules_Response_FlagsFieldDescriptor();
			yield return new GetDestinationRules_Response_LinksCountFieldDescriptor();
			yield return new GetDestinationRules_Response_LinksFieldDescriptor();
		}
	}

	/// <summary>
	/// One descriptor serves both the request base and the response base, with a getter and setter
	/// overload for each, because both hold DestID.
	/// </summary>
	class GetDestinationRules_IDField_DestIDFieldDescriptor : FieldDescriptor<UInt16, GetDestinationRulesRequestBase, GetDestinationRulesResponseBase>
	{
		public GetDestinationRules_IDField_DestIDFieldDescriptor() : base( "DestID", "Dest I D", "Destination ID to manage" ) { }

	    public override UInt16 GetValue( GetDestinationRulesRequestBase parent )
	    {
	        return parent.DestID;
	    }

	    public override void SetValue( GetDestinationRulesRequestBase parent, UInt16 value )
	    {
	        parent.DestID = value;
	    }

	    public override UInt16 GetValue( GetDestinationRulesResponseBase parent )
	    {
	        return parent.DestID;
	    }

	    public override void SetValue( GetDestinationRulesResponseBase parent, UInt16 value )
	    {
	        parent.DestID = value;
	    }
	}

	/// <summary>
	/// Flags exists only on the response, so this descriptor is bound only to the response base.
	/// </summary>
	class GetDestinationRules_Response_FlagsFieldDescriptor : FieldDescriptor<OltGlobalRulesFlags, GetDestinationRulesResponseBase>
	{
		public GetDestinationRules_Response_FlagsFieldDescriptor() : base( "Flags", "Flags", "Global flags" ) { }

	    public override OltGlobalRulesFlags GetValue( GetDestinationRulesResponseBase parent )
	    {
	        return parent.Flags;
	    }

	    public override void SetValue( GetDestinationRulesResponseBase parent, OltGlobalRulesFlags value )
	    {
	        parent.Flags = value;
	    }
	}

	class GetDestinationRules_Response_LinksCountFieldDescriptor : FieldDescriptor<Byte, GetDestinationRulesResponseBase>
	{
		public GetDestinationRules_Response_LinksCountFieldDescriptor() : base( "LinksCount", "Links Count", "Number of elements in Links" ) { }

	    /// <summary>
	    /// LinksCount is computed from Links.Count and has no setter, so the framework is told it
	    /// cannot write it.
	    /// </summary>
	    public override bool CanSetValue { get { return false; } }

	    public override Byte GetValue( GetDestinationRulesResponseBase parent )
	    {
	        return parent.LinksCount;
	    }
	}

	class GetDestinationRules_Response_LinksFieldDescriptor : FieldDescriptor<BoundedList<DestRulesLink>, GetDestinationRulesResponseBase>
	{
		public GetDestinationRules_Response_LinksFieldDescriptor() : base( "Links", "Links", "Destination link rules" ) { }

	    public override IListFieldInfo GetListInfo()
	    {
	        // Links the list to its LinksCount descriptor, so the count field is recognised as the
	        // length of this list; the other arguments are left null.
	        return new ListFieldInfo<DestRulesLink>( null, null, new GetDestinationRules_Response_LinksCountFieldDescriptor(), null );
	    }

	    public override BoundedList<DestRulesLink> GetValue( GetDestinationRulesResponseBase parent )
	    {
	        return parent.Links;
	    }

	    public override void SetValue( GetDestinationRulesResponseBase parent, BoundedList<DestRulesLink> value )
	    {
	        parent.Links = value;
	    }
	}
}
