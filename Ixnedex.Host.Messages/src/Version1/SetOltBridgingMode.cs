/*
 * Defines the message pair for setting a bridging mode on a link: a request carrying a link, a
 * bridging type and a MAC table entry limit, and a response that carries only the link. Each
 * message type inherits its fields, equality and binary layout from a base class, and that base
 * class is named after the matching get message. The request is sent through OltCommunication with
 * an empty response object for the reply to fill. The SendResult wrapper then checks that the link
 * echoed in the response equals the link in the request. The request can also be cloned or turned
 * into the get response it corresponds to.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
// ReSharper disable InconsistentNaming
    public class GetOltBridgingModeResponseBase : PackableNotifyBase, System.IEquatable<GetOltBridgingModeResponseBase>
    {
    private LogLink link;
    private OltBridgingType bridgingType;
    private UInt16 macTableEntryLimit;
    /// <summary>
    /// Sets every field to a default (a new LogLink, SimpleBridged, 0), so Equals, Pack and Unpack
    /// can dereference link without null checks before any setter has run.
    /// </summary>
    public GetOltBridgingModeResponseBase()
    {
        link = new LogLink();
        bridgingType = OltBridgingType.SimpleBridged;
        macTableEntryLimit = 0;
    }

    /// <summary>
    /// Chains to this() first so the defaults exist, then assigns through the setters, so a null
    /// link throws and PropertyChanged fires only for values that differ from those defaults.
    /// </summary>
    public GetOltBridgingModeResponseBase(LogLink link, OltBridgingType bridgingType, UInt16 macTableEntryLimit)
        : this()
    {
        Link = link;
        BridgingType = bridgingType;
        MacTableEntryLimit = macTableEntryLimit;
    }

    public LogLink Link
    {
        get { return link; }
        set 
        {
            // An equal value returns early and raises no event; a null value otherwise throws
            // ArgumentNullException, so link stays non-null once constructed.
            if (value == Link) return;
            if (value == null) throw new ArgumentNullException();
            link = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
        }
    }

    public OltBridgingType BridgingType
    {
        get { return bridgingType; }
        set 
        {
            if (value == BridgingType) return;
            bridgingType = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BridgingType"));
        }
    }

    public UInt16 MacTableEntryLimit
    {
        get { return macTableEntryLimit; }
        set 
        {
            if (value == MacTableEntryLimit) return;
            macTableEntryLimit = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MacTableEntryLimit"));
        }
    }

    /// <summary>
    /// Returns false for a null argument, otherwise compares all three fields; Link uses LogLink's
    /// own Equals.
    /// </summary>
    public bool Equals(GetOltBridgingModeResponseBase other)
    {
        // ReSharper disable CompareNonConstrainedGenericWithNull
        if (ReferenceEquals(other, null))
            return false;
        // ReSharper restore CompareNonConstrainedGenericWithNull
        return
        Link.Equals(other.Link)
        && BridgingType.Equals(other.BridgingType)
        && MacTableEntryLimit.Equals(other.MacTableEntryLimit)
        ;
    }
    /// <summary>
    /// Writes the wire order Link, then BridgingType as a single byte, then MacTableEntryLimit as a
    /// little-endian UInt16 from BinaryWriter; Unpack reads back in exactly this order.
    /// </summary>
    public override void Pack(System.IO.BinaryWriter writer) {
        ((PackableBase)Link).Pack(writer);
        writer.Write((byte)BridgingType);
        writer.Write(MacTableEntryLimit);
    }
    /// <summary>
    /// Link is unpacked into the existing LogLink object rather than replaced, so no Link
    /// PropertyChanged event fires; only a MessageUnpackException from it is caught and rewrapped
    /// with "Link" prepended to its failure path.
    /// </summary>
    public override void Unpack(System.IO.BinaryReader reader) {
        try
        {
            ((PackableBase)Link).Unpack(reader);
        }
        catch (MessageUnpackException ex)
        {
            throw new MessageUnpackException("Link", ex.FailurePath);
        }
        try
        {
            // Any byte value is accepted, because the enum cast does not check it against the
            // defined OltBridgingType members; a read past the end of the stream is reported as a
            // MessageUnpackException naming this field.
            BridgingType = (OltBridgingType)reader.ReadByte();
        }
        catch (Exception) 
        {
            throw new MessageUnpackException("BridgingType");
        }
        try
        {
            MacTableEntryLimit = reader.ReadUInt16();
        }
        catch (Exception) 
        {
            throw new MessageUnpackException("MacTableEntryLimit");
        }
    }
    /// <summary>
    /// Returns a fixed size that does not inspect Link: 10 bytes counted for Link, 1 for the
    /// bridging type byte and 2 for the UInt16, so 10 + 1 + 2 = 13.
    /// </summary>
    public virtual int GetByteLength() {
        int length = 0; 
        length += 10;
        length += 1;
        length += 2;
        return length;
    }
    }

    /// <summary>
    /// Adds message ID 36, the send helpers, cloning and conversion on top of the inherited fields
    /// and layout; Pack, Unpack and GetByteLength below only defer to the base.
    /// </summary>
    public class SetOltBridgingModeRequest : GetOltBridgingModeResponseBase, IMessageRequest, System.IEquatable<SetOltBridgingModeRequest>
    { 
    ushort IMessagePart.MessageID { get { return 36; } }
    public SetOltBridgingModeRequest() {}
    public SetOltBridgingModeRequest(LogLink link, OltBridgingType bridgingType, UInt16 macTableEntryLimit)
        : this()
    {
        Link = link;
        BridgingType = bridgingType;
        MacTableEntryLimit = macTableEntryLimit;
    }

    /// <summary>
    /// Passes a fresh SetOltBridgingModeResponse for the reply to be unpacked into; this does not
    /// call ThrowErrorExceptions, but the SendResult constructor can still throw
    /// IDFieldMismatchException.
    /// </summary>
    public SendResult TrySend(OltCommunication olt) 
    {
    return new SendResult(olt.Send(this, new SetOltBridgingModeResponse()));
    }
    /// <summary>
    /// Calls TrySend and then ThrowErrorExceptions, so errors recorded in the result surface as
    /// exceptions; the TimeSpan and millisecond overloads below differ only in how the timeout is
    /// passed on.
    /// </summary>
    public SendResult Send(OltCommunication olt) 
    {
    SendResult response = TrySend(olt);
    response.ThrowErrorExceptions();
    return response;
    }
    public SendResult TrySend(OltCommunication olt, TimeSpan timeout) 
    {
    return new SendResult(olt.Send(this, new SetOltBridgingModeResponse(), timeout));
    }
    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
    SendResult response = TrySend(olt, timeout);
    response.ThrowErrorExceptions();
    return response;
    }
    public SendResult TrySend(OltCommunication olt, int timeoutMs) 
    {
    return new SendResult(olt.Send(this, new SetOltBridgingModeResponse(), timeoutMs));
    }
    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
    SendResult response = TrySend(olt, timeoutMs);
    response.ThrowErrorExceptions();
    return response;
    }


    public bool Equals(SetOltBridgingModeRequest other)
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
    /// Builds a new request and gives it Link.Clone() rather than the same LogLink reference; the
    /// two value fields are copied directly.
    /// </summary>
    public SetOltBridgingModeRequest Clone()
    {
    var clone = new SetOltBridgingModeRequest();
    clone.Link = Link.Clone();
    clone.BridgingType = BridgingType;
    clone.MacTableEntryLimit = MacTableEntryLimit;
    return clone;
    }
    object System.ICloneable.Clone()
    {
    return Clone();
    }
    /// <summary>
    /// Produces a GetOltBridgingModeResponse holding the same link, bridging type and limit, which
    /// the message conversion machinery can use to present this set request as a get response.
    /// </summary>
    public GetOltBridgingModeResponse ToGetResponse()
    {
    var match = new GetOltBridgingModeResponse();
    match.Link = Link.Clone();
    match.BridgingType = BridgingType;
    match.MacTableEntryLimit = MacTableEntryLimit;
    return match;
    }

    public class SendResult
        : SendMessageResponse
    {
    internal SendResult(SendMessageResponse result)
        : base(result)
    {
        // The link is compared only when the send succeeded; a mismatch throws from within the
        // constructor, and therefore from TrySend as well as from Send.
        if(IsSuccess && !(Request.Link.Equals(Response.Link)))
        throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
    }
    public new SetOltBridgingModeRequest Request
    {
    get
    {
    // This cast throws InvalidCastException if the base result holds a request of any other type.
    return (SetOltBridgingModeRequest)base.Request;
    }
    }
    public new SetOltBridgingModeResponse Response
    {
    get
    {
    return (SetOltBridgingModeResponse)base.Response;
    }
    }
    }
    }

    /// <summary>
    /// Serves as the base of SetOltBridgingModeResponse, so the reply's body is just the link,
    /// counted as 10 bytes in GetByteLength.
    /// </summary>
    public class GetOltBridgingModeRequestBase : PackableNotifyBase, System.IEquatable<GetOltBridgingModeRequestBase>
    {
    private LogLink link;
    public GetOltBridgingModeRequestBase()
    {
        link = new LogLink();
    }

    public GetOltBridgingModeRequestBase(LogLink link)
        : this()
    {
        Link = link;
    }

    public LogLink Link
    {
        get { return link; }
        set 
        {
            if (value == Link) return;
            if (value == null) throw new ArgumentNullException();
            link = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
        }
    }

    public bool Equals(GetOltBridgingModeRequestBase other)
    {
        // ReSharper disable CompareNonConstrainedGenericWithNull
        if (ReferenceEquals(other, null))
            return false;
        // ReSharper restore CompareNonConstrainedGenericWithNull
        return
        Link.Equals(other.Link)
        ;
    }
    public override void Pack(System.IO.BinaryWriter writer) {
        ((PackableBase)Link).Pack(writer);
    }
    public override void Unpack(System.IO.BinaryReader reader) {
        try
        {
            ((PackableBase)Link).Unpack(reader);
        }
        catch (MessageUnpackException ex)
        {
            throw new MessageUnpackException("Link", ex.FailurePath);
        }
    }
    public virtual int GetByteLength() {
        int length = 0; 
        length += 10;
        return length;
    }
    }

    /// <summary>
    /// Uses the same message ID 36 as the request and adds no fields of its own, so the echoed Link
    /// is the only content that SendResult can check.
    /// </summary>
    public class SetOltBridgingModeResponse : GetOltBridgingModeRequestBase, IMessageResponse, System.IEquatable<SetOltBridgingModeResponse>
    {
    ushort IMessagePart.MessageID { get { return 36; } }
    public SetOltBridgingModeResponse() {}

    

    public bool Equals(SetOltBridgingModeResponse other)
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

    public SetOltBridgingModeResponse Clone()
    {
    var clone = new SetOltBridgingModeResponse();
    clone.Link = Link.Clone();
    return clone;
    }
    object System.ICloneable.Clone()
    {
    return Clone();
    }
    /// <summary>
    /// Copies only Link into a GetOltBridgingModeRequest, because Link is the only field this
    /// response has.
    /// </summary>
    public GetOltBridgingModeRequest ToGetRequest()
    {
    var match = new GetOltBridgingModeRequest();
    match.Link = Link.Clone();
    return match;
    }
    }
// ReSharper restore InconsistentNaming
}
