/*
 * Defines message 206, which sets the VLAN configuration of an ONU switch port, as a request and
 * response pair plus the descriptor that registers it. The request carries the whole port
 * configuration through fields inherited from the VLAN read response: port, options, ingress and
 * egress policies, default VLAN and a list of VLANs. The reply carries only OnuPort, and
 * SendResult checks that it names the same port as the request. Packing comes from the base
 * classes, and the descriptor offers converters to the read pair, message 205.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Set ONU (switch) port VLAN
    /// </summary>
    public class SetOnuPortVlanRequest : GetOnuPortVlanResponseBase, IMessageRequest, IEquatable<SetOnuPortVlanRequest>, ICloneable
    {		
		/// <summary>
		/// The response class and the descriptor use the same ID, so it has to change in all three
		/// places together.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 206; } }
		
		#region Constructors
		
        public SetOnuPortVlanRequest()
            : base()
        {			
		}
        /// <summary>
        /// Assigns the single-valued fields, then appends the given entries to Vlans. AddRange is
        /// called on Vlans directly, so Vlans must already exist once this() has run.
        /// </summary>
        public SetOnuPortVlanRequest(
			PortLabel onuPort,
			OnuPortVlanOptions opts,
			OnuPortVlanPolicy ingressPolicy,
			OnuPortVlanPolicy egressPolicy,
			VlanTag portDefaultVlan,
			IEnumerable<OnuPortVlanSingle> vlans)
            : this()
        {
            OnuPort = onuPort;
			Opts = opts;
			IngressPolicy = ingressPolicy;
			EgressPolicy = egressPolicy;
			PortDefaultVlan = portDefaultVlan;
            Vlans.AddRange(vlans);
        }
        /// <summary>
        /// Params overload: new SetOnuPortVlanRequest(port, opts, inPol, outPol, defVlan) with no
        /// trailing arguments binds here with an empty array, so no entries are added to Vlans.
        /// </summary>
        public SetOnuPortVlanRequest(
			PortLabel onuPort,
			OnuPortVlanOptions opts,
			OnuPortVlanPolicy ingressPolicy,
			OnuPortVlanPolicy egressPolicy,
			VlanTag portDefaultVlan,
			params OnuPortVlanSingle[] vlans)
            : this()
        {
            OnuPort = onuPort;
			Opts = opts;
			IngressPolicy = ingressPolicy;
			EgressPolicy = egressPolicy;
			PortDefaultVlan = portDefaultVlan;
            Vlans.AddRange(vlans);
        }
		#endregion

        /// <summary>
        /// Pairs this request with a new SetOnuPortVlanResponse for olt.Send and returns the
        /// wrapped outcome without throwing on error.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, 
				new SetOnuPortVlanResponse())
            );
        }
        /// <summary>
        /// Calls TrySend and then ThrowErrorExceptions, so an error result becomes an exception.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// The TimeSpan and int-millisecond overloads differ only in how the wait limit reaches
        /// olt.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this,
				new SetOnuPortVlanResponse(),
				timeout
                ));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this,
				new SetOnuPortVlanResponse(),
				timeoutMs
				)
            );
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// For the purposes of equality testing, the 'ID' fields denote the identity of the message
        /// the 'Base', or non-ID, fields denote message parameters.
        /// This function returns true if only the parameter fields between the messages are equal
        /// </summary>
        public bool Equals(SetOnuPortVlanRequest other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }


        /// <summary>
        /// Typed result; its constructor validates a successful reply.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only successful exchanges are checked, and only OnuPort: a reply that names a
                // different port makes the constructor throw IDFieldMismatchException, so TrySend
                // can still throw. None of the configuration values are compared.
                if (IsSuccess)
                {
                    if (!Request.OnuPort.Equals(Response.OnuPort))
                        throw new IDFieldMismatchException(String.Format(
                            "ID field mismatch! OnuPort value was {0}, is now {1}",
                            Request.OnuPort, Response.OnuPort));
                }
            }

            /// <summary>
            /// These casts mirror the types the TrySend overloads hand to olt.Send.
            /// </summary>
            public new SetOnuPortVlanRequest Request
            {
                get { return (SetOnuPortVlanRequest)base.Request; }
            }

            public new SetOnuPortVlanResponse Response
            {
                get { return (SetOnuPortVlanResponse)base.Response; }
            }
        }

        #region Packing
		/// <summary>
		/// Pack, Unpack and GetByteLength add nothing here: the byte layout, including the VLAN
		/// list, is defined by the base class.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        public override void Unpack(System.IO.BinaryReader reader)
        {			
			base.Unpack(reader);
        }
        public override int GetByteLength()
        {
            int x = base.GetByteLength();
            return x;
        }
        #endregion

#region Clone
		/// <summary>
		/// OnuPort, PortDefaultVlan and Vlans are copied through their own Clone methods and
		/// assigned whole, while Opts and the two policies are assigned directly.
		/// </summary>
		public new SetOnuPortVlanRequest Clone()
        {
            var ret = new SetOnuPortVlanRequest();
			ret.OnuPort = this.OnuPort.Clone();
			ret.Opts = this.Opts;
			ret.IngressPolicy = this.IngressPolicy;
			ret.EgressPolicy = this.EgressPolicy;
			ret.PortDefaultVlan = this.PortDefaultVlan.Clone();
			ret.Vlans = this.Vlans.Clone();
            return ret;
        }
        object ICloneable.Clone() { return this.Clone(); }
#endregion

		/// <summary>
		/// Copies the values the same way Clone does, but into the read-response type of message
		/// 205. The descriptor's request converter calls this.
		/// </summary>
		public GetOnuPortVlanResponse ToGetResponse()
        {
            var ret = new GetOnuPortVlanResponse();
            ret.OnuPort = this.OnuPort.Clone();
            ret.Opts = this.Opts;
            ret.IngressPolicy = this.IngressPolicy;
            ret.EgressPolicy = this.EgressPolicy;
            ret.PortDefaultVlan = this.PortDefaultVlan.Clone();
            ret.Vlans = this.Vlans.Clone();
            return ret;
        }
    }

    /// <summary>
    /// Reply to message 206; OnuPort is the only field this class touches.
    /// </summary>
    public class SetOnuPortVlanResponse : GetOnuPortVlanRequestBase, IMessageResponse, IEquatable<SetOnuPortVlanResponse>, ICloneable
    {
		ushort IMessagePart.MessageID { get { return 206; } }
		
		#region Constructors
        public SetOnuPortVlanResponse()
            : base()
        {
		}

		#endregion


        /// <summary>
        /// For the purposes of equality testing, the 'ID' fields denote the identity of the message
        /// the 'Base', or non-ID, fields denote message parameters.
        /// This function returns true if only the parameter fields between the messages are equal
        /// </summary>
        public bool Equals(SetOnuPortVlanResponse other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

        #region Packing
		public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        public override void Unpack(System.IO.BinaryReader reader)
        {			
			base.Unpack(reader);
        }
        public override int GetByteLength()
        {
            int x = base.GetByteLength();
            return x;
        }
        #endregion

#region Clone
		/// <summary>
		/// Copies only OnuPort, the one field the response carries here.
		/// </summary>
		public new SetOnuPortVlanResponse Clone()
        {
            var ret = new SetOnuPortVlanResponse();
			ret.OnuPort = this.OnuPort.Clone();
            return ret;
        }
        object ICloneable.Clone() { return this.Clone(); }
#endregion

		/// <summary>
		/// Builds a read request for the same port; the descriptor's response converter uses it.
		/// </summary>
		public GetOnuPortVlanRequest ToGetRequest()
        {
            var ret = new GetOnuPortVlanRequest();
            ret.OnuPort = this.OnuPort.Clone();
            return ret;
        }
    }

	/// <summary>
	/// Registers message 206 in the SwitchProvisioning category and describes its fields.
	/// </summary>
	internal class SetOnuPortVlanDescriptor : MessageDescriptor
    {
        public SetOnuPortVlanDescriptor()
            : base(typeof(SetOnuPortVlanRequest), typeof(SetOnuPortVlanResponse),
(ushort)206, "SetOnuPortVlan", "Set ONU Port VLAN", "ONU (switch) port VLAN", Categories.SwitchProvisioning)
        {
        }

        /// <summary>
        /// The request converter maps to the message 205 read response, and the response converter
        /// below maps the reply to the read request. Each get builds new converter instances.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOnuPortVlanRequest, GetOnuPortVlanResponse>(
                        "Get ONU Port VLAN Response", (ushort)205, (x) => ToGetResponse(x)),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOnuPortVlanResponse, GetOnuPortVlanRequest>(
                        "Get ONU Port VLAN Request", (ushort)205, (x) => ToGetRequest(x)),
                };
            }
        }
        
        private static GetOnuPortVlanResponse ToGetResponse(SetOnuPortVlanRequest source)
        {
            return source.ToGetResponse();
        }
        private static GetOnuPortVlanRequest ToGetRequest(SetOnuPortVlanResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// The full list and the request list are identical: OnuPort plus every configuration
        /// field, with a separate descriptor for the VLAN count ahead of the one for the VLAN
        /// entries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] 
                { 
                    new GetOnuPortVlan_IDField_OnuPortFieldDescriptor(),
                    new GetOnuPortVlan_Response_OptsFieldDescriptor(),
                    new GetOnuPortVlan_Response_IngressPolicyFieldDescriptor(),
                    new GetOnuPortVlan_Response_EgressPolicyFieldDescriptor(),
                    new GetOnuPortVlan_Response_PortDefaultVlanFieldDescriptor(),
                    new GetOnuPortVlan_Response_VlansCountFieldDescriptor(),
                    new GetOnuPortVlan_Response_VlansFieldDescriptor(),
                };
        }
        /// <summary>
        /// Only OnuPort identifies the message, which matches the SendResult check, and the
        /// response field list holds just that field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] 
                { 
                    new GetOnuPortVlan_IDField_OnuPortFieldDescriptor(),
                };
        }        
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] 
                { 
                    new GetOnuPortVlan_IDField_OnuPortFieldDescriptor(),
                    new GetOnuPortVlan_Response_OptsFieldDescriptor(),
                    new GetOnuPortVlan_Response_IngressPolicyFieldDescriptor(),
                    new GetOnuPortVlan_Response_EgressPolicyFieldDescriptor(),
                    new GetOnuPortVlan_Response_PortDefaultVlanFieldDescriptor(),
                    new GetOnuPortVlan_Response_VlansCountFieldDescriptor(),
                    new GetOnuPortVlan_Response_VlansFieldDescriptor(),
                };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] 
                { 
                    new GetOnuPortVlan_IDField_OnuPortFieldDescriptor(),
                };
        }
    }
}
