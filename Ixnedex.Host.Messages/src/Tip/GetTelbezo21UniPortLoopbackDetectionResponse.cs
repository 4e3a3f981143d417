/*
 * Defines the response for message 598, which reads the loopback-detection mode of one ONU port,
 * and the descriptor that links it to the Set message 599. The response adds no data of its own:
 * its fields, wire layout, length and equality all come from
 * GetTelbezo21UniPortLoopbackDetectionResponseBase. This class supplies the message ID, a typed
 * Clone and a conversion to a Set request. The descriptor's converters let a read result become a
 * write of the same values, and let a Get request become a Set response.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
    public class GetTelbezo21UniPortLoopbackDetectionResponse : GetTelbezo21UniPortLoopbackDetectionResponseBase, IMessageResponse, ICloneable, IEquatable<GetTelbezo21UniPortLoopbackDetectionResponse>
    {
        public GetTelbezo21UniPortLoopbackDetectionResponse() : base() { }

        /// <summary>
        /// Must match the 598 in the descriptor; the converted Set messages use 599.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 598; }
        }

        /// <summary>
        /// Compares only the base fields, TargetPort and Value, since this class adds none.
        /// </summary>
        public bool Equals(GetTelbezo21UniPortLoopbackDetectionResponse other)
        {
            if (other == null) return false;
            return base.Equals((GetTelbezo21UniPortLoopbackDetectionResponseBase)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Adds no bytes beyond the base layout, which is the label length plus 4.
        /// </summary>
        public override int GetByteLength()
        {
            int bytecount = base.GetByteLength();
            return bytecount;
        }

        /// <summary>
        /// The label is cloned so the copy owns its own port label; Value is an enum and copies by
        /// value.
        /// </summary>
        public GetTelbezo21UniPortLoopbackDetectionResponse Clone()
        {
            var other = new GetTelbezo21UniPortLoopbackDetectionResponse();
            other.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            other.Value = Value;
            return other;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds a Set request with the same port and mode, so a value just read can be written
        /// back as is or after editing. The label is cloned so the request and this response do not
        /// share it.
        /// </summary>
        public SetTelbezo21UniPortLoopbackDetectionRequest ToSetRequest()
        {
            var request = new SetTelbezo21UniPortLoopbackDetectionRequest();
            request.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            request.Value = Value;
            return request;
        }
    }

    /// <summary>
    /// Registers the Get pair under ID 598 and supplies converters toward the Set message 599.
    /// </summary>
    class GetTelbezo21UniPortLoopbackDetectionDescriptor : MessageDescriptor
    {
        public GetTelbezo21UniPortLoopbackDetectionDescriptor() : base(typeof(GetTelbezo21UniPortLoopbackDetectionRequest), typeof(GetTelbezo21UniPortLoopbackDetectionResponse), 598, "GetTelbezo21UniPortLoopbackDetection", "Get TELBEZO 2.1 UNI Port Loopback Detection", "Get TELBEZO 2.1 UNI Port Loopback Detection", Categories.Telbezo) { }

        /// <summary>
        /// Offers turning a Get request into a Set response with ID 599, through the request's own
        /// ToSetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetTelbezo21UniPortLoopbackDetectionRequest, SetTelbezo21UniPortLoopbackDetectionResponse>("Set TELBEZO 2.1 UNI Port Loopback Detection Response", 599, ToSetResponse)
                };
            }
        }

        /// <summary>
        /// Offers turning a Get response into a Set request with ID 599, through ToSetRequest
        /// above.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetTelbezo21UniPortLoopbackDetectionResponse, SetTelbezo21UniPortLoopbackDetectionRequest>("Set TELBEZO 2.1 UNI Port Loopback Detection Request", 599, ToSetRequest)
                };
            }
        }

        /// <summary>
        /// Static adapters give each MessageConverter constructor a method group with the exact
        /// source-to-target shape.
        /// </summary>
        private static SetTelbezo21UniPortLoopbackDetectionResponse ToSetResponse(GetTelbezo21UniPortLoopbackDetectionRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetTelbezo21UniPortLoopbackDetectionRequest ToSetRequest(GetTelbezo21UniPortLoopbackDetectionResponse source)
        {
            return source.ToSetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezo21UniPortLoopbackDetection_IDField_TargetPortFieldDescriptor(), 
                new GetTelbezo21UniPortLoopbackDetection_Response_ValueFieldDescriptor(), 
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezo21UniPortLoopbackDetection_IDField_TargetPortFieldDescriptor(), 
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezo21UniPortLoopbackDetection_IDField_TargetPortFieldDescriptor(), 
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezo21UniPortLoopbackDetection_IDField_TargetPortFieldDescriptor(), 
                new GetTelbezo21UniPortLoopbackDetection_Response_ValueFieldDescriptor(), 
            };
        }

    }

    /// <summary>
    /// Typed against the request and response base classes, so the same descriptor reads and writes
    /// TargetPort on any message built on them.
    /// </summary>
    class GetTelbezo21UniPortLoopbackDetection_IDField_TargetPortFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabelBase, GetTelbezo21UniPortLoopbackDetectionRequestBase, GetTelbezo21UniPortLoopbackDetectionResponseBase>
    {
        public GetTelbezo21UniPortLoopbackDetection_IDField_TargetPortFieldDescriptor() : base("TargetPort", "Target Port", "Target TELBEZO 2.1 ONU port label")
        {
            
        }
        public override TelbezoOnuPortLabelBase GetValue(GetTelbezo21UniPortLoopbackDetectionRequestBase parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(GetTelbezo21UniPortLoopbackDetectionRequestBase parent, TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }

		public override TelbezoOnuPortLabelBase GetValue(GetTelbezo21UniPortLoopbackDetectionResponseBase parent)
		{
			return parent.TargetPort;
		}

        public override void SetValue(GetTelbezo21UniPortLoopbackDetectionResponseBase parent, TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }
    }

    class GetTelbezo21UniPortLoopbackDetection_Response_ValueFieldDescriptor : FieldDescriptor<Telbezo21UniPortLoopbackDetectionMode, GetTelbezo21UniPortLoopbackDetectionResponseBase>
    {
        public GetTelbezo21UniPortLoopbackDetection_Response_ValueFieldDescriptor() : base("Value", "Value", "State of the loopback detection feature")
        {
            
        }

        /// <summary>
        /// Tells the framework this field has a default; Deactivated matches what the response base
        /// constructor sets.
        /// </summary>
        public override bool HasDefaultValue { get { return true; } }
        public override Telbezo21UniPortLoopbackDetectionMode DefaultValue { 
            get
            {
                Telbezo21UniPortLoopbackDetectionMode defaultValue = Telbezo21UniPortLoopbackDetectionMode.Deactivated;
                return defaultValue;
            }
        }
        public override Telbezo21UniPortLoopbackDetectionMode GetValue(GetTelbezo21UniPortLoopbackDetectionResponseBase parent)
        {
            return parent.Value;
        }

        public override void SetValue(GetTelbezo21UniPortLoopbackDetectionResponseBase parent, Telbezo21UniPortLoopbackDetectionMode value)
        {
            parent.Value = value;
        }
    }
}
