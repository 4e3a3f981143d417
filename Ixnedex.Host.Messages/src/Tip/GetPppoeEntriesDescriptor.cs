/*
 * Describes message type 512, which reads the PPPoE entries of one destination, to the message
 * framework. The constructor binds the request and response classes, the type ID, the display
 * names and the category. The converter properties let a get request become an add response, and a
 * get response become an add request, under message 560. The field lists tell the framework which
 * fields belong where: DestID is the only ID and request field, and the response adds EntriesCount
 * and Entries. The small descriptor classes below do the reading and writing of each field on the
 * base classes.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetPppoeEntriesDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Type ID 512 must match the MessageID that GetPppoeEntriesRequest and
        /// GetPppoeEntriesResponse return.
        /// </summary>
        public GetPppoeEntriesDescriptor() : base(typeof(GetPppoeEntriesRequest), typeof(GetPppoeEntriesResponse)
	, 512 //Message Type ID
	, "GetPppoeEntries", "Get PPPoE Entries", "Get destination-based PPPoE entries", Categories.Pppoe) { }
	/// <summary>
	/// Turns a get request into an add response (type 560) through ToAddResponse, which copies only
	/// DestID.
	/// </summary>
	public override IEnumerable<IMessageConverter> RequestConverters
	{
		get
		{
			return new IMessageConverter[]
			{
				new MessageConverter<GetPppoeEntriesRequest, AddPppoeEntriesResponse>("Add PPPoE Entries Response", 560, ToAddResponse),
			};
		}
	}
	/// <summary>
	/// Turns a fetched response into an add request (type 560) carrying DestID and a cloned Entries
	/// list, so entries read from a destination can be written back.
	/// </summary>
	public override IEnumerable<IMessageConverter> ResponseConverters
	{
		get
		{
			return new IMessageConverter[]
			{
				new MessageConverter<GetPppoeEntriesResponse, AddPppoeEntriesRequest>("Add PPPoE Entries Request", 560, ToAddRequest),
			};
		}
	}
	
	/// <summary>
	/// Method-group target for the request converter; the copying happens in
	/// GetPppoeEntriesRequest.ToAddResponse.
	/// </summary>
	private static AddPppoeEntriesResponse ToAddResponse(GetPppoeEntriesRequest source)
	{
		return source.ToAddResponse();
	}
	
	/// <summary>
	/// Method-group target for the response converter; the copying happens in
	/// GetPppoeEntriesResponse.ToAddRequest.
	/// </summary>
	private static AddPppoeEntriesRequest ToAddRequest(GetPppoeEntriesResponse source)
	{
		return source.ToAddRequest();
	}
        /// <summary>
        /// Each call builds new descriptor instances in the order DestID, EntriesCount, Entries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetPppoeEntries_IDField_DestIDFieldDescriptor(),
                new GetPppoeEntries_Response_EntriesCountFieldDescriptor(),
                new GetPppoeEntries_Response_EntriesFieldDescriptor()
            };
        }

        /// <summary>
        /// DestID is the key that SendResult compares between request and response after a
        /// successful send.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetPppoeEntries_IDField_DestIDFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetPppoeEntries_IDField_DestIDFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetPppoeEntries_IDField_DestIDFieldDescriptor(),
                new GetPppoeEntries_Response_EntriesCountFieldDescriptor(),
                new GetPppoeEntries_Response_EntriesFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// One descriptor serves both parents through the two-parent FieldDescriptor base, with a
    /// getter and setter pair for each base class.
    /// </summary>
    internal class GetPppoeEntries_IDField_DestIDFieldDescriptor : FieldDescriptor<UInt16, GetPppoeEntriesRequestBase, GetPppoeEntriesResponseBase>
    {
        public GetPppoeEntries_IDField_DestIDFieldDescriptor() : base("DestID", "Dest I D", "Target destination ID") { }
        public override UInt16 GetValue(GetPppoeEntriesRequestBase parent) { return parent.DestID; }
        public override void SetValue(GetPppoeEntriesRequestBase parent, UInt16 value) { parent.DestID = value; }
        public override UInt16 GetValue(GetPppoeEntriesResponseBase parent) { return parent.DestID; }
        public override void SetValue(GetPppoeEntriesResponseBase parent, UInt16 value) { parent.DestID = value; }
    }

    internal class GetPppoeEntries_Response_EntriesCountFieldDescriptor : FieldDescriptor<ushort, GetPppoeEntriesResponseBase>
    {
        public GetPppoeEntries_Response_EntriesCountFieldDescriptor() : base("EntriesCount", "Entries Count", "Number of elements in Entries") { }
        /// <summary>
        /// The count is derived from the Entries list, so the framework must not write it; no
        /// SetValue is given.
        /// </summary>
        public override bool CanSetValue { get { return false; } }
        public override UInt16 GetValue(GetPppoeEntriesResponseBase parent) { return parent.EntriesCount; }
    }

    internal class GetPppoeEntries_Response_EntriesFieldDescriptor : FieldDescriptor<BoundedList<DestPppoeEntry>, GetPppoeEntriesResponseBase>
    {
        public GetPppoeEntries_Response_EntriesFieldDescriptor() : base("Entries", "Entries", "PPPoE entries") { }
        
        /// <summary>
        /// Passes null for both list bounds and names the EntriesCount descriptor as the field that
        /// holds the list's length.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<DestPppoeEntry>(null, null, new GetPppoeEntries_Response_EntriesCountFieldDescriptor());
        }
        public override BoundedList<DestPppoeEntry> GetValue(GetPppoeEntriesResponseBase parent) { return parent.Entries; }
        public override void SetValue(GetPppoeEntriesResponseBase parent, BoundedList<DestPppoeEntry> value) { parent.Entries = value; }
    }
}
