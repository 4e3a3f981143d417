#pragma warning disable 1591

using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// GetOpticalMonitoringConfiguration Request - {0xC3}<br/>
    /// Gets the optical monitoring configuration of the given ONU or all ONUs
    /// </summary>
    public sealed class GetOpticalMonitoringConfigurationRequest :
        PackableBase, IMessageRequest, IEquatable<GetOpticalMonitoringConfigurationRequest>
    {
        /// <summary>
        /// Wire offsets 0..8 mean the target label packs into 8 bytes, first in the body.
        /// </summary>
        TaggedLabelBase target; // 0..8
        
        /// <summary>
        /// The default target is a TaggedLabelUnknown and never null, so Pack, Equals and
        /// GetByteLength can dereference Target without a check.
        /// </summary>
        public GetOpticalMonitoringConfigurationRequest()
        {
            target = new TaggedLabelUnknown();
        }
        
        /// <summary>
        /// Goes through the Target setter, so a null target throws ArgumentNullException instead of
        /// replacing the default label.
        /// </summary>
        public GetOpticalMonitoringConfigurationRequest(TaggedLabelBase target)
            : this()
        {
            Target = target;
        }
        
        public TaggedLabelBase Target
        {
            get { return target; }
            set 
            {
                // Null is refused because every serialization and comparison method calls members
                // on Target directly.
                if (value == null) throw new ArgumentNullException();
                
                target = value;
            }
        }
        
        /// <summary>
        /// Must match the 0xC3 used by the response and descriptor, or replies would not pair with
        /// this request.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0xC3; } }
        
        /// <summary>
        /// Sends this request via the olt synchronously
        /// </summary>
        ///
        /// <param name="olt">OLT object to perform the send with</param>
        public GetOpticalMonitoringConfigurationRequest.SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh response object is handed to the send each time, so the reply is unpacked
            // into an instance no other caller holds.
            return new GetOpticalMonitoringConfigurationRequest.SendResult(olt.Send(this,new GetOpticalMonitoringConfigurationResponse()));
        }
        
        /// <summary>
        /// Sends this request via the given OLT synchronously with a timeout
        /// </summary>
        ///
        ///<param name="olt"> OLT to perform the send with</param>
        public GetOpticalMonitoringConfigurationRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new GetOpticalMonitoringConfigurationRequest.SendResult(olt.Send(this, new GetOpticalMonitoringConfigurationResponse(), timeout));}
        /// <summary>
        /// Sends this request via the given OLT synchronously with a timeout
        /// </summary>
        public GetOpticalMonitoringConfigurationRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new GetOpticalMonitoringConfigurationRequest.SendResult(olt.Send(this, new GetOpticalMonitoringConfigurationResponse(), timeoutMs));
        }
        
        /// <summary>
        /// Wraps the send outcome so Request and Response come back typed for this message, not as
        /// the base types.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                // A successful reply must echo the requested target; if the label differs,
                // construction throws rather than hand back data for another unit. Failed sends
                // skip this check, since they may carry no usable response.
                if (IsSuccess && !Request.Target.Equals(Response.Target))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                }
            }

            /// <summary>
            /// Hides the base property with a cast; it holds only because every Send overload
            /// passes this request type.
            /// </summary>
            new public GetOpticalMonitoringConfigurationRequest Request{get{return (GetOpticalMonitoringConfigurationRequest)base.Request;}}

            new public GetOpticalMonitoringConfigurationResponse Response{get{return (GetOpticalMonitoringConfigurationResponse)base.Response;}}
        }
        
        public bool Equals(GetOpticalMonitoringConfigurationRequest other)
        {
            if (other == null) return false;
            
            // Equality rests on the target alone, since the request carries no other field.
            return Target.Equals(other.Target);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);

        }
        
        public override void Unpack(BinaryReader reader)
        {
            // StaticUnpack builds a new label from the stream, so the target's concrete type can
            // change on unpack; assigning through the setter still refuses null.
            Target = TaggedLabelBase.StaticUnpack(reader);

        }
        
        public int GetByteLength()
        {
            int _byteLength = 0;
            
            _byteLength += Target.GetByteLength();

            return _byteLength;
        }
        
        /// <summary>
        /// Clones this GetOpticalMonitoringConfigurationRequest. This is just like
        /// Clone except it returns the new value as a GetOpticalMonitoringConfigurationRequest
        /// </summary>
        public GetOpticalMonitoringConfigurationRequest Clone()
        {
            GetOpticalMonitoringConfigurationRequest _outgoingClone = new GetOpticalMonitoringConfigurationRequest();
            
            // The target is cloned so the copy and the original never share a mutable label.
            _outgoingClone.Target = (TaggedLabelBase)Target.Clone();

            return _outgoingClone;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }
        
        /// <summary>
        /// Constructs a SetOpticalMonitoringConfigurationResponse based on this request. Parameter are based
        /// on this request's copy of the SetOpticalMonitoringConfigurationRequest. Other values are zero.
        /// </summary>
        public SetOpticalMonitoringConfigurationResponse ToSetResponse()
        {
            // Only the target carries over; every other field of the new response keeps its
            // constructor default.
            SetOpticalMonitoringConfigurationResponse _response = new SetOpticalMonitoringConfigurationResponse();
            
            _response.Target = (TaggedLabelBase)Target.Clone();
            

            return _response;
        }
    }
    
    /// <summary>
    /// GetOpticalMonitoringConfiguration Response - {0xC3}<br/>
    /// Get the optical monitoring configuration of the given ONU or all ONUs
    /// </summary>
    public sealed class GetOpticalMonitoringConfigurationResponse :
        PackableBase, IMessageResponse, IEquatable<GetOpticalMonitoringConfigurationResponse>
    {
        /// <summary>
        /// Target takes bytes 0..8 and Param follows from offset 8, the order Pack and Unpack keep.
        /// </summary>
        TaggedLabelBase target; // 0..8
        OltOpticalMonitoringParams param; // 8
        
        public GetOpticalMonitoringConfigurationResponse()
        {
            // Both fields start non-null, so the unpack of Param and all packing work on a new
            // response.
            target = new TaggedLabelUnknown();
            param = new OltOpticalMonitoringParams();
            
        }
        
        public TaggedLabelBase Target
        {
            get { return target; }
            set 
            {
                if (value == null) throw new ArgumentNullException();
                
                target = value;
            }
        }
        
        public OltOpticalMonitoringParams Param
        {
            get { return param; }
            set 
            {
                if (value == null) throw new ArgumentNullException();
                
                param = value;
            }
        }
        
        ushort IMessagePart.MessageID { get { return 0xC3; } }
        
        public bool Equals(GetOpticalMonitoringConfigurationResponse other)
        {
            if (other == null) return false;
            
            // Both the target and the monitoring parameters must match for two responses to be
            // equal.
            return (Target.Equals(other.Target) && Param.Equals(other.Param));
        }
        
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
            // Param is written after Target; changing this order would break Unpack and the
            // offsets above.
            Param.Pack(writer);

        }
        
        public override void Unpack(BinaryReader reader)
        {
            // Target is replaced with a new object from the stream, but Param is unpacked into the
            // existing instance, so other holders of that Param see the new values.
            Target = TaggedLabelBase.StaticUnpack(reader);
            Param.Unpack(reader);

        }
        
        public int GetByteLength()
        {
            int _byteLength = 0;
            
            _byteLength += Target.GetByteLength();
            _byteLength += Param.GetByteLength();

            return _byteLength;
        }
        
        /// <summary>
        /// Clones this GetOpticalMonitoringConfigurationResponse. This is just like
        /// Clone except it returns the new value as a GetOpticalMonitoringConfigurationResponse
        /// </summary>
        public GetOpticalMonitoringConfigurationResponse Clone()
        {
            GetOpticalMonitoringConfigurationResponse _outgoingClone = new GetOpticalMonitoringConfigurationResponse();
            
            // Both fields are cloned so the copy can be edited without touching this response.
            _outgoingClone.Target = (TaggedLabelBase)Target.Clone();
            _outgoingClone.Param = (OltOpticalMonitoringParams)Param.Clone();

            return _outgoingClone;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }
        
        /// <summary>
        /// Constructs a SetOpticalMonitoringConfigurationRequest based on this response. Parameters
        /// are based on this response's copy of the SetOpticalMonitoringConfigurationResponse exactly.
        /// </summary>
        public SetOpticalMonitoringConfigurationRequest ToSetRequest()
        {
            SetOpticalMonitoringConfigurationRequest _request = new SetOpticalMonitoringConfigurationRequest();
            
            _request.Target = (TaggedLabelBase)Target.Clone();
            // Param is cloned so that editing the set request leaves this response's data
            // unchanged.
            _request.Param = Param.Clone();

            return _request;
        }
    }
}

#pragma warning restore 1591
