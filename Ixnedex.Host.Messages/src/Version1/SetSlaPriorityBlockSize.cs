/*
 * Defines the response to the SLA priority block size set message, along with the descriptor that
 * registers that message pair under ID 105. The response takes all of its content and its binary
 * layout from GetSlaPriorityBlockSizeRequestBase, and every Pack, Unpack and GetByteLength call
 * here defers to that base. The descriptor links the request and response to get-message
 * conversions with ID 104 and lists the two link-count fields the request carries.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
// ReSharper disable InconsistentNaming
    public class SetSlaPriorityBlockSizeResponse : GetSlaPriorityBlockSizeRequestBase, IMessageResponse, System.IEquatable<SetSlaPriorityBlockSizeResponse>
    {
    /// <summary>
    /// This ID, 105, has to match the ID passed to the descriptor's base constructor below.
    /// </summary>
    ushort IMessagePart.MessageID { get { return 105; } }
    public SetSlaPriorityBlockSizeResponse() {}

    

    public bool Equals(SetSlaPriorityBlockSizeResponse other)
    {
        if (ReferenceEquals(other, null))
            return false;
        return base.Equals(other);
    }
    public override void Pack(System.IO.BinaryWriter writer) {
        base.Pack(writer);
    }
    public override void Unpack(System.IO.BinaryReader reader) {
        base.Unpack(reader);
    }
    public override int GetByteLength() {
        var length = base.GetByteLength();
        return length;
    }

    /// <summary>
    /// Returns a freshly constructed response and copies no field values from this instance.
    /// </summary>
    public SetSlaPriorityBlockSizeResponse Clone()
    {
    var clone = new SetSlaPriorityBlockSizeResponse();
    return clone;
    }
    object System.ICloneable.Clone()
    {
    return Clone();
    }
    /// <summary>
    /// Like Clone, this builds a new GetSlaPriorityBlockSizeRequest and transfers nothing from this
    /// response.
    /// </summary>
    public GetSlaPriorityBlockSizeRequest ToGetRequest()
    {
    var match = new GetSlaPriorityBlockSizeRequest();
    return match;
    }
    }

    class SetSlaPriorityBlockSizeDescriptor : MessageDescriptor
    {
    /// <summary>
    /// Registers the request and response types under ID 105, in the SlaControl category, with an
    /// internal name, a display name and a description.
    /// </summary>
    public SetSlaPriorityBlockSizeDescriptor()
    : base(typeof(SetSlaPriorityBlockSizeRequest), typeof(SetSlaPriorityBlockSizeResponse), 105, "SetSlaPriorityBlockSize", "Set SLA Priority Block Size", "Manage SLA priority block size", Categories.SlaControl)
    {
    }

    public override IEnumerable<IMessageConverter> RequestConverters
    {
    get
    {
    // The only request converter maps the set request to the get response with ID 104, through the
    // request's own ToGetResponse.
    yield return new MessageConverter<SetSlaPriorityBlockSizeRequest, GetSlaPriorityBlockSizeResponse>("Get SLA Priority Block Size Response", 104, ToGetResponse);
    }
    }
    public override IEnumerable<IMessageConverter> ResponseConverters
    {
    get
    {
    yield return new MessageConverter<SetSlaPriorityBlockSizeResponse, GetSlaPriorityBlockSizeRequest>("Get SLA Priority Block Size Request", 104, ToGetRequest);
    }
    }

    static GetSlaPriorityBlockSizeResponse ToGetResponse(SetSlaPriorityBlockSizeRequest source) 
    { 
    return source.ToGetResponse();
    }
    static GetSlaPriorityBlockSizeRequest ToGetRequest(SetSlaPriorityBlockSizeResponse source) 
    { 
    return source.ToGetRequest();
    }

    /// <summary>
    /// The request fields are the same two link-count descriptors; because GetIDFields and
    /// GetResponseFields are not overridden here, those lists come from MessageDescriptor.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
        yield return new GetSlaPriorityBlockSize_Response_NumPriLinksFieldDescriptor();
        yield return new GetSlaPriorityBlockSize_Response_NumNonDbaLinksFieldDescriptor();
    }
    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
        yield return new GetSlaPriorityBlockSize_Response_NumPriLinksFieldDescriptor();
        yield return new GetSlaPriorityBlockSize_Response_NumNonDbaLinksFieldDescriptor();
    }
    }
// ReSharper restore InconsistentNaming
}
