/*
 * Binds the fields of the get-IGMP-parameters response, from the start query interval through the
 * option bits, to FieldDescriptor objects. Each class passes three strings to the base constructor
 * and overrides GetValue and SetValue. The strings are a key equal to the property name, a spaced
 * display label and a help text. The overrides read and write the same-named property of a
 * GetIgmpParametersResponseBase. The first generic argument fixes the value type each descriptor
 * handles, so code holding a descriptor can move a field's value without naming the property. The
 * classes keep no state of their own; all data lives on the parent passed to each call.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Descriptor for the 16-bit StartQueryInterval; its key string matches the property name, the
    /// same convention every descriptor in this file follows.
    /// </summary>
    class GetIgmpParameters_Response_StartQueryIntervalFieldDescriptor : FieldDescriptor<UInt16, GetIgmpParametersResponseBase>
    {
        /// <summary>
        /// The base receives, in order, the key, the display label and the help text.
        /// </summary>
        public GetIgmpParameters_Response_StartQueryIntervalFieldDescriptor()
            : base("StartQueryInterval", "Start Query Interval", "How often to send startup queries")
        {
        }
        /// <summary>
        /// Reads straight from the parent with no conversion, so the result is whatever the
        /// response holds, zero included.
        /// </summary>
        public override UInt16 GetValue(GetIgmpParametersResponseBase parent)
        {
            return parent.StartQueryInterval;
        }
        /// <summary>
        /// Writes straight into the parent; any 16-bit value is accepted, as no range check happens
        /// here.
        /// </summary>
        public override void SetValue(GetIgmpParametersResponseBase parent, UInt16 value)
        {
            parent.StartQueryInterval = value;
        }
    }


    /// <summary>
    /// Descriptor for the 16-bit LastMemQueryCount, read and written on the parent without
    /// conversion.
    /// </summary>
    class GetIgmpParameters_Response_LastMemQueryCountFieldDescriptor : FieldDescriptor<UInt16, GetIgmpParametersResponseBase>
    {
        public GetIgmpParameters_Response_LastMemQueryCountFieldDescriptor()
            : base("LastMemQueryCount", "Last Mem Query Count", "How many queries to send after a leave")
        {
        }
        public override UInt16 GetValue(GetIgmpParametersResponseBase parent)
        {
            return parent.LastMemQueryCount;
        }
        public override void SetValue(GetIgmpParametersResponseBase parent, UInt16 value)
        {
            parent.LastMemQueryCount = value;
        }
    }


    /// <summary>
    /// Descriptor for the 16-bit LastMemQueryInterval, read and written on the parent without
    /// conversion.
    /// </summary>
    class GetIgmpParameters_Response_LastMemQueryIntervalFieldDescriptor : FieldDescriptor<UInt16, GetIgmpParametersResponseBase>
    {
        public GetIgmpParameters_Response_LastMemQueryIntervalFieldDescriptor()
            : base("LastMemQueryInterval", "Last Mem Query Interval", "Frequency of LMQC queries")
        {
        }
        public override UInt16 GetValue(GetIgmpParametersResponseBase parent)
        {
            return parent.LastMemQueryInterval;
        }
        public override void SetValue(GetIgmpParametersResponseBase parent, UInt16 value)
        {
            parent.LastMemQueryInterval = value;
        }
    }


    /// <summary>
    /// Descriptor for the 16-bit LastMemQueryResponseWindow; the help text gives its unit as 100
    /// ms, so a stored 10 stands for a one-second maximum response time.
    /// </summary>
    class GetIgmpParameters_Response_LastMemQueryResponseWindowFieldDescriptor : FieldDescriptor<UInt16, GetIgmpParametersResponseBase>
    {
        public GetIgmpParameters_Response_LastMemQueryResponseWindowFieldDescriptor()
            : base("LastMemQueryResponseWindow", "Last Mem Query Response Window", "When sending query, use this value as the maximum response time in the query message. (uints: 100ms)")
        {
        }
        public override UInt16 GetValue(GetIgmpParametersResponseBase parent)
        {
            return parent.LastMemQueryResponseWindow;
        }
        public override void SetValue(GetIgmpParametersResponseBase parent, UInt16 value)
        {
            parent.LastMemQueryResponseWindow = value;
        }
    }


    /// <summary>
    /// Descriptor for the 16-bit RexmitCount, read and written on the parent without conversion.
    /// </summary>
    class GetIgmpParameters_Response_RexmitCountFieldDescriptor : FieldDescriptor<UInt16, GetIgmpParametersResponseBase>
    {
        public GetIgmpParameters_Response_RexmitCountFieldDescriptor()
            : base("RexmitCount", "Rexmit Count", "")
        {
        }
        public override UInt16 GetValue(GetIgmpParametersResponseBase parent)
        {
            return parent.RexmitCount;
        }
        public override void SetValue(GetIgmpParametersResponseBase parent, UInt16 value)
        {
            parent.RexmitCount = value;
        }
    }


    /// <summary>
    /// Descriptor for the 16-bit RexmitInterval, read and written on the parent without conversion.
    /// </summary>
    class GetIgmpParameters_Response_RexmitIntervalFieldDescriptor : FieldDescriptor<UInt16, GetIgmpParametersResponseBase>
    {
        public GetIgmpParameters_Response_RexmitIntervalFieldDescriptor()
            : base("RexmitInterval", "Rexmit Interval", "")
        {
        }
        public override UInt16 GetValue(GetIgmpParametersResponseBase parent)
        {
            return parent.RexmitInterval;
        }
        public override void SetValue(GetIgmpParametersResponseBase parent, UInt16 value)
        {
            parent.RexmitInterval = value;
        }
    }


    /// <summary>
    /// Descriptor whose value is a VlanTag structure rather than a number; GetValue and SetValue
    /// hand the object over as the parent holds it.
    /// </summary>
    class GetIgmpParameters_Response_VlanTagFieldDescriptor : FieldDescriptor<VlanTag, GetIgmpParametersResponseBase>
    {
        public GetIgmpParameters_Response_VlanTagFieldDescriptor()
            : base("VlanTag", "Vlan Tag", "Do not use, instead use IGMP VLAN configuration message. Set to 0")
        {
        }
        public override VlanTag GetValue(GetIgmpParametersResponseBase parent)
        {
            return parent.VlanTag;
        }
        public override void SetValue(GetIgmpParametersResponseBase parent, VlanTag value)
        {
            parent.VlanTag = value;
        }
    }


    /// <summary>
    /// Descriptor for the 16-bit NumQueues, read and written on the parent without conversion.
    /// </summary>
    class GetIgmpParameters_Response_NumQueuesFieldDescriptor : FieldDescriptor<UInt16, GetIgmpParametersResponseBase>
    {
        public GetIgmpParameters_Response_NumQueuesFieldDescriptor()
            : base("NumQueues", "Num Queues", "Number of queues to dedicate to multicast traffic")
        {
        }
        public override UInt16 GetValue(GetIgmpParametersResponseBase parent)
        {
            return parent.NumQueues;
        }
        public override void SetValue(GetIgmpParametersResponseBase parent, UInt16 value)
        {
            parent.NumQueues = value;
        }
    }


    /// <summary>
    /// Descriptor for MinBw, one of the two 32-bit fields here; the other numeric fields are
    /// 16-bit.
    /// </summary>
    class GetIgmpParameters_Response_MinBwFieldDescriptor : FieldDescriptor<UInt32, GetIgmpParametersResponseBase>
    {
        public GetIgmpParameters_Response_MinBwFieldDescriptor()
            : base("MinBw", "Min Bw", "Minimum bandwidth part of SLA")
        {
        }
        public override UInt32 GetValue(GetIgmpParametersResponseBase parent)
        {
            return parent.MinBw;
        }
        public override void SetValue(GetIgmpParametersResponseBase parent, UInt32 value)
        {
            parent.MinBw = value;
        }
    }


    /// <summary>
    /// Descriptor for the 32-bit MaxAllowedBw; it is set independently of MinBw, with no comparison
    /// between the two.
    /// </summary>
    class GetIgmpParameters_Response_MaxAllowedBwFieldDescriptor : FieldDescriptor<UInt32, GetIgmpParametersResponseBase>
    {
        public GetIgmpParameters_Response_MaxAllowedBwFieldDescriptor()
            : base("MaxAllowedBw", "Max Allowed Bw", "Maximum bandwidth part of SLA")
        {
        }
        public override UInt32 GetValue(GetIgmpParametersResponseBase parent)
        {
            return parent.MaxAllowedBw;
        }
        public override void SetValue(GetIgmpParametersResponseBase parent, UInt32 value)
        {
            parent.MaxAllowedBw = value;
        }
    }


    /// <summary>
    /// Descriptor whose value is the DelayMode enum; elsewhere this enum travels on the wire as 16
    /// bits.
    /// </summary>
    class GetIgmpParameters_Response_DelayModeFieldDescriptor : FieldDescriptor<DelayMode, GetIgmpParametersResponseBase>
    {
        public GetIgmpParameters_Response_DelayModeFieldDescriptor()
            : base("DelayMode", "Delay Mode", "SLA delay mode for IGMP multicast FIFOs")
        {
        }
        public override DelayMode GetValue(GetIgmpParametersResponseBase parent)
        {
            return parent.DelayMode;
        }
        public override void SetValue(GetIgmpParametersResponseBase parent, DelayMode value)
        {
            parent.DelayMode = value;
        }
    }


    /// <summary>
    /// Descriptor for the 16-bit MaxBurst, read and written on the parent without conversion.
    /// </summary>
    class GetIgmpParameters_Response_MaxBurstFieldDescriptor : FieldDescriptor<UInt16, GetIgmpParametersResponseBase>
    {
        public GetIgmpParameters_Response_MaxBurstFieldDescriptor()
            : base("MaxBurst", "Max Burst", "Maximum burst part of SLA")
        {
        }
        public override UInt16 GetValue(GetIgmpParametersResponseBase parent)
        {
            return parent.MaxBurst;
        }
        public override void SetValue(GetIgmpParametersResponseBase parent, UInt16 value)
        {
            parent.MaxBurst = value;
        }
    }


    /// <summary>
    /// Descriptor whose value is an IpAddress structure, passed between caller and parent as the
    /// parent holds it.
    /// </summary>
    class GetIgmpParameters_Response_ProxyIpAddrFieldDescriptor : FieldDescriptor<IpAddress, GetIgmpParametersResponseBase>
    {
        public GetIgmpParameters_Response_ProxyIpAddrFieldDescriptor()
            : base("ProxyIpAddr", "Proxy IP Addr", "When proxy sends frames, uses this value as IP address")
        {
        }
        public override IpAddress GetValue(GetIgmpParametersResponseBase parent)
        {
            return parent.ProxyIpAddr;
        }
        public override void SetValue(GetIgmpParametersResponseBase parent, IpAddress value)
        {
            parent.ProxyIpAddr = value;
        }
    }


    /// <summary>
    /// Descriptor for the OltIgmpOptions value; the persistent IGMP parameters class packs it as 16
    /// bits.
    /// </summary>
    class GetIgmpParameters_Response_OptionBitsFieldDescriptor : FieldDescriptor<OltIgmpOptions, GetIgmpParametersResponseBase>
    {
        public GetIgmpParameters_Response_OptionBitsFieldDescriptor()
            : base("OptionBits", "Option Bits", "Optional behavior configuration")
        {
        }
        public override OltIgmpOptions GetValue(GetIgmpParametersResponseBase parent)
        {
            return parent.OptionBits;
        }
        /// <summary>
        /// Replaces the whole options value at once; there is no per-option setter.
        /// </summary>
        public override void SetValue(GetIgmpParametersResponseBase parent, OltIgmpOptions value)
        {
            parent.OptionBits = value;
        }
    }

}
