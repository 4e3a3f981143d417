/*
 * Implements message 0x00CE, which configures VLAN handling on one ONU switch port.
 * SetOnuPortVlanRequest carries the Get ONU Port VLAN response shape: the port, options, ingress
 * and egress policies, a default VLAN and a list of VLAN entries. SetOnuPortVlanResponse carries
 * the Get request shape and echoes only OnuPort. Sending pairs the request with a new response,
 * and SendResult rejects a successful reply for a different port. SetOnuPortVlanDescriptor gives
 * the framework the names, category and field descriptors, and converts to and from the Get
 * message 0x00CD.
 */
#region


using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Deriving from the Get response base gives the request every field a Get ONU Port VLAN reply
    /// carries, including the Vlans collection.
    /// </summary>
    public class SetOnuPortVlanRequest : GetOnuPortVlanResponseBase, IMessageRequest
    {
        #region Construction
        /// <summary>
        /// Leaves all fields at their defaults for Clone and Unpack to fill; Vlans is whatever the
        /// base provides.
        /// </summary>
        public SetOnuPortVlanRequest()
        {
        }

        /// <summary>
        /// Takes the VLAN entries as any IEnumerable, such as a list built elsewhere; the entries
        /// are appended in enumeration order.
        /// </summary>
        public SetOnuPortVlanRequest(
                                   PortLabel onuPort,
                                   OnuPortVlanOptions opts,
                                   OnuPortVlanPolicy ingressPolicy,
                                   OnuPortVlanPolicy egressPolicy,
                                   VlanTag portDefaultVlan,
                                           IEnumerable<OnuPortVlanSingle> vlans)
        {
            OnuPort = onuPort;
            Opts = opts;
            IngressPolicy = ingressPolicy;
            EgressPolicy = egressPolicy;
            PortDefaultVlan = portDefaultVlan;
            // Appends to the existing Vlans collection rather than assigning a new one, unlike
            // Clone, which replaces it.
            this.Vlans.AddRange(vlans);
        }

        /// <summary>
        /// The params overload lets callers write entries inline: passing v1, v2 after
        /// portDefaultVlan appends two entries, and passing none leaves Vlans as the base created
        /// it.
        /// </summary>
        public SetOnuPortVlanRequest(
                                   PortLabel onuPort,
                                   OnuPortVlanOptions opts,
                                   OnuPortVlanPolicy ingressPolicy,
                                   OnuPortVlanPolicy egressPolicy,
                                   VlanTag portDefaultVlan,
                                           params OnuPortVlanSingle[] vlans)
        {
            OnuPort = onuPort;
            Opts = opts;
            IngressPolicy = ingressPolicy;
            EgressPolicy = egressPolicy;
            PortDefaultVlan = portDefaultVlan;
            this.Vlans.AddRange(vlans);
        }
        #endregion Construction

        #region IMessagePart Support
        /// <summary>
        /// Explicit implementation, readable only through IMessagePart; SetOnuPortVlanResponse
        /// returns the same 0x00CE.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 0x00CE; }
        }

        #endregion IMessagePart Support

        #region Sending
        /// <summary>
        /// Does not raise error exceptions for a failed exchange, but constructing SendResult
        /// throws IDFieldMismatchException when a successful reply names another port.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetOnuPortVlanResponse()));
        }

        /// <summary>
        /// TrySend followed by ThrowErrorExceptions, so errors are raised before the result is
        /// returned.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
                return result;
        }

        /// <summary>
        /// Same exchange with a TimeSpan timeout passed straight to OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt,
                                  TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuPortVlanResponse(),
                           timeout));
        }

        public SendResult Send(OltCommunication olt,
                                  TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
                return result;
        }

        /// <summary>
        /// Millisecond form of the timeout overload; the Int32 is handed unchanged to
        /// OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt,
                                  Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuPortVlanResponse(), 
                           timeoutMs));
        }

        public SendResult Send(OltCommunication olt,
                                  Int32 timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
                return result;
        }

        /// <summary>
        /// Narrows the framework result to this message's request and response types and validates
        /// the echoed port.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            #region Construction
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The port check runs only on success; a failed exchange is left to
                // ThrowErrorExceptions or the caller.
                if (IsSuccess)
                {
                    // OnuPort is the only ID field, so options, policies and VLAN entries are
                    // never compared. For example, a request for port P1 answered for P2 throws
                    // with "OnuPort value was P1, is now P2".
                    if (!Request.OnuPort.Equals(Response.OnuPort))
                    {
                        throw new IDFieldMismatchException(
                            String.Format("ID field mismatch! OnuPort value was {0}, is now {1}",
                                Request.OnuPort, Response.OnuPort)
                        );
                    }
                }
            }
            #endregion Construction

            #region Public Properties
            /// <summary>
            /// The casts hold for results built by TrySend, which always pairs this request with a
            /// SetOnuPortVlanResponse.
            /// </summary>
            public new SetOnuPortVlanRequest Request
            {
                get { return (SetOnuPortVlanRequest) base.Request; }
            }

            public new SetOnuPortVlanResponse Response
            {
                get { return (SetOnuPortVlanResponse) base.Response; }
            }
            #endregion Public Properties
        }
        #endregion Sending

        #region IPackable Support
        #region Single Members
        #endregion Single Members

        #region Composite Members
        #endregion Composite Members

        /// <summary>
        /// Adds no members of its own, so the wire layout, including however the base encodes the
        /// Vlans list, is the Get response base's.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
                        base.Unpack(reader);
        }
        #endregion IPackable Support

        #region IHasByteLength Support
        #region Single Members
        #endregion Single Members

        #region Composite Members
        #endregion Composite Members

        /// <summary>
        /// Returns the base length unchanged, so the size depends only on the inherited fields,
        /// including how many VLAN entries there are.
        /// </summary>
        public override Int32 GetByteLength()
        {
            var length = base.GetByteLength();
            return length;
        }
        #endregion IHasByteLength Support

        #region IEquatable<SetOnuPortVlanRequest> Support

        /// <summary>
        /// A null argument gives false; any other argument is judged by the base class comparison
        /// alone, including however it compares Vlans.
        /// </summary>
        public bool Equals(
            SetOnuPortVlanRequest other)
        {
            //Check for null.
            if (ReferenceEquals(other, null)) return false;

            //Check that fields are equal.
            return base.Equals(other);
        }

        #endregion IEquatable<SetOnuPortVlanRequest> Support

        #region ICloneable Support
        /// <summary>
        /// Opts and both policies are assigned directly, while OnuPort, PortDefaultVlan and Vlans
        /// go through Clone.
        /// </summary>
        public new SetOnuPortVlanRequest Clone()
        {
            var result = new SetOnuPortVlanRequest();
            result.OnuPort = OnuPort.Clone();
                        result.Opts = Opts;
            result.IngressPolicy = IngressPolicy;
            result.EgressPolicy = EgressPolicy;
            result.PortDefaultVlan = PortDefaultVlan.Clone();
            // Vlans is replaced by its clone rather than appended to, so whatever the new
            // instance's constructor set up is discarded.
            result.Vlans = Vlans.Clone();
                    return result;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion ICloneable Support

        /// <summary>
        /// Builds the Get ONU Port VLAN response holding the same six values, copied the same way
        /// as in Clone.
        /// </summary>
        public GetOnuPortVlanResponse ToGetResponse()
        {
            var result = new GetOnuPortVlanResponse();
            result.OnuPort = OnuPort.Clone();
                        result.Opts = Opts;
            result.IngressPolicy = IngressPolicy;
            result.EgressPolicy = EgressPolicy;
            result.PortDefaultVlan = PortDefaultVlan.Clone();
            result.Vlans = Vlans.Clone();
                return result;
        }
    }

    /// <summary>
    /// Deriving from the Get request base gives the reply only the OnuPort it echoes; Clone and
    /// ToGetRequest copy nothing else.
    /// </summary>
    public class SetOnuPortVlanResponse : GetOnuPortVlanRequestBase,
                                       IMessageResponse
    {
        #region Construction
        public SetOnuPortVlanResponse()
        {
        }

        #endregion Construction

        #region IMessagePart support
        UInt16 IMessagePart.MessageID
        {
            get {
                                return 0x00CE;
            }
        }
        #endregion IMessagePart support

        #region IPackable Support
        #region Single Members
        #endregion Single Members

        #region Composite Members
        #endregion Composite Members

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
                        base.Unpack(reader);
        }
        #endregion IPackable Support

        #region IHasByteLength Support
        #region Single Members
        #endregion Single Members

        #region Composite Members
        #endregion Composite Members

        public override Int32 GetByteLength()
        {
            var length = base.GetByteLength();
            return length;
        }
        #endregion IHasByteLength Support

        #region IEquatable<SetOnuPortVlanResponse> Support
        public bool Equals(SetOnuPortVlanResponse other)
        {
            //Check for null.
            if (ReferenceEquals(other, null)) return false;

            //Check that fields are equal.
            return base.Equals(other);
        }
        #endregion IEquatable<SetOnuPortVlanResponse> Support

        #region ICloneable Support
        /// <summary>
        /// Copies only OnuPort, the value SendResult compares.
        /// </summary>
        public new SetOnuPortVlanResponse Clone()
        {
            var result = new SetOnuPortVlanResponse();
            result.OnuPort = OnuPort.Clone();   return result;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion ICloneable Support

        /// <summary>
        /// Gives a Get ONU Port VLAN request for the same port; the descriptor's response converter
        /// calls this.
        /// </summary>
        public GetOnuPortVlanRequest ToGetRequest()
        {
            var result = new GetOnuPortVlanRequest();
            result.OnuPort = OnuPort.Clone();
            return result;
        }
    }

    /// <summary>
    /// Passes the framework the request and response types, message ID 0x00CE, a short name, a
    /// display name, a description and the SwitchProvisioning category.
    /// </summary>
    internal class SetOnuPortVlanDescriptor : MessageDescriptor
    {
        public SetOnuPortVlanDescriptor()
            : base(
                typeof (SetOnuPortVlanRequest),
                typeof (SetOnuPortVlanResponse),
                0x00CE,
                "SetOnuPortVlan",
                "Set ONU Port VLAN",
                "ONU (switch) port VLAN",
                Categories.SwitchProvisioning
            )
        {
        }

        /// <summary>
        /// Each read builds one new converter, which maps a Set request to the Get ONU Port VLAN
        /// Response of message 0x00CD through ToGetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                    {
                        new MessageConverter<SetOnuPortVlanRequest, 
                                                GetOnuPortVlanResponse>(
                                                    "Get ONU Port VLAN Response",
                                                    0x00CD,
                                                    ToGetResponse)
                    };
            }
        }

        /// <summary>
        /// Mirror of RequestConverters: maps a Set reply to a Get ONU Port VLAN Request of 0x00CD
        /// on every read.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
        get
            {
                return new IMessageConverter[]
                    {
                        new MessageConverter<SetOnuPortVlanResponse, 
                                                GetOnuPortVlanRequest>(
                                                    "Get ONU Port VLAN Request",
                                                    0x00CD,
                                                    ToGetRequest)
                    };
            }
        }

        /// <summary>
        /// Static adapters that let the converters take a method group; each forwards to the
        /// source's instance method.
        /// </summary>
        private static GetOnuPortVlanResponse ToGetResponse(
                                                SetOnuPortVlanRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOnuPortVlanRequest ToGetRequest(
                                                SetOnuPortVlanResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Seven descriptors: the OnuPort ID field, then Opts, IngressPolicy, EgressPolicy,
        /// PortDefaultVlan, VlansCount and Vlans. The VLAN count has its own descriptor, separate
        /// from the entries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                       {
                          // Request - Members
                           // Request - ID Field Members
                           new GetOnuPortVlan_IDField_OnuPortFieldDescriptor(),

                           // Request Field Members 
                           new GetOnuPortVlan_Response_OptsFieldDescriptor(),

                           new GetOnuPortVlan_Response_IngressPolicyFieldDescriptor(),

                           new GetOnuPortVlan_Response_EgressPolicyFieldDescriptor(),

                           new GetOnuPortVlan_Response_PortDefaultVlanFieldDescriptor(),

                           new GetOnuPortVlan_Response_VlansCountFieldDescriptor(),

                           new GetOnuPortVlan_Response_VlansFieldDescriptor(),

                       };
        }

        /// <summary>
        /// OnuPort alone identifies the message; it is the same field SendResult compares.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                       {
                          // Request - ID Field Members
                           new GetOnuPortVlan_IDField_OnuPortFieldDescriptor(),
                       };
        }

        /// <summary>
        /// Identical to GetAllFields, in the same order, because the request carries every field of
        /// the message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                       {
                          // Request - Members
                           // Request - ID Field Members
                           new GetOnuPortVlan_IDField_OnuPortFieldDescriptor(),

                           // Request Field Members 
                           new GetOnuPortVlan_Response_OptsFieldDescriptor(),

                           new GetOnuPortVlan_Response_IngressPolicyFieldDescriptor(),

                           new GetOnuPortVlan_Response_EgressPolicyFieldDescriptor(),

                           new GetOnuPortVlan_Response_PortDefaultVlanFieldDescriptor(),

                           new GetOnuPortVlan_Response_VlansCountFieldDescriptor(),

                           new GetOnuPortVlan_Response_VlansFieldDescriptor(),

                       };
        }

        /// <summary>
        /// The reply lists only the ID field, matching a response class that holds OnuPort alone.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                       {
                           // Response - Id Field Members
                          new GetOnuPortVlan_IDField_OnuPortFieldDescriptor(),

                       };
        }
    }
}
