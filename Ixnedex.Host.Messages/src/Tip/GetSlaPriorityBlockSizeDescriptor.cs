/*
 * Describes message type 104, which reads the SLA priority block sizes, to the message framework.
 * Its request carries no fields. Its response carries NumPriLinks, a byte list fixed at eight
 * entries, and the single byte NumNonDbaLinks. Converters link it to the set message 105: a get
 * request can become a set response, and a get response can become a set request, so values read
 * can be written back unchanged.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetSlaPriorityBlockSizeDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Type ID 104; the paired set message uses 105.
        /// </summary>
        public GetSlaPriorityBlockSizeDescriptor() : base(typeof(GetSlaPriorityBlockSizeRequest), typeof(GetSlaPriorityBlockSizeResponse)
	, 104 //Message Type ID
	, "GetSlaPriorityBlockSize", "Get SLA Priority Block Size", "Manage SLA priority block size", Categories.SlaControl) { }
	/// <summary>
	/// Maps a get request to an empty set response (type 105) through the request's own
	/// ToSetResponse.
	/// </summary>
	public override IEnumerable<IMessageConverter> RequestConverters
	{
		get
		{
			return new IMessageConverter[]
			{
				new MessageConverter<GetSlaPriorityBlockSizeRequest, SetSlaPriorityBlockSizeResponse>("Set SLA Priority Block Size Response", 105, ToSetResponse),
			};
		}
	}
	/// <summary>
	/// Maps a get response to a set request (type 105) so that fetched block sizes can be written
	/// back.
	/// </summary>
	public override IEnumerable<IMessageConverter> ResponseConverters
	{
		get
		{
			return new IMessageConverter[]
			{
				new MessageConverter<GetSlaPriorityBlockSizeResponse, SetSlaPriorityBlockSizeRequest>("Set SLA Priority Block Size Request", 105, ToSetRequest),
			};
		}
	}
	
	/// <summary>
	/// Method-group target for the request converter; delegates to the request instance.
	/// </summary>
	private static SetSlaPriorityBlockSizeResponse ToSetResponse(GetSlaPriorityBlockSizeRequest source)
	{
		return source.ToSetResponse();
	}
	
	/// <summary>
	/// Method-group target for the response converter; delegates to the response instance.
	/// </summary>
	private static SetSlaPriorityBlockSizeRequest ToSetRequest(GetSlaPriorityBlockSizeResponse source)
	{
		return source.ToSetRequest();
	}
        /// <summary>
        /// Both fields live only in the response, so this list and GetResponseFields are the same.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetSlaPriorityBlockSize_Response_NumPriLinksFieldDescriptor(),
                new GetSlaPriorityBlockSize_Response_NumNonDbaLinksFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetSlaPriorityBlockSize_Response_NumPriLinksFieldDescriptor(),
                new GetSlaPriorityBlockSize_Response_NumNonDbaLinksFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Byte list holding one link count per priority value.
    /// </summary>
    internal class GetSlaPriorityBlockSize_Response_NumPriLinksFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetSlaPriorityBlockSizeResponseBase>
    {
        public GetSlaPriorityBlockSize_Response_NumPriLinksFieldDescriptor() : base("NumPriLinks", "Num Pri Links", "Number of pri N links (one per priority value)") { }
        
        /// <summary>
        /// Minimum and maximum are both 8, so the list is fixed at exactly eight bytes.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(8, 8);
        }
        public override BoundedList<byte> GetValue(GetSlaPriorityBlockSizeResponseBase parent) { return parent.NumPriLinks; }
        public override void SetValue(GetSlaPriorityBlockSizeResponseBase parent, BoundedList<byte> value) { parent.NumPriLinks = value; }
    }

    /// <summary>
    /// Plain single-byte field, readable and writable.
    /// </summary>
    internal class GetSlaPriorityBlockSize_Response_NumNonDbaLinksFieldDescriptor : FieldDescriptor<byte, GetSlaPriorityBlockSizeResponseBase>
    {
        public GetSlaPriorityBlockSize_Response_NumNonDbaLinksFieldDescriptor() : base("NumNonDbaLinks", "Num Non Dba Links", "Number of non-DBA links") { }
        public override byte GetValue(GetSlaPriorityBlockSizeResponseBase parent) { return parent.NumNonDbaLinks; }
        public override void SetValue(GetSlaPriorityBlockSizeResponseBase parent, byte value) { parent.NumNonDbaLinks = value; }
    }}
