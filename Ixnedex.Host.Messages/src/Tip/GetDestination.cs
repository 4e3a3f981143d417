using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
public class SetDestinationResponseBase:PackableNotifyBase, IEquatable<SetDestinationResponseBase> {
    private ushort destId;
    public SetDestinationResponseBase() {
        this.destId = 0;
    }
    public SetDestinationResponseBase(ushort destId):this() {
        this.DestId = destId;
    }
    public ushort DestId { get { return this.destId; } set { if(value == this.DestId) return; this.destId = value; this.OnPropertyChanged(new PropertyChangedEventArgs("DestId")); } }
    public bool Equals(SetDestinationResponseBase other) {if(ReferenceEquals(other, null) == true) return false;
        return this.DestId.Equals(other.DestId); }
    public override void Pack(System.IO.BinaryWriter writer) {
        writer.Write(DestId);
    }
    public override void Unpack(System.IO.BinaryReader reader) {
        try{this.DestId = reader.ReadUInt16();}
        catch(Exception exception){throw new MessageUnpackException("DestId");}
    }
    public virtual int GetByteLength() {
        var size = 0;
        size += (2);
        return size;
    }
}
public class GetDestinationRequest:SetDestinationResponseBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetDestinationRequest> {
    public GetDestinationRequest():base() {
    }
    public GetDestinationRequest(ushort destId):this() {
        this.DestId = destId;
    }
    ushort IMessagePart.MessageID {
        [DebuggerNonUserCode]
        [GeneratedCodeAttribute("Neutron", "0.2.0.0")
        ]
        get {
            return (ushort)405;
        }
    }
    public GetDestinationRequest.SendResult TrySend(OltCommunication olt) {
        return new GetDestinationRequest.SendResult(olt.Send(this, new GetDestinationResponse()));
    }
    public GetDestinationRequest.SendResult Send(OltCommunication olt) {
        var result = this.TrySend(olt);
        result.ThrowErrorExceptions();
        return result;
    }
    public GetDestinationRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
        return new GetDestinationRequest.SendResult(olt.Send(this, new GetDestinationResponse(), timeout));
    }
    public GetDestinationRequest.SendResult Send(OltCommunication olt, TimeSpan timeout) {
        var result = this.TrySend(olt, timeout);
        result.ThrowErrorExceptions();
        return result;
    }
    public GetDestinationRequest.SendResult TrySend(OltCommunication olt, int timeoutMs) {
        return new GetDestinationRequest.SendResult(olt.Send(this, new GetDestinationResponse(), timeoutMs));
    }
    public GetDestinationRequest.SendResult Send(OltCommunication olt, int timeoutMs) {
        var result = this.TrySend(olt, timeoutMs);
        result.ThrowErrorExceptions();
        return result;
    }
    public bool Equals(GetDestinationRequest other) {if(ReferenceEquals(other, null) == true) return false;
        return base.Equals(other); }
    public override void Pack(BinaryWriter writer) {
        base.Pack(writer);
    }
    public override void Unpack(BinaryReader reader) {
        base.Unpack(reader);
    }
    public override int GetByteLength() {
        var size = base.GetByteLength();
        return size;
    }
    public GetDestinationRequest Clone() {
        var result = new GetDestinationRequest();
        result.DestId = this.DestId;
        return result;
    }
    object ICloneable.Clone() { return this.Clone(); }
    public SetDestinationResponse ToSetResponse() {
        var result = new SetDestinationResponse();
        result.DestId = this.DestId;
        return result;
    }
    public class SendResult:SendMessageResponse {
        internal SendResult(SendMessageResponse result):base(result) {
            if(this.IsSuccess == true) { if(!this.Request.DestId.Equals(this.Response.DestId)) { throw new IDFieldMismatchException(string.Format("ID field mismatch! DestId value was {0}, is now {1}", this.Request.DestId, this.Response.DestId));} }
        }
        public GetDestinationRequest Request { [DebuggerNonUserCode]
            [GeneratedCodeAttribute("Neutron", "0.2.0.0")
            ]
            get {
                return ((GetDestinationRequest)(base.Request));
            }
        }
        public GetDestinationResponse Response { [DebuggerNonUserCode]
            [GeneratedCodeAttribute("Neutron", "0.2.0.0")
            ]
            get {
                return ((GetDestinationResponse)(base.Response));
            }
        }
    }
}
public class SetDestinationRequestBase:PackableNotifyBase, IEquatable<SetDestinationRequestBase> {
    private ushort destId;
    private ushort domainId;
    private BoundedList<DestinationLink> links;
    public SetDestinationRequestBase() {
        this.destId = 0;
        this.domainId = 0;
        this.links = new BoundedList<DestinationLink>(((int)(-1)), ((int)(8)));
    }
    public SetDestinationRequestBase(ushort destId, ushort domainId, IEnumerable<DestinationLink> links):this() {
        this.DestId = destId;
        this.DomainId = domainId;
        this.Links.AddRange(links);
    }
    public SetDestinationRequestBase(ushort destId, ushort domainId, params DestinationLink[] links):this() {
        this.DestId = destId;
        this.DomainId = domainId;
        this.Links.AddRange(links);
    }
    public ushort DestId { get { return this.destId; } set { if(value == this.DestId) return; this.destId = value; this.OnPropertyChanged(new PropertyChangedEventArgs("DestId")); } }
    public ushort DomainId { get { return this.domainId; } set { if(value == this.DomainId) return; this.domainId = value; this.OnPropertyChanged(new PropertyChangedEventArgs("DomainId")); } }
    public byte LinksCount { get{ return (byte)this.Links.Count;} }
    public BoundedList<DestinationLink> Links { get { return this.links; } set { if(ReferenceEquals(value, this.Links)) return; if(null == value) throw new ArgumentNullException(); if (value.MinimumEntries != links.MinimumEntries || value.MaximumEntries != links.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); this.links = value; this.OnPropertyChanged(new PropertyChangedEventArgs("Links")); } }
    public bool Equals(SetDestinationRequestBase other) {if(ReferenceEquals(other, null) == true) return false;
        return this.DestId.Equals(other.DestId) && this.DomainId.Equals(other.DomainId) && this.Links.EntriesEqual(other.Links); }
    public override void Pack(BinaryWriter writer) {
        writer.Write(DestId);
        writer.Write(DomainId);
        writer.Write(LinksCount);
        for(int index = 0; index < this.Links.Count; ++index){
            this.Links[index].Pack(writer);
        }
    }
    public override void Unpack(BinaryReader reader) {
        try{this.DestId = reader.ReadUInt16();}
        catch(Exception exception){throw new MessageUnpackException("DestId");}
        try{this.DomainId = reader.ReadUInt16();}
        catch(Exception exception){throw new MessageUnpackException("DomainId");}
        var linksCount = (byte)0;
        try{linksCount = reader.ReadByte();}
        catch(Exception exception){throw new MessageUnpackException("LinksCount");}
        try {
            this.Links.Clear();
            while(this.Links.Count < linksCount) {
                var links = new DestinationLink();
                links.Unpack(reader);
                this.Links.Add(links);
            }
        }
        catch(MessageUnpackException exception){throw new MessageUnpackException("Links", exception.FailurePath);}
    }
    public virtual int GetByteLength() {
        var size = 0;
        size += (2);
        size += (2);
        size += (1);
        for(int index = 0; index < this.Links.Count; ++index){
            size += this.Links[index].GetByteLength();
        }
        return size;
    }
}
public class GetDestinationResponse:SetDestinationRequestBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetDestinationResponse> {
    private ushort usageCount;
    public GetDestinationResponse():base() {
        this.usageCount = 0;
    }
    public ushort UsageCount { get { return this.usageCount; } set { if(value == this.UsageCount) return; this.usageCount = value; this.OnPropertyChanged(new PropertyChangedEventArgs("UsageCount")); } }
    ushort IMessagePart.MessageID {
        [DebuggerNonUserCode]
        [GeneratedCodeAttribute("Neutron", "0.2.0.0")
        ]
        get {
            return (ushort)405;
        }
    }
    public bool Equals(GetDestinationResponse other) {if(ReferenceEquals(other, null) == true) return false;
        if(base.Equals(other))
            return this.UsageCount.Equals(other.UsageCount);
        return false; }
    public override void Pack(BinaryWriter writer) {
        base.Pack(writer);
        writer.Write(UsageCount);
    }
    public override void Unpack(BinaryReader reader) {
        base.Unpack(reader);
        try{this.UsageCount = reader.ReadUInt16();}
        catch(Exception exception){throw new MessageUnpackException("UsageCount");}
    }
    public override int GetByteLength() {
        var size = base.GetByteLength();
        size += (2);
        return size;
    }
    public GetDestinationResponse Clone() {
        var result = new GetDestinationResponse();
        result.DestId = this.DestId;
        result.DomainId = this.DomainId;
        result.Links = this.Links.Clone();
        result.UsageCount = this.UsageCount;
        return result;
    }
    object ICloneable.Clone() { return this.Clone(); }
    public SetDestinationRequest ToSetRequest() {
        var result = new SetDestinationRequest();
        result.DestId = this.DestId;
        result.DomainId = this.DomainId;
        result.Links = this.Links.Clone();
        return result;
    }
}
internal class GetDestinationDescriptor:MessageDescriptor {
    public GetDestinationDescriptor():base(typeof(GetDestinationRequest), typeof(GetDestinationResponse), ((ushort)(405)), "GetDestination", "Get Destination", "Specifies downstream and upstream traffic rules for a set links terminating at the same ONU port", Categories.Domain) {
    }
    public override IEnumerable<IMessageConverter> RequestConverters { 
        get {
            return new IMessageConverter[] {
                    new MessageConverter<GetDestinationRequest, SetDestinationResponse>("Set Destination Response", ((ushort)(406)), new MessagePartConverter<GetDestinationRequest, SetDestinationResponse>(ToSetResponse))};
            
        }
    }
    public override IEnumerable<IMessageConverter> ResponseConverters {
        get {
            return new IMessageConverter[] {
                    new MessageConverter<GetDestinationResponse, SetDestinationRequest>("Set Destination Request", ((ushort)(406)), new MessagePartConverter<GetDestinationResponse, SetDestinationRequest>(ToSetRequest))};
            
        }
    }
    private static SetDestinationResponse ToSetResponse(GetDestinationRequest source) {
        return source.ToSetResponse();
    }
    private static SetDestinationRequest ToSetRequest(GetDestinationResponse source) {
        return source.ToSetRequest();
    }
    public override IEnumerable<IFieldDescriptor> GetAllFields() {
        return new IFieldDescriptor[] {
                new GetDestination_Response_UsageCountFieldDescriptor(),
                new SetDestination_IDField_DestIdFieldDescriptor(),
                new SetDestination_Request_DomainIdFieldDescriptor(),
                new SetDestination_Request_LinksCountFieldDescriptor(),
                new SetDestination_Request_LinksFieldDescriptor()};
        
    }
    public override IEnumerable<IFieldDescriptor> GetIDFields() {
        return new IFieldDescriptor[] {
                new SetDestination_IDField_DestIdFieldDescriptor()};
        
    }
    public override IEnumerable<IFieldDescriptor> GetRequestFields() {
        return new IFieldDescriptor[] {
                new SetDestination_IDField_DestIdFieldDescriptor()};
        
    }
    public override IEnumerable<IFieldDescriptor> GetResponseFields() {
        return new IFieldDescriptor[] {
                new SetDestination_IDField_DestIdFieldDescriptor(),
                new SetDestination_Request_DomainIdFieldDescriptor(),
                new SetDestination_Request_LinksCountFieldDescriptor(),
                new SetDestination_Request_LinksFieldDescriptor(),
                new GetDestination_Response_UsageCountFieldDescriptor()};
        
    }
}
internal class GetDestination_Response_UsageCountFieldDescriptor:FieldDescriptor<ushort, GetDestinationResponse> {
    public GetDestination_Response_UsageCountFieldDescriptor() :
            base("UsageCount", "Usage Count", "Usage count (included oly in the get response)") {
    }
    public override ushort GetValue(GetDestinationResponse parent) {return parent.UsageCount;
    }
    public override void SetValue(GetDestinationResponse parent, ushort value) {parent.UsageCount = value;
    }
}
}
