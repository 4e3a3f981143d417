/*
 * Defines the messages that set LACP pass-through parameters on a port, together with the
 * descriptor that registers them. The request carries a target port and a parameter block; the
 * response carries only the target port. As with the other set messages, each type takes its
 * fields and binary layout from a base class named after the matching get message. After a send,
 * SendResult requires the target echoed in a successful response to equal the target in the
 * request. The descriptor registers both types under message ID 243 and provides converters to the
 * get pair, ID 242. It also lists which fields are IDs and which belong to the request or to the
 * response.
 */
using System;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
// ReSharper disable InconsistentNaming
    public class GetOltLacpPassThroughResponseBase : PackableNotifyBase, System.IEquatable<GetOltLacpPassThroughResponseBase>
    {
    private PortLabel target;
    private PassThroughParams param;
    public GetOltLacpPassThroughResponseBase()
    {
        // Both fields start as new objects, so Equals, Pack and Unpack can dereference them
        // without null checks.
        target = new PortLabel();
        param = new PassThroughParams();
    }

    /// <summary>
    /// Chains to this() so the defaults exist before the setters run; a null argument then throws
    /// ArgumentNullException from the setter.
    /// </summary>
    public GetOltLacpPassThroughResponseBase(PortLabel target, PassThroughParams param)
        : this()
    {
        Target = target;
        Param = param;
    }

    public PortLabel Target
    {
        get { return target; }
        set 
        {
            // An equal value returns without raising PropertyChanged; otherwise a null value
            // throws, which keeps target non-null.
            if (value == Target) return;
            if (value == null) throw new ArgumentNullException();
            target = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
        }
    }

    public PassThroughParams Param
    {
        get { return param; }
        set 
        {
            // Follows the same rule as Target: no event for an equal value, and an exception for
            // null, so param is never null after construction.
            if (value == Param) return;
            if (value == null) throw new ArgumentNullException();
            param = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Param"));
        }
    }

    public bool Equals(GetOltLacpPassThroughResponseBase other)
    {
        // ReSharper disable CompareNonConstrainedGenericWithNull
        if (ReferenceEquals(other, null))
            return false;
        // ReSharper restore CompareNonConstrainedGenericWithNull
        return
        Target.Equals(other.Target)
        && Param.Equals(other.Param)
        ;
    }
    /// <summary>
    /// Writes Target first and then Param, with no length prefix between them, so Unpack has to
    /// read them back in the same order.
    /// </summary>
    public override void Pack(System.IO.BinaryWriter writer) {
        ((PackableBase)Target).Pack(writer);
        ((PackableBase)Param).Pack(writer);
    }
    /// <summary>
    /// Each part is unpacked in place into the existing objects, so no PropertyChanged is raised; a
    /// nested MessageUnpackException is rewrapped with "Target" or "Param" prepended to its failure
    /// path, and other exceptions pass through unchanged.
    /// </summary>
    public override void Unpack(System.IO.BinaryReader reader) {
        try
        {
            ((PackableBase)Target).Unpack(reader);
        }
        catch (MessageUnpackException ex)
        {
            throw new MessageUnpackException("Target", ex.FailurePath);
        }
        try
        {
            ((PackableBase)Param).Unpack(reader);
        }
        catch (MessageUnpackException ex)
        {
            throw new MessageUnpackException("Param", ex.FailurePath);
        }
    }
    /// <summary>
    /// Counts Target as a fixed 8 bytes and asks Param for its own length through IHasByteLength,
    /// so the total changes with Param's contents; for example, a Param reporting 4 gives 12.
    /// </summary>
    public virtual int GetByteLength() {
        int length = 0; 
        length += 8;
        length += ((Utilities.IHasByteLength)Param).GetByteLength();
        return length;
    }
    }

    public class SetOltLacpPassThroughRequest : GetOltLacpPassThroughResponseBase, IMessageRequest, System.IEquatable<SetOltLacpPassThroughRequest>
    { 
    /// <summary>
    /// The message ID 243 here must match the response's ID and the ID given in
    /// SetOltLacpPassThroughDescriptor.
    /// </summary>
    ushort IMessagePart.MessageID { get { return 243; } }
    public SetOltLacpPassThroughRequest() {}
    public SetOltLacpPassThroughRequest(PortLabel target, PassThroughParams param)
        : this()
    {
        Target = target;
        Param = param;
    }

    /// <summary>
    /// Sends this request with a fresh SetOltLacpPassThroughResponse for the reply to fill; it does
    /// not call ThrowErrorExceptions, but SendResult can still throw on a target mismatch.
    /// </summary>
    public SendResult TrySend(OltCommunication olt) 
    {
    return new SendResult(olt.Send(this, new SetOltLacpPassThroughResponse()));
    }
    /// <summary>
    /// Calls TrySend and then ThrowErrorExceptions; the TimeSpan and millisecond overloads behave
    /// the same except for the timeout they pass on.
    /// </summary>
    public SendResult Send(OltCommunication olt) 
    {
    SendResult response = TrySend(olt);
    response.ThrowErrorExceptions();
    return response;
    }
    public SendResult TrySend(OltCommunication olt, TimeSpan timeout) 
    {
    return new SendResult(olt.Send(this, new SetOltLacpPassThroughResponse(), timeout));
    }
    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
    SendResult response = TrySend(olt, timeout);
    response.ThrowErrorExceptions();
    return response;
    }
    public SendResult TrySend(OltCommunication olt, int timeoutMs) 
    {
    return new SendResult(olt.Send(this, new SetOltLacpPassThroughResponse(), timeoutMs));
    }
    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
    SendResult response = TrySend(olt, timeoutMs);
    response.ThrowErrorExceptions();
    return response;
    }


    public bool Equals(SetOltLacpPassThroughRequest other)
    {
        // ReSharper disable CompareNonConstrainedGenericWithNull
        if (ReferenceEquals(other, null))
            return false;
        // ReSharper restore CompareNonConstrainedGenericWithNull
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
    /// Gives the clone the results of Target.Clone() and Param.Clone() rather than the original
    /// object references.
    /// </summary>
    public SetOltLacpPassThroughRequest Clone()
    {
    var clone = new SetOltLacpPassThroughRequest();
    clone.Target = Target.Clone();
    clone.Param = Param.Clone();
    return clone;
    }
    object System.ICloneable.Clone()
    {
    return Clone();
    }
    /// <summary>
    /// Builds a GetOltLacpPassThroughResponse with cloned copies of both fields; the descriptor's
    /// request converter calls this method.
    /// </summary>
    public GetOltLacpPassThroughResponse ToGetResponse()
    {
    var match = new GetOltLacpPassThroughResponse();
    match.Target = Target.Clone();
    match.Param = Param.Clone();
    return match;
    }

    public class SendResult
        : SendMessageResponse
    {
    internal SendResult(SendMessageResponse result)
        : base(result)
    {
        // Compares the targets only for a successful send; when they differ,
        // IDFieldMismatchException is thrown, and its message shows both values.
        if(IsSuccess && !(Request.Target.Equals(Response.Target)))
        throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
    }
    public new SetOltLacpPassThroughRequest Request
    {
    get
    {
    return (SetOltLacpPassThroughRequest)base.Request;
    }
    }
    public new SetOltLacpPassThroughResponse Response
    {
    get
    {
    return (SetOltLacpPassThroughResponse)base.Response;
    }
    }
    }
    }

    /// <summary>
    /// Base of SetOltLacpPassThroughResponse, holding only the target port, counted as a fixed 8
    /// bytes.
    /// </summary>
    public class GetOltLacpPassThroughRequestBase : PackableNotifyBase, System.IEquatable<GetOltLacpPassThroughRequestBase>
    {
    private PortLabel target;
    public GetOltLacpPassThroughRequestBase()
    {
        target = new PortLabel();
    }

    public GetOltLacpPassThroughRequestBase(PortLabel target)
        : this()
    {
        Target = target;
    }

    public PortLabel Target
    {
        get { return target; }
        set 
        {
            if (value == Target) return;
            if (value == null) throw new ArgumentNullException();
            target = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
        }
    }

    public bool Equals(GetOltLacpPassThroughRequestBase other)
    {
        // ReSharper disable CompareNonConstrainedGenericWithNull
        if (ReferenceEquals(other, null))
            return false;
        // ReSharper restore CompareNonConstrainedGenericWithNull
        return
        Target.Equals(other.Target)
        ;
    }
    public override void Pack(System.IO.BinaryWriter writer) {
        ((PackableBase)Target).Pack(writer);
    }
    public override void Unpack(System.IO.BinaryReader reader) {
        try
        {
            ((PackableBase)Target).Unpack(reader);
        }
        catch (MessageUnpackException ex)
        {
            throw new MessageUnpackException("Target", ex.FailurePath);
        }
    }
    public virtual int GetByteLength() {
        int length = 0; 
        length += 8;
        return length;
    }
    }

    /// <summary>
    /// Shares message ID 243 with the request and adds no fields, so a reply carries only the
    /// echoed Target.
    /// </summary>
    public class SetOltLacpPassThroughResponse : GetOltLacpPassThroughRequestBase, IMessageResponse, System.IEquatable<SetOltLacpPassThroughResponse>
    {
    ushort IMessagePart.MessageID { get { return 243; } }
    public SetOltLacpPassThroughResponse() {}

    

    public bool Equals(SetOltLacpPassThroughResponse other)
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

    public SetOltLacpPassThroughResponse Clone()
    {
    var clone = new SetOltLacpPassThroughResponse();
    clone.Target = Target.Clone();
    return clone;
    }
    object System.ICloneable.Clone()
    {
    return Clone();
    }
    /// <summary>
    /// Copies only Target into a GetOltLacpPassThroughRequest; the descriptor's response converter
    /// calls this method.
    /// </summary>
    public GetOltLacpPassThroughRequest ToGetRequest()
    {
    var match = new GetOltLacpPassThroughRequest();
    match.Target = Target.Clone();
    return match;
    }
    }

    class SetOltLacpPassThroughDescriptor : MessageDescriptor
    {
    /// <summary>
    /// Links the request and response types to ID 243, an internal name, a display name, a
    /// description and the Orphan category.
    /// </summary>
    public SetOltLacpPassThroughDescriptor()
    : base(typeof(SetOltLacpPassThroughRequest), typeof(SetOltLacpPassThroughResponse), 243, "SetOltLacpPassThrough", "Set OLT LACP Pass Through", "OLT port LACP pass-through configuration", Categories.Orphan)
    {
    }

    public override IEnumerable<IMessageConverter> RequestConverters
    {
    get
    {
    // Declares a single conversion from this set request to the get response with ID 242, done by
    // the static ToGetResponse below.
    yield return new MessageConverter<SetOltLacpPassThroughRequest, GetOltLacpPassThroughResponse>("Get OLT LACP Pass Through Response", 242, ToGetResponse);
    }
    }
    public override IEnumerable<IMessageConverter> ResponseConverters
    {
    get
    {
    // Declares the reverse pairing: a set response becomes a get request with ID 242, carrying
    // only the target.
    yield return new MessageConverter<SetOltLacpPassThroughResponse, GetOltLacpPassThroughRequest>("Get OLT LACP Pass Through Request", 242, ToGetRequest);
    }
    }

    static GetOltLacpPassThroughResponse ToGetResponse(SetOltLacpPassThroughRequest source) 
    { 
    return source.ToGetResponse();
    }
    static GetOltLacpPassThroughRequest ToGetRequest(SetOltLacpPassThroughResponse source) 
    { 
    return source.ToGetRequest();
    }

    /// <summary>
    /// Each enumeration yields new descriptor instances, because the iterator runs again on every
    /// pass; the get message's field descriptors are reused here.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
        yield return new GetOltLacpPassThrough_IDField_TargetFieldDescriptor();
        yield return new GetOltLacpPassThrough_Response_ParamFieldDescriptor();
    }
    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
        // Only Target is an ID field, which matches the one field that SendResult compares between
        // the request and the response.
        yield return new GetOltLacpPassThrough_IDField_TargetFieldDescriptor();
    }
    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
        yield return new GetOltLacpPassThrough_IDField_TargetFieldDescriptor();
        yield return new GetOltLacpPassThrough_Response_ParamFieldDescriptor();
    }
    /// <summary>
    /// Lists only Target, because SetOltLacpPassThroughResponse has no other field.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
        yield return new GetOltLacpPassThrough_IDField_TargetFieldDescriptor();
    }
    }
// ReSharper restore InconsistentNaming
}
