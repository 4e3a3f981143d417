/*
 * Defines the request and response pair for message 0x01C3, which reads the optical monitoring
 * configuration of a target, together with the descriptor that registers both with the message
 * framework. A caller builds a request that holds only Target and sends it through an
 * OltCommunication connection. The SendResult it gets back checks the echoed Target before
 * exposing the typed request and response. The response carries Target plus Param, and either side
 * can be turned into the matching set message so that a fetched configuration can be written back.
 * Packing, unpacking and length calculation are delegated to the base classes, so the wire layout
 * is defined there.
 */
using System;
using System.Collections.Generic;
using MessageFramework = Ixnedex.Host.MessageFramework;
using Structures = Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request side of the message. Its identity is the Target label, and it adds no fields beyond
    /// those the base class packs.
    /// </summary>
    public class GetOpticalMonitoringConfigurationRequest : GetOpticalMonitoringConfigurationRequestBase, MessageFramework.IMessageRequest, MessageFramework.IMessagePart, MessageFramework.IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOpticalMonitoringConfigurationRequest>
    {
        public GetOpticalMonitoringConfigurationRequest() : base() { }
        public GetOpticalMonitoringConfigurationRequest(Structures.TaggedLabelBase target)
            : this()
        {
            Target = target;
        }

        /// <summary>
        /// The response and the descriptor use the same value, so a change here must be made in all
        /// three places.
        /// </summary>
        ushort MessageFramework.IMessagePart.MessageID
        {
            get { return 0x01C3; }
        }

        /// <summary>
        /// Sends with a new, empty response object for the connection to fill in. Error results are
        /// returned rather than thrown, but the SendResult constructor still throws when a
        /// successful reply carries a different Target.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOpticalMonitoringConfigurationResponse()));
        }
        /// <summary>
        /// Runs TrySend and then calls ThrowErrorExceptions on the result before returning it. The
        /// timeout overloads below follow the same pattern.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult response = TrySend(olt);
            response.ThrowErrorExceptions();
            return response;
        }
        /// <summary>
        /// The TimeSpan is passed unchanged to the connection's Send.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOpticalMonitoringConfigurationResponse(), timeout));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult response = TrySend(olt, timeout);
            response.ThrowErrorExceptions();
            return response;
        }
        /// <summary>
        /// The millisecond value is passed unchanged to the connection's Send.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOpticalMonitoringConfigurationResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            SendResult response = TrySend(olt, timeoutMs);
            response.ThrowErrorExceptions();
            return response;
        }

        /// <summary>
        /// Returns false for null. Otherwise the base class decides equality, since this class
        /// declares no fields of its own.
        /// </summary>
        public bool Equals(GetOpticalMonitoringConfigurationRequest other)
        {
            if(other == null) { return false; }
            return base.Equals(other);
        }
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        /// <summary>
        /// Starts at zero and adds the base length. A field added to this class would need its own
        /// term here, plus a matching write in Pack and read in Unpack.
        /// </summary>
        public override Int32 GetByteLength()
        {
            Int32 byteLength = 0;

            byteLength += base.GetByteLength();

            return byteLength;
        }
        /// <summary>
        /// Copies Target through its own Clone, so the copy can be edited without touching this
        /// request. Target is the only state copied.
        /// </summary>
        public GetOpticalMonitoringConfigurationRequest Clone()
        {
            GetOpticalMonitoringConfigurationRequest clone = new GetOpticalMonitoringConfigurationRequest();
            clone.Target = (Structures.TaggedLabelBase)this.Target.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds the set response for the same target, holding only a clone of Target. The
        /// descriptor exposes this method as a request converter.
        /// </summary>
        public SetOpticalMonitoringConfigurationResponse ToSetResponse()
        {
            SetOpticalMonitoringConfigurationResponse response = new SetOpticalMonitoringConfigurationResponse();
            response.Target = (Structures.TaggedLabelBase)this.Target.Clone();
            return response;
        }

        /// <summary>
        /// Typed wrapper over the connection's result that also enforces the ID-field rule: a
        /// successful reply must echo the Target that was sent.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // Because && short-circuits, the Request and Response casts run only when
                // IsSuccess is true. A successful reply for a different target throws
                // IDFieldMismatchException here, even when the call came through TrySend.
                if(this.IsSuccess && !this.Request.Target.Equals(this.Response.Target))
                {
                    throw new MessageFramework.IDFieldMismatchException
                        (string.Format("ID field mismatch! Target value was {0}, is now {1}",
                         Request.Target, Response.Target));
                }
            }

            /// <summary>
            /// Hides the base property with a cast, which throws InvalidCastException if the stored
            /// object is of any other type.
            /// </summary>
            public new GetOpticalMonitoringConfigurationRequest Request
            {
                get { return (GetOpticalMonitoringConfigurationRequest)base.Request; }
            }
            public new GetOpticalMonitoringConfigurationResponse Response
            {
                get { return (GetOpticalMonitoringConfigurationResponse)base.Response; }
            }
        }
    }

    /// <summary>
    /// Response side: echoes Target and adds Param, the optical monitoring parameters.
    /// </summary>
    public class GetOpticalMonitoringConfigurationResponse : GetOpticalMonitoringConfigurationResponseBase, MessageFramework.IMessageResponse, MessageFramework.IMessagePart, MessageFramework.IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOpticalMonitoringConfigurationResponse>
    {
        public GetOpticalMonitoringConfigurationResponse() : base() { }
        
        ushort MessageFramework.IMessagePart.MessageID
        {
            get { return 0x01C3; }
        }

        public bool Equals(GetOpticalMonitoringConfigurationResponse other)
        {
            if(other == null) { return false; }
            return base.Equals(other);
        }
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        public override Int32 GetByteLength()
        {
            Int32 byteLength = 0;

            byteLength += base.GetByteLength();

            return byteLength;
        }
        /// <summary>
        /// Copies both Target and Param through their Clone methods rather than sharing the
        /// original objects.
        /// </summary>
        public GetOpticalMonitoringConfigurationResponse Clone()
        {
            GetOpticalMonitoringConfigurationResponse clone = new GetOpticalMonitoringConfigurationResponse();
            clone.Target = (Structures.TaggedLabelBase)this.Target.Clone();
            clone.Param = this.Param.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Turns a fetched configuration into a set request for the same Target and Param, both
        /// copied through Clone. The descriptor exposes this method as a response converter.
        /// </summary>
        public SetOpticalMonitoringConfigurationRequest ToSetRequest()
        {
            SetOpticalMonitoringConfigurationRequest request = new SetOpticalMonitoringConfigurationRequest();
            request.Target = (Structures.TaggedLabelBase)this.Target.Clone();
            request.Param = this.Param.Clone();
            return request;
        }

    }

    /// <summary>
    /// Registers the request and response types with ID 0x01C3, an internal name, a display name, a
    /// description and the OltLowLevel category.
    /// </summary>
    internal class GetOpticalMonitoringConfigurationDescriptor : MessageFramework.MessageDescriptor
    {
        public GetOpticalMonitoringConfigurationDescriptor()
            : base(typeof(GetOpticalMonitoringConfigurationRequest),
            typeof(GetOpticalMonitoringConfigurationResponse),
            0x01C3,
            "GetOpticalMonitoringConfiguration",
            "Get Optical Monitoring Configuration",
            "Manage OLT optical power monitoring configuration",
            Categories.OltLowLevel)
        { }
        
        /// <summary>
        /// Builds a new array on each read. It holds a single converter that maps a request of this
        /// message to a set response labelled 0x01C4, using ToSetResponse below.
        /// </summary>
        public override IEnumerable<MessageFramework.IMessageConverter> RequestConverters
        {
            get
            {
                return new MessageFramework.IMessageConverter[]
                {
                     new MessageFramework.MessageConverter<GetOpticalMonitoringConfigurationRequest, SetOpticalMonitoringConfigurationResponse>("Set Optical Monitoring Configuration Response", 0x01C4, ToSetResponse)
                };
            }
        }
        /// <summary>
        /// Mirror of the request converter: it turns a response of this message into a set request,
        /// also labelled 0x01C4.
        /// </summary>
        public override IEnumerable<MessageFramework.IMessageConverter> ResponseConverters
        {
            get
            {
                return new MessageFramework.IMessageConverter[]
                {
                     new MessageFramework.MessageConverter<GetOpticalMonitoringConfigurationResponse, SetOpticalMonitoringConfigurationRequest>("Set Optical Monitoring Configuration Request", 0x01C4, ToSetRequest)
                };
            }
        }
        private static SetOpticalMonitoringConfigurationResponse ToSetResponse(GetOpticalMonitoringConfigurationRequest source)
        { return source.ToSetResponse(); }
        private static SetOpticalMonitoringConfigurationRequest ToSetRequest(GetOpticalMonitoringConfigurationResponse source)
        { return source.ToSetRequest(); }

        /// <summary>
        /// Target appears in every list below because it is the ID field. Param appears only where
        /// response content is described. Each call returns new descriptor instances.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetAllFields()
        {
            return new MessageFramework.IFieldDescriptor[] { 
                new GetOpticalMonitoringConfiguration_IDField_TargetFieldDescriptor(), 
                new GetOpticalMonitoringConfiguration_Response_ParamFieldDescriptor() 
            };
        }
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetIDFields()
        {
            return new MessageFramework.IFieldDescriptor[] { 
                new GetOpticalMonitoringConfiguration_IDField_TargetFieldDescriptor() 
            };
        }
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetRequestFields()
        {
            return new MessageFramework.IFieldDescriptor[] { 
                new GetOpticalMonitoringConfiguration_IDField_TargetFieldDescriptor() 
            };
        }
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetResponseFields()
        {
            return new MessageFramework.IFieldDescriptor[] { 
                new GetOpticalMonitoringConfiguration_IDField_TargetFieldDescriptor(), 
                new GetOpticalMonitoringConfiguration_Response_ParamFieldDescriptor() 
            };
        }
    }
    /// <summary>
    /// The Target accessor is shared by request and response, hence the getter and setter overloads
    /// for both base types.
    /// </summary>
    internal class GetOpticalMonitoringConfiguration_IDField_TargetFieldDescriptor : MessageFramework.FieldDescriptor<Structures.TaggedLabelBase, GetOpticalMonitoringConfigurationRequestBase, GetOpticalMonitoringConfigurationResponseBase>
    {
        public GetOpticalMonitoringConfiguration_IDField_TargetFieldDescriptor() : base("Target", "Target", "Target OLT EPON port") { }
        public override Structures.TaggedLabelBase GetValue(GetOpticalMonitoringConfigurationRequestBase parent) { return parent.Target; }
        public override void SetValue(GetOpticalMonitoringConfigurationRequestBase parent, Structures.TaggedLabelBase value) { parent.Target = value; }
        public override Structures.TaggedLabelBase GetValue(GetOpticalMonitoringConfigurationResponseBase parent) { return parent.Target; }
        public override void SetValue(GetOpticalMonitoringConfigurationResponseBase parent, Structures.TaggedLabelBase value) { parent.Target = value; }
    }
    /// <summary>
    /// The Param accessor serves only the response, because the request has no Param to read or
    /// write.
    /// </summary>
    internal class GetOpticalMonitoringConfiguration_Response_ParamFieldDescriptor : MessageFramework.FieldDescriptor<Structures.OltOpticalMonitoringParams, GetOpticalMonitoringConfigurationResponseBase>
    {
        public GetOpticalMonitoringConfiguration_Response_ParamFieldDescriptor() : base("Param", "Param", "Optical monitoring parameters") { }
        public override Structures.OltOpticalMonitoringParams GetValue(GetOpticalMonitoringConfigurationResponseBase parent) { return parent.Param; }
        public override void SetValue(GetOpticalMonitoringConfigurationResponseBase parent, Structures.OltOpticalMonitoringParams value) { parent.Param = value; }
    }
}
