/*
 * Describes the GetOnuRstpStatusLegacy message to the message framework. The descriptor pairs
 * GetOnuRstpStatusLegacyRequest with GetOnuRstpStatusLegacyResponse under message id 196 and hands
 * out field descriptors grouped as ID, request, response and all fields. Each field descriptor is
 * a small class whose GetValue and SetValue forward to one property of the request or response.
 * Writes therefore go through the property setters with their null, bounds and change-notification
 * rules. OnuMac is the only field shared by request and response, and PortsCount is read-only
 * because it is derived from Ports.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Pairs the request and response types under id 196, the value the response returns as its
    /// MessageID, and places the message in Categories.Rstp.
    /// </summary>
    internal class GetOnuRstpStatusLegacyDescriptor : MessageDescriptor
    {
        public  GetOnuRstpStatusLegacyDescriptor() : base(typeof(GetOnuRstpStatusLegacyRequest), typeof(GetOnuRstpStatusLegacyResponse), 196, "GetOnuRstpStatusLegacy", "Get ONU RSTP Status (Legacy)", "Get ONU RSTP status -- legacy/deprecated version", Categories.Rstp)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Neither direction has converters; an empty array is returned instead of null, so
                // callers can enumerate the result directly.
                return new IMessageConverter[] {};
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {};
            }
        }

        /// <summary>
        /// Returns twelve descriptors in the order the response packs its fields, starting with the
        /// OnuMac ID field; a new array and new descriptor instances are built on every call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] allFields = new IFieldDescriptor[12];
            allFields[0] = new GetOnuRstpStatusLegacy_IDField_OnuMacFieldDescriptor();
            allFields[1] = new GetOnuRstpStatusLegacy_Response_TimeSinceTopologyChangeFieldDescriptor();
            allFields[2] = new GetOnuRstpStatusLegacy_Response_TopologyChangesSinceLastResetFieldDescriptor();
            allFields[3] = new GetOnuRstpStatusLegacy_Response_DesignatedRootIdFieldDescriptor();
            allFields[4] = new GetOnuRstpStatusLegacy_Response_RootCostFieldDescriptor();
            allFields[5] = new GetOnuRstpStatusLegacy_Response_RootPortNumberFieldDescriptor();
            allFields[6] = new GetOnuRstpStatusLegacy_Response_MaxAgeFieldDescriptor();
            allFields[7] = new GetOnuRstpStatusLegacy_Response_HelloTimeFieldDescriptor();
            allFields[8] = new GetOnuRstpStatusLegacy_Response_ForwardDelayFieldDescriptor();
            allFields[9] = new GetOnuRstpStatusLegacy_Response_HoldTimeFieldDescriptor();
            // PortsCount is listed next to Ports even though its descriptor cannot set a value.
            allFields[10] = new GetOnuRstpStatusLegacy_Response_PortsCountFieldDescriptor();
            allFields[11] = new GetOnuRstpStatusLegacy_Response_PortsFieldDescriptor();
            return allFields;
        }
        /// <summary>
        /// OnuMac is the only ID field, and the same descriptor class serves both request and
        /// response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] idFields = new IFieldDescriptor[1];
            idFields[0] = new GetOnuRstpStatusLegacy_IDField_OnuMacFieldDescriptor();
            return idFields;
        }

        /// <summary>
        /// The request carries only OnuMac, the same single field as the ID set.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] requestFields = new IFieldDescriptor[1];
            requestFields[0] = new GetOnuRstpStatusLegacy_IDField_OnuMacFieldDescriptor();
            return requestFields;
        }

        /// <summary>
        /// Matches GetAllFields in content and order, because the response carries every field of
        /// the message, including the ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] responseFields = new IFieldDescriptor[12];
            responseFields[0] = new GetOnuRstpStatusLegacy_IDField_OnuMacFieldDescriptor();
            responseFields[1] = new GetOnuRstpStatusLegacy_Response_TimeSinceTopologyChangeFieldDescriptor();
            responseFields[2] = new GetOnuRstpStatusLegacy_Response_TopologyChangesSinceLastResetFieldDescriptor();
            responseFields[3] = new GetOnuRstpStatusLegacy_Response_DesignatedRootIdFieldDescriptor();
            responseFields[4] = new GetOnuRstpStatusLegacy_Response_RootCostFieldDescriptor();
            responseFields[5] = new GetOnuRstpStatusLegacy_Response_RootPortNumberFieldDescriptor();
            responseFields[6] = new GetOnuRstpStatusLegacy_Response_MaxAgeFieldDescriptor();
            responseFields[7] = new GetOnuRstpStatusLegacy_Response_HelloTimeFieldDescriptor();
            responseFields[8] = new GetOnuRstpStatusLegacy_Response_ForwardDelayFieldDescriptor();
            responseFields[9] = new GetOnuRstpStatusLegacy_Response_HoldTimeFieldDescriptor();
            responseFields[10] = new GetOnuRstpStatusLegacy_Response_PortsCountFieldDescriptor();
            responseFields[11] = new GetOnuRstpStatusLegacy_Response_PortsFieldDescriptor();
            return responseFields;
        }
    }

    /// <summary>
    /// The three-type-parameter FieldDescriptor lets one descriptor read and write OnuMac on both
    /// request and response; each SetValue goes through the property setter, which rejects null.
    /// </summary>
    internal class GetOnuRstpStatusLegacy_IDField_OnuMacFieldDescriptor : FieldDescriptor<MacAddress, GetOnuRstpStatusLegacyRequest, GetOnuRstpStatusLegacyResponse>
    {
        /// <summary>
        /// The first string equals the property name on both message classes, as it does in every
        /// descriptor below.
        /// </summary>
        public GetOnuRstpStatusLegacy_IDField_OnuMacFieldDescriptor() : base("OnuMac", "ONU MAC", "Target ONU MAC address")
        {
        }

        public override MacAddress GetValue(GetOnuRstpStatusLegacyRequest parent)
        {
            return parent.OnuMac;
        }
        public override void SetValue(GetOnuRstpStatusLegacyRequest parent, MacAddress value)
        {
            parent.OnuMac = value;
        }

        public override MacAddress GetValue(GetOnuRstpStatusLegacyResponse parent)
        {
            return parent.OnuMac;
        }
        public override void SetValue(GetOnuRstpStatusLegacyResponse parent, MacAddress value)
        {
            parent.OnuMac = value;
        }
    }

    /// <summary>
    /// Each response-only descriptor forwards GetValue and SetValue to one property of
    /// GetOnuRstpStatusLegacyResponse, so writes get that property's equality check and
    /// PropertyChanged notification; the generic argument matches the property type, here UInt32.
    /// </summary>
    internal class GetOnuRstpStatusLegacy_Response_TimeSinceTopologyChangeFieldDescriptor : FieldDescriptor<UInt32,GetOnuRstpStatusLegacyResponse>
    {
        public GetOnuRstpStatusLegacy_Response_TimeSinceTopologyChangeFieldDescriptor() : base("TimeSinceTopologyChange", "Time Since Topology Change", "Time since topology change (x 10ms)")
        {
        }

        public override UInt32 GetValue(GetOnuRstpStatusLegacyResponse parent)
        {
            return parent.TimeSinceTopologyChange;
        }
        public override void SetValue(GetOnuRstpStatusLegacyResponse parent, UInt32 value)
        {
            parent.TimeSinceTopologyChange = value;
        }
    }

    internal class GetOnuRstpStatusLegacy_Response_TopologyChangesSinceLastResetFieldDescriptor : FieldDescriptor<UInt32,GetOnuRstpStatusLegacyResponse>
    {
        public GetOnuRstpStatusLegacy_Response_TopologyChangesSinceLastResetFieldDescriptor() : base("TopologyChangesSinceLastReset", "Topology Changes Since Last Reset", "Topology changes since last reset")
        {
        }

        public override UInt32 GetValue(GetOnuRstpStatusLegacyResponse parent)
        {
            return parent.TopologyChangesSinceLastReset;
        }
        public override void SetValue(GetOnuRstpStatusLegacyResponse parent, UInt32 value)
        {
            parent.TopologyChangesSinceLastReset = value;
        }
    }

    /// <summary>
    /// UInt64 here because DesignatedRootId is packed as eight bytes; the next six descriptors use
    /// UInt16, matching their two-byte fields.
    /// </summary>
    internal class GetOnuRstpStatusLegacy_Response_DesignatedRootIdFieldDescriptor : FieldDescriptor<UInt64,GetOnuRstpStatusLegacyResponse>
    {
        public GetOnuRstpStatusLegacy_Response_DesignatedRootIdFieldDescriptor() : base("DesignatedRootId", "Designated Root ID", "Designated root ID (priority + MAC address)")
        {
        }

        public override UInt64 GetValue(GetOnuRstpStatusLegacyResponse parent)
        {
            return parent.DesignatedRootId;
        }
        public override void SetValue(GetOnuRstpStatusLegacyResponse parent, UInt64 value)
        {
            parent.DesignatedRootId = value;
        }
    }

    internal class GetOnuRstpStatusLegacy_Response_RootCostFieldDescriptor : FieldDescriptor<UInt16,GetOnuRstpStatusLegacyResponse>
    {
        public GetOnuRstpStatusLegacy_Response_RootCostFieldDescriptor() : base("RootCost", "Root Cost", "Root cost")
        {
        }

        public override UInt16 GetValue(GetOnuRstpStatusLegacyResponse parent)
        {
            return parent.RootCost;
        }
        public override void SetValue(GetOnuRstpStatusLegacyResponse parent, UInt16 value)
        {
            parent.RootCost = value;
        }
    }

    internal class GetOnuRstpStatusLegacy_Response_RootPortNumberFieldDescriptor : FieldDescriptor<UInt16,GetOnuRstpStatusLegacyResponse>
    {
        public GetOnuRstpStatusLegacy_Response_RootPortNumberFieldDescriptor() : base("RootPortNumber", "Root Port Number", "Root port number")
        {
        }

        public override UInt16 GetValue(GetOnuRstpStatusLegacyResponse parent)
        {
            return parent.RootPortNumber;
        }
        public override void SetValue(GetOnuRstpStatusLegacyResponse parent, UInt16 value)
        {
            parent.RootPortNumber = value;
        }
    }

    internal class GetOnuRstpStatusLegacy_Response_MaxAgeFieldDescriptor : FieldDescriptor<UInt16,GetOnuRstpStatusLegacyResponse>
    {
        public GetOnuRstpStatusLegacy_Response_MaxAgeFieldDescriptor() : base("MaxAge", "Max Age", "Maximum age (x 10ms)")
        {
        }

        public override UInt16 GetValue(GetOnuRstpStatusLegacyResponse parent)
        {
            return parent.MaxAge;
        }
        public override void SetValue(GetOnuRstpStatusLegacyResponse parent, UInt16 value)
        {
            parent.MaxAge = value;
        }
    }

    internal class GetOnuRstpStatusLegacy_Response_HelloTimeFieldDescriptor : FieldDescriptor<UInt16,GetOnuRstpStatusLegacyResponse>
    {
        public GetOnuRstpStatusLegacy_Response_HelloTimeFieldDescriptor() : base("HelloTime", "Hello Time", "Hello time (x 10ms)")
        {
        }

        public override UInt16 GetValue(GetOnuRstpStatusLegacyResponse parent)
        {
            return parent.HelloTime;
        }
        public override void SetValue(GetOnuRstpStatusLegacyResponse parent, UInt16 value)
        {
            parent.HelloTime = value;
        }
    }

    internal class GetOnuRstpStatusLegacy_Response_ForwardDelayFieldDescriptor : FieldDescriptor<UInt16,GetOnuRstpStatusLegacyResponse>
    {
        public GetOnuRstpStatusLegacy_Response_ForwardDelayFieldDescriptor() : base("ForwardDelay", "Forward Delay", "Forward delay (x 10ms)")
        {
        }

        public override UInt16 GetValue(GetOnuRstpStatusLegacyResponse parent)
        {
            return parent.ForwardDelay;
        }
        public override void SetValue(GetOnuRstpStatusLegacyResponse parent, UInt16 value)
        {
            parent.ForwardDelay = value;
        }
    }

    internal class GetOnuRstpStatusLegacy_Response_HoldTimeFieldDescriptor : FieldDescriptor<UInt16,GetOnuRstpStatusLegacyResponse>
    {
        public GetOnuRstpStatusLegacy_Response_HoldTimeFieldDescriptor() : base("HoldTime", "Hold Time", "Hold time")
        {
        }

        public override UInt16 GetValue(GetOnuRstpStatusLegacyResponse parent)
        {
            return parent.HoldTime;
        }
        public override void SetValue(GetOnuRstpStatusLegacyResponse parent, UInt16 value)
        {
            parent.HoldTime = value;
        }
    }

    /// <summary>
    /// Has no SetValue override; CanSetValue returns false because the count is derived from Ports
    /// and changes only when the list does.
    /// </summary>
    internal class GetOnuRstpStatusLegacy_Response_PortsCountFieldDescriptor : FieldDescriptor<byte, GetOnuRstpStatusLegacyResponse>
    {
        public GetOnuRstpStatusLegacy_Response_PortsCountFieldDescriptor()
            : base("PortsCount", "Ports Count", "Number of elements in Ports")
        {
        }

        public override bool CanSetValue
        {
            get { return false; }
        }

        public override byte GetValue(GetOnuRstpStatusLegacyResponse parent)
        {
            // Computed from Ports.Count at read time, so it always reflects the current list.
            return parent.PortsCount;
        }
    }

    internal class GetOnuRstpStatusLegacy_Response_PortsFieldDescriptor : FieldDescriptor<BoundedList<Structures.OnuRstpStatusPort>, GetOnuRstpStatusLegacyResponse>
    {
        public GetOnuRstpStatusLegacy_Response_PortsFieldDescriptor()
            : base("Ports", "Ports", "Port information")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // The only non-null argument is a fresh PortsCount descriptor, the field that reports
            // this list's length and is packed as the byte before the entries.
            return new ListFieldInfo<Structures.OnuRstpStatusPort>(null, null, new GetOnuRstpStatusLegacy_Response_PortsCountFieldDescriptor(), null);
        }

        public override BoundedList<Structures.OnuRstpStatusPort> GetValue(GetOnuRstpStatusLegacyResponse parent)
        {
            return parent.Ports;
        }

        /// <summary>
        /// Goes through the response's Ports setter, so a list whose MinimumEntries or
        /// MaximumEntries differ from the current list throws ArgumentException, and null throws
        /// ArgumentNullException.
        /// </summary>
        public override void SetValue(GetOnuRstpStatusLegacyResponse parent,BoundedList<Structures.OnuRstpStatusPort> value)
        {
             parent.Ports = value;
        }
    }
}
