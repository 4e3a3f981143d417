/*
 * Defines message 272, a get of one port's VLAN configuration, as a request and response pair
 * built on GetTelbezoVlanRequestBase and GetTelbezoVlanResponseBase, which hold the port and
 * config and do the packing. A caller fills in TargetPort and calls Send or TrySend; the framework
 * unpacks the reply into a fresh response, and SendResult rejects a successful reply whose port
 * differs from the one asked for. GetTelbezoVlanDescriptor registers both types under ID 272,
 * lists the port and config field descriptors, and offers converters that build the matching set
 * message (273) from a request or a response.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request half of message 272; the target port and its packing live in GetTelbezoVlanRequestBase.
    /// </summary>
    public class GetTelbezoVlanRequest : GetTelbezoVlanRequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetTelbezoVlanRequest>
    {

        /// <summary>
        /// Does nothing itself, so TargetPort starts as whatever the base constructor gives it; the
        /// other constructor chains here so that setup runs before the port is assigned.
        /// </summary>
        public GetTelbezoVlanRequest()
        {
        }

        public GetTelbezoVlanRequest(TelbezoOnuPortLabelBase targetPort)
            : this()
        {
            // Assigns through the property rather than a field, so the base setter's checks and
            // change notification apply to the constructor argument too.
            TargetPort = targetPort;
        }

        ushort IMessagePart.MessageID
        {
            // Must equal the response's ID and the descriptor's 272, since the framework pairs
            // request and response by this number.
            get { return 272; }
        }

        #region ISendMessageRequest<GetTelbezoVlanRequest> Members

        /// <summary>
        /// Wraps the framework's reply to give typed access to both halves and to check the echoed
        /// port as soon as a result exists.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // A successful reply for a different port throws, so a caller never gets another
                // port's VLAN settings.
                if(IsSuccess) if(!Request.TargetPort.Equals(Response.TargetPort))
                {
                    // The message shows both ports, so a log makes clear which unit answered
                    // instead of the one asked.
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
                }
            }

            /// <summary>
            /// Narrows the base property to this message's types; every TrySend overload builds its
            /// result from a send of a GetTelbezoVlanRequest with a GetTelbezoVlanResponse.
            /// </summary>
            public new GetTelbezoVlanRequest Request
            {
                get { return (GetTelbezoVlanRequest)base.Request; }
            }

            public new GetTelbezoVlanResponse Response
            {
                get { return (GetTelbezoVlanResponse)base.Response; }
            }
        }

        public SendResult TrySend(OltCommunication olt)
        {
            // A new empty response is created for each send for the framework to unpack into, so
            // results from earlier sends are never shared.
            return new SendResult(olt.Send(this, new GetTelbezoVlanResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // Only failures that the result reports are turned into exceptions here; a port
            // mismatch has already thrown in the SendResult constructor.
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same flow as the overload without a timeout, with the TimeSpan passed on to the
            // framework's send.
            return new SendResult(olt.Send(this, new GetTelbezoVlanResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Same again, with the timeout given as an int and passed straight through.
            return new SendResult(olt.Send(this, new GetTelbezoVlanResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        #region IEquatable<GetTelbezoVlanRequest> Members

        [SuppressMessage("Microsoft.Usage", "CA2231:OverloadOperatorEqualsOnOverridingValueTypeEquals", Justification = "No value comparisons done on subclass Request")]
        [SuppressMessage("Microsoft.Usage", "CA2218:OverrideGetHashCodeOnOverridingEquals", Justification = "No adding/removing to hashtables planned.")]
        public bool Equals(GetTelbezoVlanRequest other)
        {
            // A null argument is answered here so the base comparison is only reached with a real
            // instance.
            if (other == null)
            {
                return false;
            }

            // Equality is left to the base class; this type adds no fields of its own.
            return base.Equals(other);
        }

        #endregion

        /// <summary>
        /// The wire layout is entirely the base's; any field added here would also need matching
        /// changes in Unpack and GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
        base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
        // Unpack failures and their field names come from the base, since nothing is read at this
        // level.
        base.Unpack(reader);
        }

        /// <summary>
        /// The length is whatever the base reports, because Pack adds nothing beyond the base
        /// fields.
        /// </summary>
        public override int GetByteLength()
        {
        int length = base.GetByteLength();
        return length;
        }

        #region ICloneable Members
        public GetTelbezoVlanRequest Clone()
        {
            // Starts from a default instance and then replaces its port, so the clone shares no
            // label object with this request.
            GetTelbezoVlanRequest clone = new GetTelbezoVlanRequest();

            // Copies only the target port, since that is the only field a request carries.
            clone.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Builds the set reply (273) that matches this get, with a copy of the port; its Config is
        /// left at the SetTelbezoVlanResponse default.
        /// </summary>
        public SetTelbezoVlanResponse ToSetResponse()
        {
            // A fresh set response; only the port is filled in, because a get request holds no
            // configuration to carry over.
            SetTelbezoVlanResponse response = new SetTelbezoVlanResponse();
            // Cloned so later edits to the new response's port do not change this request's port.
            response.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            return response;
        }


    };


    /// <summary>
    /// Response half of message 272: the echoed port plus its VLAN configuration, both stored in
    /// GetTelbezoVlanResponseBase.
    /// </summary>
    public class GetTelbezoVlanResponse : GetTelbezoVlanResponseBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetTelbezoVlanResponse>
    {

        /// <summary>
        /// Empty; the starting port and config are whatever GetTelbezoVlanResponseBase sets up.
        /// </summary>
        public GetTelbezoVlanResponse()
        {
        }

        ushort IMessagePart.MessageID
        {
            get { return 272; }
        }

        #region IEquatable<GetTelbezoVlanResponse> Members

        [SuppressMessage("Microsoft.Usage", "CA2231:OverloadOperatorEqualsOnOverridingValueTypeEquals", Justification = "No value comparisons done on subclass Response")]
        [SuppressMessage("Microsoft.Usage", "CA2218:OverrideGetHashCodeOnOverridingEquals", Justification = "No adding/removing to hashtables planned.")]
        public bool Equals(GetTelbezoVlanResponse other)
        {
            if (other == null)
            {
                return false;
            }

            // Which of port and config take part in the comparison is decided by
            // GetTelbezoVlanResponseBase.
            return base.Equals(other);
        }

        #endregion

        public override void Pack(BinaryWriter writer)
        {
        // Packs exactly the base's layout, which is why GetByteLength can return the base length
        // unchanged.
        base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
        base.Unpack(reader);
        }

        public override int GetByteLength()
        {
        int length = base.GetByteLength();
        return length;
        }

        #region ICloneable
        public GetTelbezoVlanResponse Clone()
        {
            GetTelbezoVlanResponse clone = new GetTelbezoVlanResponse();

            // Port is cloned like the config below, so the copy is independent in both fields.
            clone.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();

            // Deep copy, so editing the clone's VLAN settings leaves this response unchanged.
            clone.Config = (TelbezoOnuPortVlanTlv)Config.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Turns a read configuration into a set request (273) for the same port; both values are
        /// copied, so editing the request leaves this response alone.
        /// </summary>
        public SetTelbezoVlanRequest ToSetRequest()
        {
            // A new set request for message 273, filled with copies from this response.
            SetTelbezoVlanRequest request = new SetTelbezoVlanRequest();
            request.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            // Cloning the config lets a tool edit the request's VLAN settings before sending
            // without altering the response it was read from.
            request.Config = (TelbezoOnuPortVlanTlv)Config.Clone();
            return request;
        }

    };


    /// <summary>
    /// Registers ID 272 with its request and response types, display name, help text and category,
    /// and supplies the field and converter lists the framework uses.
    /// </summary>
    internal class GetTelbezoVlanDescriptor : MessageDescriptor
    {
        public GetTelbezoVlanDescriptor()
            : base(typeof(GetTelbezoVlanRequest), typeof(GetTelbezoVlanResponse), (ushort)272, "GetTelbezoVlan", "TELBEZO Get VLAN", "Manage ONU port VLAN configuration", Categories.Telbezo)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Lets the framework turn a get request into the matching set response; 273 is the
                // set message's ID, not this message's.
                return new IMessageConverter[]{
                    new MessageConverter<GetTelbezoVlanRequest, SetTelbezoVlanResponse>("TELBEZO Set VLAN Response",
                        (ushort)273,
                        new MessagePartConverter<GetTelbezoVlanRequest, SetTelbezoVlanResponse>(ToSetResponse))
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Lets the framework turn a get response into a set request, so a configuration
                // that was read can be written back.
                return new IMessageConverter[]{
                    new MessageConverter<GetTelbezoVlanResponse, SetTelbezoVlanRequest>("TELBEZO Set VLAN Request",
                        (ushort)273,
                        new MessagePartConverter<GetTelbezoVlanResponse, SetTelbezoVlanRequest>(ToSetRequest))
                };
            }
        }

        /// <summary>
        /// Static adapter with the source-to-target signature MessagePartConverter takes; the work
        /// is done by the request's own ToSetResponse.
        /// </summary>
        private static SetTelbezoVlanResponse ToSetResponse(GetTelbezoVlanRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Adapter for the response converter, handing off to the response's ToSetRequest.
        /// </summary>
        private static SetTelbezoVlanRequest ToSetRequest(GetTelbezoVlanResponse source)
        {
            return source.ToSetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
        // Port first, then config, the same order the response fields are listed in.
        return 
            new IFieldDescriptor[]{
                new GetTelbezoVlan_IDField_TargetPortFieldDescriptor(),
                new GetTelbezoVlan_Response_ConfigFieldDescriptor()
            };
        }

        /// <summary>
        /// Port is the only ID field, the same value SendResult compares between request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
        return 
            new IFieldDescriptor[]{
                new GetTelbezoVlan_IDField_TargetPortFieldDescriptor()
            };
        }

        /// <summary>
        /// A request carries only the port, so it is the sole request field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
        return 
            new IFieldDescriptor[]{
                new GetTelbezoVlan_IDField_TargetPortFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
        // The response repeats the ID field and adds the configuration it reports.
        return 
            new IFieldDescriptor[]{
                new GetTelbezoVlan_IDField_TargetPortFieldDescriptor(),
                new GetTelbezoVlan_Response_ConfigFieldDescriptor()
            };
        }
    };

    /// <summary>
    /// Typed against the base classes so it can read or write the port on any request or response
    /// built on them.
    /// </summary>
    internal class GetTelbezoVlan_IDField_TargetPortFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabelBase, GetTelbezoVlanRequestBase, GetTelbezoVlanResponseBase>
    {
        /// <summary>
        /// Arguments are the field's internal name, display label and help text.
        /// </summary>
        public GetTelbezoVlan_IDField_TargetPortFieldDescriptor()
            : base("TargetPort", "Target Port", "Target ONU port")
        {
        }

        /// <summary>
        /// One descriptor covers both halves, each overload reading the port from its own base
        /// class.
        /// </summary>
        public override TelbezoOnuPortLabelBase GetValue(GetTelbezoVlanRequestBase parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(GetTelbezoVlanRequestBase parent, TelbezoOnuPortLabelBase value)
        {
            // Goes through the request's property, so the base setter's checks and notification
            // apply to edits made through the descriptor.
            parent.TargetPort = value;
        }

        public override TelbezoOnuPortLabelBase GetValue(GetTelbezoVlanResponseBase parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(GetTelbezoVlanResponseBase parent, TelbezoOnuPortLabelBase value)
        {
            // Same for the response side; the port written here is the one SendResult compares.
            parent.TargetPort = value;
        }
    };

    /// <summary>
    /// Typed against the response base only, because the configuration appears in replies and not
    /// in requests.
    /// </summary>
    internal class GetTelbezoVlan_Response_ConfigFieldDescriptor : FieldDescriptor<TelbezoOnuPortVlanTlv, GetTelbezoVlanResponseBase>
    {
        public GetTelbezoVlan_Response_ConfigFieldDescriptor()
            : base("Config", "Config", "Port VLAN configuration")
        {
        }

        public override TelbezoOnuPortVlanTlv GetValue(GetTelbezoVlanResponseBase parent)
        {
            return parent.Config;
        }

        public override void SetValue(GetTelbezoVlanResponseBase parent, TelbezoOnuPortVlanTlv value)
        {
            // Assigns through the Config property, so the response base decides how a new value is
            // checked and announced.
            parent.Config = value;
        }
    };

}
