/*
 * Describes the Get OLT IP Multicast Domain Proxy Provisioning message for the message framework.
 * The descriptor passes the request and response types, display names and the IGMP category to its
 * base. It also supplies converters that turn a Get request into a Set response and a Get response
 * into a Set request. It groups the field descriptors into ID, request and response sets. Each
 * field descriptor reads or writes one property on the request or response base object. DomainId
 * is the one key, and it is the only field the request carries; the response carries it plus every
 * provisioning value.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Each list-returning member builds new arrays and new descriptor objects on every call, so
    /// callers never share instances between calls. Adding a field means adding a descriptor class
    /// below and listing it in GetAllFields. The response set picks it up from there; the request
    /// set does not.
    /// </summary>
    internal class GetOltIPMulticastDomainProxyProvisioningDescriptor : MessageDescriptor
    {
        /// <summary>
        /// All metadata goes to the base constructor unchanged: the request type, the response
        /// type, the numeric value, the short name, the display name, the description and
        /// Categories.Igmp. The constructor body adds nothing, so any change to identity or
        /// category belongs in these arguments.
        /// </summary>
        public GetOltIPMulticastDomainProxyProvisioningDescriptor()
            : base(typeof(GetOltIPMulticastDomainProxyProvisioningRequest),
                typeof(GetOltIPMulticastDomainProxyProvisioningResponse),
                336,
                "GetOltIPMulticastDomainProxyProvisioning",
                "Get OLT IP Multicast Domain Proxy Provisioning",
                "Manage OLT IGMP proxy provisioning per-domain",
                Categories.Igmp)
        {
            
        }

        /// <summary>
        /// A new one-element array is built on each read. Its converter takes a Get request as the
        /// source and produces a Set response, labelled for display and keyed by the auto-poll
        /// entry for the Set response.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The converter's labels name the target message, here the Set response, not the
                // Get request being converted.
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOltIPMulticastDomainProxyProvisioningRequest, SetOltIPMulticastDomainProxyProvisioningResponse>(
                        "Set OLT IP Multicast Domain Proxy Provisioning Response",
                        AutoPollMessages.AutoSetOltIPMulticastDomainProxyProvisioningResponse,
                        ToSetResponse)
                };
            }
        }

        /// <summary>
        /// Wraps the request's own ToSetResponse so a static method can be handed to the converter
        /// as its conversion function. Which values get copied across depends entirely on that
        /// request method.
        /// </summary>
        private static SetOltIPMulticastDomainProxyProvisioningResponse ToSetResponse(GetOltIPMulticastDomainProxyProvisioningRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// This mirrors RequestConverters in the other direction: a Get response becomes a Set
        /// request. It uses the same AutoSetOltIPMulticastDomainProxyProvisioningResponse key as
        /// the request-side converter, so both converters point at one auto-poll entry.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A fresh array holding a single converter is returned on each read, just as in
                // RequestConverters.
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOltIPMulticastDomainProxyProvisioningResponse, SetOltIPMulticastDomainProxyProvisioningRequest>(
                        "Set OLT IP Multicast Domain Proxy Provisioning Request",
                        AutoPollMessages.AutoSetOltIPMulticastDomainProxyProvisioningResponse,
                        ToSetRequest)
                };
            }
        }

        /// <summary>
        /// Static adapter around the response's ToSetRequest, used as the conversion function for
        /// the response-side converter above. It adds no logic of its own, so any mapping change
        /// belongs in ToSetRequest.
        /// </summary>
        private static SetOltIPMulticastDomainProxyProvisioningRequest ToSetRequest(GetOltIPMulticastDomainProxyProvisioningResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Returns 22 descriptors: DomainId first, then the 21 response-only fields, from the port
        /// bitmaps through to the two proxy addresses. GetResponseFields returns this same list, so
        /// the order here is the order the response set exposes. Groups come MaxGroups then
        /// MinGroups, while bandwidth comes MinBw then MaxBw.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetOltIPMulticastDomainProxyProvisioning_IDField_DomainIdFieldDescriptor(),
                new GetOltIPMulticastDomainProxyProvisioning_Response_NniPortBitmapFieldDescriptor(),
                new GetOltIPMulticastDomainProxyProvisioning_Response_EponPortBitmapFieldDescriptor(),
                new GetOltIPMulticastDomainProxyProvisioning_Response_MinBwFieldDescriptor(),
                new GetOltIPMulticastDomainProxyProvisioning_Response_MaxBwFieldDescriptor(),
                new GetOltIPMulticastDomainProxyProvisioning_Response_DefaultBwFieldDescriptor(),
                new GetOltIPMulticastDomainProxyProvisioning_Response_MaxGroupsFieldDescriptor(),
                new GetOltIPMulticastDomainProxyProvisioning_Response_MinGroupsFieldDescriptor(),
                new GetOltIPMulticastDomainProxyProvisioning_Response_RobustnessCountFieldDescriptor(),
                new GetOltIPMulticastDomainProxyProvisioning_Response_GeneralQueryIntervalFieldDescriptor(),
                new GetOltIPMulticastDomainProxyProvisioning_Response_GeneralQueryResponseTimeoutFieldDescriptor(),
                new GetOltIPMulticastDomainProxyProvisioning_Response_GeneralQueryResponseWindowFieldDescriptor(),
                new GetOltIPMulticastDomainProxyProvisioning_Response_StartQueryCountFieldDescriptor(),
                new GetOltIPMulticastDomainProxyProvisioning_Response_StartQueryIntervalFieldDescriptor(),
                new GetOltIPMulticastDomainProxyProvisioning_Response_LastMemQueryCountFieldDescriptor(),
                new GetOltIPMulticastDomainProxyProvisioning_Response_LastMemQueryIntervalFieldDescriptor(),
                new GetOltIPMulticastDomainProxyProvisioning_Response_LastMemQueryResponseWindowFieldDescriptor(),
                new GetOltIPMulticastDomainProxyProvisioning_Response_RexmitCountFieldDescriptor(),
                new GetOltIPMulticastDomainProxyProvisioning_Response_RexmitIntervalFieldDescriptor(),
                new GetOltIPMulticastDomainProxyProvisioning_Response_OptionBitsFieldDescriptor(),
                new GetOltIPMulticastDomainProxyProvisioning_Response_ProxyIPv4AddrFieldDescriptor(),
                new GetOltIPMulticastDomainProxyProvisioning_Response_ProxyIPv6AddrFieldDescriptor()
            };
        }

        /// <summary>
        /// DomainId alone identifies which multicast domain an instance describes. A domain is the
        /// unit that every other field in this message is provisioned for.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOltIPMulticastDomainProxyProvisioning_IDField_DomainIdFieldDescriptor()
            };
        }

        /// <summary>
        /// A Get request carries nothing but the key, so its request field set equals the ID set.
        /// Each call builds a new descriptor instance.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            { 
                new GetOltIPMulticastDomainProxyProvisioning_IDField_DomainIdFieldDescriptor()
            };
        }

        /// <summary>
        /// Delegates to GetAllFields, so the response set includes DomainId alongside the
        /// provisioning values. A field added to GetAllFields therefore appears in the response set
        /// without further change.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return GetAllFields();
        }
    }

    /// <summary>
    /// The only descriptor typed against both the request base and the response base. It overrides
    /// GetValue and SetValue once for each, so one descriptor can move the domain key between both
    /// kinds of message.
    /// </summary>
    internal class GetOltIPMulticastDomainProxyProvisioning_IDField_DomainIdFieldDescriptor
        : FieldDescriptor<ushort, GetOltIPMulticastDomainProxyProvisioningRequestBase, GetOltIPMulticastDomainProxyProvisioningResponseBase>
    {
        public GetOltIPMulticastDomainProxyProvisioning_IDField_DomainIdFieldDescriptor()
            : base("DomainId", "Domain ID", "User-specified domain ID")
        {
        }

        /// <summary>
        /// Request-side read. It returns the ushort key stored on the request base as is.
        /// </summary>
        public override ushort GetValue(GetOltIPMulticastDomainProxyProvisioningRequestBase parent)
        {
            return parent.DomainId;
        }

        /// <summary>
        /// Request-side write. It assigns the key directly; any ushort from 0 to 65535 is stored
        /// without checks.
        /// </summary>
        public override void SetValue(GetOltIPMulticastDomainProxyProvisioningRequestBase parent, ushort value)
        {
            parent.DomainId = value;
        }

        /// <summary>
        /// Response-side read of the same key. It lets a response's DomainId be matched against the
        /// request that produced it.
        /// </summary>
        public override ushort GetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent)
        {
            return parent.DomainId;
        }

        /// <summary>
        /// Response-side write. Like the request overload, it stores the value with no range or
        /// existence check.
        /// </summary>
        public override void SetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent, ushort value)
        {
            parent.DomainId = value;
        }
    }

    /// <summary>
    /// Exposes the NNI port bitmap as a 32-bit uint, so at most 32 bits can be set. The descriptor
    /// moves the raw mask in both directions without interpreting any bit.
    /// </summary>
    internal class GetOltIPMulticastDomainProxyProvisioning_Response_NniPortBitmapFieldDescriptor
        : FieldDescriptor<uint, GetOltIPMulticastDomainProxyProvisioningResponseBase>
    {
        public GetOltIPMulticastDomainProxyProvisioning_Response_NniPortBitmapFieldDescriptor()
            : base("NniPortBitmap", "Nni Port Bitmap", "Bitmap of affected NNI ports")
        {
        }

        /// <summary>
        /// Returns the bitmap as stored on the response base. No masking or bit reordering takes
        /// place.
        /// </summary>
        public override uint GetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent)
        {
            return parent.NniPortBitmap;
        }

        public override void SetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent, uint value)
        {
            parent.NniPortBitmap = value;
        }
    }

    /// <summary>
    /// EPON counterpart of the NNI bitmap. It is also a uint mask, copied unchanged between the
    /// property and the framework.
    /// </summary>
    internal class GetOltIPMulticastDomainProxyProvisioning_Response_EponPortBitmapFieldDescriptor
        : FieldDescriptor<uint, GetOltIPMulticastDomainProxyProvisioningResponseBase>
    {
        public GetOltIPMulticastDomainProxyProvisioning_Response_EponPortBitmapFieldDescriptor()
            : base("EponPortBitmap", "EPON Port Bitmap", "Bitmap of affected EPON ports")
        {
        }

        public override uint GetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent)
        {
            return parent.EponPortBitmap;
        }

        public override void SetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent, uint value)
        {
            parent.EponPortBitmap = value;
        }
    }

    /// <summary>
    /// MinBw is a uint, so any value from 0 to 4294967295 passes through. Nothing here checks that
    /// it stays at or below MaxBw.
    /// </summary>
    internal class GetOltIPMulticastDomainProxyProvisioning_Response_MinBwFieldDescriptor
        : FieldDescriptor<uint, GetOltIPMulticastDomainProxyProvisioningResponseBase>
    {
        public GetOltIPMulticastDomainProxyProvisioning_Response_MinBwFieldDescriptor()
            : base("MinBw", "Min Bw", "Minimum guaranteed bandwidth")
        {
        }

        public override uint GetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent)
        {
            return parent.MinBw;
        }

        public override void SetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent, uint value)
        {
            parent.MinBw = value;
        }
    }

    /// <summary>
    /// Maximum bandwidth is handled the same way as MinBw. The setter below enforces no relation
    /// between the two values.
    /// </summary>
    internal class GetOltIPMulticastDomainProxyProvisioning_Response_MaxBwFieldDescriptor
        : FieldDescriptor<uint, GetOltIPMulticastDomainProxyProvisioningResponseBase>
    {
        public GetOltIPMulticastDomainProxyProvisioning_Response_MaxBwFieldDescriptor()
            : base("MaxBw", "Max Bw", "Maximum allotted bandwidth")
        {
        }

        public override uint GetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent)
        {
            return parent.MaxBw;
        }

        public override void SetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent, uint value)
        {
            parent.MaxBw = value;
        }
    }

    /// <summary>
    /// Default per-channel bandwidth is a plain uint. It is neither compared with MinBw or MaxBw
    /// nor clamped to them.
    /// </summary>
    internal class GetOltIPMulticastDomainProxyProvisioning_Response_DefaultBwFieldDescriptor
        : FieldDescriptor<uint, GetOltIPMulticastDomainProxyProvisioningResponseBase>
    {
        public GetOltIPMulticastDomainProxyProvisioning_Response_DefaultBwFieldDescriptor()
            : base("DefaultBw", "Default Bw", "Default per-channel bandwidth")
        {
        }

        public override uint GetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent)
        {
            return parent.DefaultBw;
        }

        public override void SetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent, uint value)
        {
            parent.DefaultBw = value;
        }
    }

    /// <summary>
    /// Group limits are ushort, so the largest value that can be expressed is 65535. MaxGroups is
    /// listed before MinGroups in GetAllFields.
    /// </summary>
    internal class GetOltIPMulticastDomainProxyProvisioning_Response_MaxGroupsFieldDescriptor
        : FieldDescriptor<ushort, GetOltIPMulticastDomainProxyProvisioningResponseBase>
    {
        public GetOltIPMulticastDomainProxyProvisioning_Response_MaxGroupsFieldDescriptor()
            : base("MaxGroups", "Max Groups", "Maximum number of IGMP groups")
        {
        }

        public override ushort GetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent)
        {
            return parent.MaxGroups;
        }

        public override void SetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent, ushort value)
        {
            parent.MaxGroups = value;
        }
    }

    /// <summary>
    /// Reserved-group minimum, copied as is. No check is made that it stays at or below MaxGroups.
    /// </summary>
    internal class GetOltIPMulticastDomainProxyProvisioning_Response_MinGroupsFieldDescriptor
        : FieldDescriptor<ushort, GetOltIPMulticastDomainProxyProvisioningResponseBase>
    {
        public GetOltIPMulticastDomainProxyProvisioning_Response_MinGroupsFieldDescriptor()
            : base("MinGroups", "Min Groups", "Minimum number of reserved IGMP groups")
        {
        }

        public override ushort GetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent)
        {
            return parent.MinGroups;
        }

        public override void SetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent, ushort value)
        {
            parent.MinGroups = value;
        }
    }

    /// <summary>
    /// Count of duplicate transmissions. A ushort value of 0 is accepted here just like any other.
    /// </summary>
    internal class GetOltIPMulticastDomainProxyProvisioning_Response_RobustnessCountFieldDescriptor
        : FieldDescriptor<ushort, GetOltIPMulticastDomainProxyProvisioningResponseBase>
    {
        public GetOltIPMulticastDomainProxyProvisioning_Response_RobustnessCountFieldDescriptor()
            : base("RobustnessCount", "Robustness Count", "Number of times to duplicate messages")
        {
        }

        public override ushort GetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent)
        {
            return parent.RobustnessCount;
        }

        public override void SetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent, ushort value)
        {
            parent.RobustnessCount = value;
        }
    }

    /// <summary>
    /// The description gives units of 10 ms, but the descriptor does not scale the stored value.
    /// For example, 12500 means 12500 × 10 ms = 125 s. The largest value, 65535, means 655.35 s.
    /// </summary>
    internal class GetOltIPMulticastDomainProxyProvisioning_Response_GeneralQueryIntervalFieldDescriptor
        : FieldDescriptor<ushort, GetOltIPMulticastDomainProxyProvisioningResponseBase>
    {
        public GetOltIPMulticastDomainProxyProvisioning_Response_GeneralQueryIntervalFieldDescriptor()
            : base("GeneralQueryInterval", "General Query Interval", "How often to perform a general query (units: 10ms)")
        {
        }

        public override ushort GetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent)
        {
            return parent.GeneralQueryInterval;
        }

        public override void SetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent, ushort value)
        {
            parent.GeneralQueryInterval = value;
        }
    }

    /// <summary>
    /// Also counted in 10 ms units per its description, so a value of 1000 means a 10 s wait for
    /// query responses. The value is stored raw, like every field here.
    /// </summary>
    internal class GetOltIPMulticastDomainProxyProvisioning_Response_GeneralQueryResponseTimeoutFieldDescriptor
        : FieldDescriptor<ushort, GetOltIPMulticastDomainProxyProvisioningResponseBase>
    {
        public GetOltIPMulticastDomainProxyProvisioning_Response_GeneralQueryResponseTimeoutFieldDescriptor()
            : base("GeneralQueryResponseTimeout", "General Query Response Timeout", "When sending query, wait this long for query responses (units: 10ms)")
        {
        }

        public override ushort GetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent)
        {
            return parent.GeneralQueryResponseTimeout;
        }

        public override void SetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent, ushort value)
        {
            parent.GeneralQueryResponseTimeout = value;
        }
    }

    /// <summary>
    /// Counted in 100 ms units per its description, not the 10 ms of the two fields above. A value
    /// of 100 therefore means 10 s, and mixing up the two scales changes the value tenfold.
    /// </summary>
    internal class GetOltIPMulticastDomainProxyProvisioning_Response_GeneralQueryResponseWindowFieldDescriptor
        : FieldDescriptor<ushort, GetOltIPMulticastDomainProxyProvisioningResponseBase>
    {
        public GetOltIPMulticastDomainProxyProvisioning_Response_GeneralQueryResponseWindowFieldDescriptor()
            : base("GeneralQueryResponseWindow", "General Query Response Window", "When sending query, use this value as the maximum response time in the query message. (uints: 100ms)")
        {
        }

        public override ushort GetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent)
        {
            return parent.GeneralQueryResponseWindow;
        }

        public override void SetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent, ushort value)
        {
            parent.GeneralQueryResponseWindow = value;
        }
    }

    /// <summary>
    /// Number of startup queries. It is a raw ushort count with no lower or upper bound applied
    /// here.
    /// </summary>
    internal class GetOltIPMulticastDomainProxyProvisioning_Response_StartQueryCountFieldDescriptor
        : FieldDescriptor<ushort, GetOltIPMulticastDomainProxyProvisioningResponseBase>
    {
        public GetOltIPMulticastDomainProxyProvisioning_Response_StartQueryCountFieldDescriptor()
            : base("StartQueryCount", "Start Query Count", "Number of startup queries to perform")
        {
        }

        public override ushort GetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent)
        {
            return parent.StartQueryCount;
        }

        public override void SetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent, ushort value)
        {
            parent.StartQueryCount = value;
        }
    }

    /// <summary>
    /// Startup query spacing. Its description names no unit, and the descriptor passes the ushort
    /// through without conversion.
    /// </summary>
    internal class GetOltIPMulticastDomainProxyProvisioning_Response_StartQueryIntervalFieldDescriptor
        : FieldDescriptor<ushort, GetOltIPMulticastDomainProxyProvisioningResponseBase>
    {
        public GetOltIPMulticastDomainProxyProvisioning_Response_StartQueryIntervalFieldDescriptor()
            : base("StartQueryInterval", "Start Query Interval", "How often to send startup queries")
        {
        }

        public override ushort GetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent)
        {
            return parent.StartQueryInterval;
        }

        public override void SetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent, ushort value)
        {
            parent.StartQueryInterval = value;
        }
    }

    /// <summary>
    /// Number of queries sent after a leave. It is stored and returned unchanged.
    /// </summary>
    internal class GetOltIPMulticastDomainProxyProvisioning_Response_LastMemQueryCountFieldDescriptor
        : FieldDescriptor<ushort, GetOltIPMulticastDomainProxyProvisioningResponseBase>
    {
        public GetOltIPMulticastDomainProxyProvisioning_Response_LastMemQueryCountFieldDescriptor()
            : base("LastMemQueryCount", "Last Mem Query Count", "How many queries to send after a leave")
        {
        }

        public override ushort GetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent)
        {
            return parent.LastMemQueryCount;
        }

        public override void SetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent, ushort value)
        {
            parent.LastMemQueryCount = value;
        }
    }

    /// <summary>
    /// Spacing of the last-member queries counted by LastMemQueryCount. As with StartQueryInterval,
    /// no unit is stated and no scaling is applied.
    /// </summary>
    internal class GetOltIPMulticastDomainProxyProvisioning_Response_LastMemQueryIntervalFieldDescriptor
        : FieldDescriptor<ushort, GetOltIPMulticastDomainProxyProvisioningResponseBase>
    {
        public GetOltIPMulticastDomainProxyProvisioning_Response_LastMemQueryIntervalFieldDescriptor()
            : base("LastMemQueryInterval", "Last Mem Query Interval", "Frequency of LMQC queries")
        {
        }

        public override ushort GetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent)
        {
            return parent.LastMemQueryInterval;
        }

        public override void SetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent, ushort value)
        {
            parent.LastMemQueryInterval = value;
        }
    }

    /// <summary>
    /// Uses the same 100 ms unit as GeneralQueryResponseWindow, per its description, so a value of
    /// 10 means 1 s. It only sets the response time for last-member queries.
    /// </summary>
    internal class GetOltIPMulticastDomainProxyProvisioning_Response_LastMemQueryResponseWindowFieldDescriptor
        : FieldDescriptor<ushort, GetOltIPMulticastDomainProxyProvisioningResponseBase>
    {
        public GetOltIPMulticastDomainProxyProvisioning_Response_LastMemQueryResponseWindowFieldDescriptor()
            : base("LastMemQueryResponseWindow", "Last Mem Query Response Window", "When sending query, use this value as the maximum response time in the query message. (uints: 100ms)")
        {
        }

        public override ushort GetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent)
        {
            return parent.LastMemQueryResponseWindow;
        }

        public override void SetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent, ushort value)
        {
            parent.LastMemQueryResponseWindow = value;
        }
    }

    /// <summary>
    /// Retransmit count. It is a raw ushort copied between the response property and the framework.
    /// </summary>
    internal class GetOltIPMulticastDomainProxyProvisioning_Response_RexmitCountFieldDescriptor
        : FieldDescriptor<ushort, GetOltIPMulticastDomainProxyProvisioningResponseBase>
    {
        public GetOltIPMulticastDomainProxyProvisioning_Response_RexmitCountFieldDescriptor()
            : base("RexmitCount", "Rexmit Count", "Retransmit count")
        {
        }

        public override ushort GetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent)
        {
            return parent.RexmitCount;
        }

        public override void SetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent, ushort value)
        {
            parent.RexmitCount = value;
        }
    }

    /// <summary>
    /// Retransmit spacing. Its description states no unit, and the value passes through as stored.
    /// </summary>
    internal class GetOltIPMulticastDomainProxyProvisioning_Response_RexmitIntervalFieldDescriptor
        : FieldDescriptor<ushort, GetOltIPMulticastDomainProxyProvisioningResponseBase>
    {
        public GetOltIPMulticastDomainProxyProvisioning_Response_RexmitIntervalFieldDescriptor()
            : base("RexmitInterval", "Rexmit Interval", "Retransmit interval")
        {
        }

        public override ushort GetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent)
        {
            return parent.RexmitInterval;
        }

        public override void SetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent, ushort value)
        {
            parent.RexmitInterval = value;
        }
    }

    /// <summary>
    /// Typed as OltIgmpOptions rather than a number, so callers see the option type itself. The
    /// descriptor copies the value without testing or combining any flags.
    /// </summary>
    internal class GetOltIPMulticastDomainProxyProvisioning_Response_OptionBitsFieldDescriptor
        : FieldDescriptor<OltIgmpOptions, GetOltIPMulticastDomainProxyProvisioningResponseBase>
    {
        public GetOltIPMulticastDomainProxyProvisioning_Response_OptionBitsFieldDescriptor()
            : base("OptionBits", "Option Bits", "Optional behavior configuration")
        {
        }

        /// <summary>
        /// Returns the option value exactly as stored on the response base.
        /// </summary>
        public override OltIgmpOptions GetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent)
        {
            return parent.OptionBits;
        }

        public override void SetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent, OltIgmpOptions value)
        {
            parent.OptionBits = value;
        }
    }

    /// <summary>
    /// The IPv4 source address the proxy uses, held as an IpAddress. The getter and setter only
    /// move the reference or value; they do not parse or validate it.
    /// </summary>
    internal class GetOltIPMulticastDomainProxyProvisioning_Response_ProxyIPv4AddrFieldDescriptor
        : FieldDescriptor<IpAddress, GetOltIPMulticastDomainProxyProvisioningResponseBase>
    {
        public GetOltIPMulticastDomainProxyProvisioning_Response_ProxyIPv4AddrFieldDescriptor()
            : base("ProxyIPv4Addr", "Proxy I Pv4 Addr", "When proxy sends frames, uses this value as IP V4 address")
        {
        }

        public override IpAddress GetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent)
        {
            return parent.ProxyIPv4Addr;
        }

        public override void SetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent, IpAddress value)
        {
            parent.ProxyIPv4Addr = value;
        }
    }

    /// <summary>
    /// IPv6 counterpart, held as an Ipv6Address. It is the last entry in GetAllFields, so it ends
    /// the response field list.
    /// </summary>
    internal class GetOltIPMulticastDomainProxyProvisioning_Response_ProxyIPv6AddrFieldDescriptor
        : FieldDescriptor<Ipv6Address, GetOltIPMulticastDomainProxyProvisioningResponseBase>
    {
        public GetOltIPMulticastDomainProxyProvisioning_Response_ProxyIPv6AddrFieldDescriptor()
            : base("ProxyIPv6Addr", "Proxy I Pv6 Addr", "When proxy sends frames, uses this value as IP V6 address")
        {
        }

        /// <summary>
        /// Returns the stored IPv6 address with no conversion.
        /// </summary>
        public override Ipv6Address GetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent)
        {
            return parent.ProxyIPv6Addr;
        }

        public override void SetValue(GetOltIPMulticastDomainProxyProvisioningResponseBase parent, Ipv6Address value)
        {
            parent.ProxyIPv6Addr = value;
        }
    }
}
