/*
 * Defines message 128 (0x80), which reads the auto-negotiation capabilities of one ONU port,
 * together with its descriptor and a field descriptor for the extra response value. The request
 * reuses the set response's base for its OnuPort field. The response builds on the set request's
 * base and adds a 16-bit PhysicalCaps after the base fields. Sending pairs the request with a new
 * response object, and on success SendResult checks that the reply names the same OnuPort as the
 * request. The descriptor exposes conversions to message 0x81, so a result that was read can be
 * turned into a set request and written back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Inherits from SetPortAutoNegotiationCapabilitiesResponseBase, which supplies OnuPort; Pack,
    /// Unpack and GetByteLength only defer to that base, so this request packs exactly what the
    /// base packs.
    /// </summary>
    public  class GetPortAutoNegotiationCapabilitiesRequest : SetPortAutoNegotiationCapabilitiesResponseBase, IMessageRequest, ICloneable, IEquatable<GetPortAutoNegotiationCapabilitiesRequest>
    {

        public GetPortAutoNegotiationCapabilitiesRequest()
        {
        }

        /// <summary>
        /// Sets the port to query; it is the ID field that SendResult checks the reply against.
        /// </summary>
        public GetPortAutoNegotiationCapabilitiesRequest(PortLabel onuPort) : this()
        {
            OnuPort = onuPort;
        }

        ushort IMessagePart.MessageID { get { return 128; } }

        /// <summary>
        /// As in the other overloads, a fresh GetPortAutoNegotiationCapabilitiesResponse is handed
        /// to olt.Send, which is why SendResult can cast Response to that type.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetPortAutoNegotiationCapabilitiesResponse()));
        }
        /// <summary>
        /// Adds ThrowErrorExceptions on top of TrySend; an OnuPort mismatch already throws inside
        /// the SendResult constructor, so TrySend can throw too.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();

            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetPortAutoNegotiationCapabilitiesResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();

            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetPortAutoNegotiationCapabilitiesResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();

            return result;
        }

        public bool Equals(GetPortAutoNegotiationCapabilitiesRequest other)
        {
            if (other == null) return false;

            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            var length = base.GetByteLength();

            return length;
        }

        /// <summary>
        /// OnuPort is the one value copied, through its own Clone.
        /// </summary>
        public GetPortAutoNegotiationCapabilitiesRequest Clone()
        {
            GetPortAutoNegotiationCapabilitiesRequest clone = new GetPortAutoNegotiationCapabilitiesRequest();
            clone.OnuPort = this.OnuPort.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// The set response gets only the port, via OnuPort.Clone, which is what the descriptor's
        /// request converter to 0x81 produces.
        /// </summary>
        public SetPortAutoNegotiationCapabilitiesResponse ToSetResponse()
        {
            SetPortAutoNegotiationCapabilitiesResponse response = new SetPortAutoNegotiationCapabilitiesResponse();
            response.OnuPort = this.OnuPort.Clone();
            return response;
        }

        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Runs the ID check at construction: on a successful send, a reply whose OnuPort does
            /// not equal the request's raises IDFieldMismatchException naming both values, for
            /// example asking for port A and getting port B back. Failed sends skip the check
            /// entirely.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (this.IsSuccess && !this.Request.OnuPort.Equals(this.Response.OnuPort))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuPort value was {0}, is now {1}", this.Request.OnuPort, this.Response.OnuPort));
                }
            }

            public new GetPortAutoNegotiationCapabilitiesRequest Request { get { return (GetPortAutoNegotiationCapabilitiesRequest)base.Request; } }

            public new GetPortAutoNegotiationCapabilitiesResponse Response { get { return (GetPortAutoNegotiationCapabilitiesResponse)base.Response; } }
        }
    }


    public  class GetPortAutoNegotiationCapabilitiesResponse : SetPortAutoNegotiationCapabilitiesRequestBase, IMessageResponse, ICloneable, IEquatable<GetPortAutoNegotiationCapabilitiesResponse>
    {
        /// <summary>
        /// Backing store for PhysicalCaps; it holds OnuAutoNegoCaps.None until Unpack or the setter
        /// changes it.
        /// </summary>
        private OnuAutoNegoCaps physicalCaps;

        public GetPortAutoNegotiationCapabilitiesResponse()
        {
            this.physicalCaps = OnuAutoNegoCaps.None;
        }

        public OnuAutoNegoCaps PhysicalCaps
        {
            get { return this.physicalCaps; }
            // The early return on an equal value keeps PropertyChanged to real changes.
            set
            {
                if (value == this.PhysicalCaps) return;

                this.physicalCaps = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PhysicalCaps"));
            }
        }

        ushort IMessagePart.MessageID { get { return 128; } }

        /// <summary>
        /// Combines the base comparison with PhysicalCaps, so two responses for the same port still
        /// differ when their physical caps differ.
        /// </summary>
        public bool Equals(GetPortAutoNegotiationCapabilitiesResponse other)
        {
            if (other == null) return false;

            return base.Equals(other) &&
                this.PhysicalCaps.Equals(other.PhysicalCaps);
        }

        /// <summary>
        /// PhysicalCaps goes after all base fields as a 16-bit value, little-endian as BinaryWriter
        /// writes it; the extra 2 in GetByteLength and the read order in Unpack must match this.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write((ushort)this.PhysicalCaps);
        }

        /// <summary>
        /// Base fields are read first to keep the order Pack used, and a failed read of the final
        /// two bytes becomes a MessageUnpackException naming PhysicalCaps. The cast accepts any
        /// 16-bit value, whether or not the enum names it.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
            try
            {
                this.PhysicalCaps = (OnuAutoNegoCaps)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PhysicalCaps");
            }

        }

        /// <summary>
        /// Adds two bytes for the ushort PhysicalCaps to the base length; if the base reports n
        /// bytes, the packed response is n + 2.
        /// </summary>
        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            byteLength += 2;
            return byteLength;
        }

        /// <summary>
        /// Copies OnuPort through its Clone and assigns the capability values directly; the
        /// PhysicalCaps setter raises PropertyChanged on the clone only when the value differs from
        /// None.
        /// </summary>
        public GetPortAutoNegotiationCapabilitiesResponse Clone()
        {
            GetPortAutoNegotiationCapabilitiesResponse clone = new GetPortAutoNegotiationCapabilitiesResponse();
            clone.OnuPort = this.OnuPort.Clone();
            clone.CurrentCaps = this.CurrentCaps;
            clone.PhysicalCaps = this.PhysicalCaps;
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Copies OnuPort and CurrentCaps into a set request; PhysicalCaps is declared on this
        /// response and not on its base, so it is left out.
        /// </summary>
        public  SetPortAutoNegotiationCapabilitiesRequest ToSetRequest()
        {
            SetPortAutoNegotiationCapabilitiesRequest request = new SetPortAutoNegotiationCapabilitiesRequest();
            request.OnuPort = this.OnuPort.Clone();
            request.CurrentCaps = this.CurrentCaps;
            return request;
        }
    }

    /// <summary>
    /// Registers the pair under 0x80, which is 128 and matches both MessageID values, in the
    /// port-management category.
    /// </summary>
    class GetPortAutoNegotiationCapabilitiesDescriptor : MessageDescriptor
    {
        public GetPortAutoNegotiationCapabilitiesDescriptor()
            : base(typeof(GetPortAutoNegotiationCapabilitiesRequest),
                typeof(GetPortAutoNegotiationCapabilitiesResponse),
                0x80, "GetPortAutoNegotiationCapabilities",
                "Get Port Auto Negotiation Capabilities",
                "Manage ONU port auto-negotiation capabilities",
                Categories.PortManagement)
        {
        }

        /// <summary>
        /// Both converters target 0x81, one above this id: the request side produces a set response
        /// and the response side a set request.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] { new MessageConverter<GetPortAutoNegotiationCapabilitiesRequest, SetPortAutoNegotiationCapabilitiesResponse>("Set Port Auto Negotiation Capabilities Response", 0x81, ToSetResponse) };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { new MessageConverter<GetPortAutoNegotiationCapabilitiesResponse, SetPortAutoNegotiationCapabilitiesRequest>("Set Port Auto Negotiation Capabilities Request", 0x81, ToSetRequest) };

            }
        }

        static SetPortAutoNegotiationCapabilitiesResponse ToSetResponse(GetPortAutoNegotiationCapabilitiesRequest source)
        {
            return source.ToSetResponse();
        }

        static SetPortAutoNegotiationCapabilitiesRequest ToSetRequest(GetPortAutoNegotiationCapabilitiesResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Lists the response's own PhysicalCaps together with the OnuPort and CurrentCaps
        /// descriptors borrowed from the set message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                    new GetPortAutoNegotiationCapabilities_Response_PhysicalCapsFieldDescriptor(),
                    new SetPortAutoNegotiationCapabilities_IDField_OnuPortFieldDescriptor(),
                    new SetPortAutoNegotiationCapabilities_Request_CurrentCapsFieldDescriptor()
                    };
        }

        /// <summary>
        /// OnuPort is the only ID field, the same value SendResult compares between request and
        /// reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]  { new SetPortAutoNegotiationCapabilities_IDField_OnuPortFieldDescriptor()  };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new SetPortAutoNegotiationCapabilities_IDField_OnuPortFieldDescriptor() };
        }

        /// <summary>
        /// Lists port, current caps, then physical caps, with PhysicalCaps last just as Pack writes
        /// it last.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new SetPortAutoNegotiationCapabilities_IDField_OnuPortFieldDescriptor(),
                new SetPortAutoNegotiationCapabilities_Request_CurrentCapsFieldDescriptor(),
                new GetPortAutoNegotiationCapabilities_Response_PhysicalCapsFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Reads and writes go through the PhysicalCaps property, so a value set through this
    /// descriptor raises PropertyChanged only on a change.
    /// </summary>
    class GetPortAutoNegotiationCapabilities_Response_PhysicalCapsFieldDescriptor
        : FieldDescriptor<OnuAutoNegoCaps, GetPortAutoNegotiationCapabilitiesResponse>
    {
        public GetPortAutoNegotiationCapabilities_Response_PhysicalCapsFieldDescriptor()
            : base("PhysicalCaps", "Physical Caps", "Bitmap of physical capabilities")
        {
        }

        public override OnuAutoNegoCaps GetValue(GetPortAutoNegotiationCapabilitiesResponse parent)
        {
            return parent.PhysicalCaps;
        }

        public override void SetValue(GetPortAutoNegotiationCapabilitiesResponse parent, OnuAutoNegoCaps value)
        {
            parent.PhysicalCaps = value;
        }
    }
}
