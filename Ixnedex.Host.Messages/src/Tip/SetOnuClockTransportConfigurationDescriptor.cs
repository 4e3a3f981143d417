/*
 * Registers message 208 with the message framework. It ties the request and response types to a
 * name, a title and the ClockTransport category, and lists which fields form the ID, the request
 * and the response. Each field has its own small descriptor class that reads and writes one
 * property on a request, and for the MAC on a response too. This lets generic framework code get
 * and set values field by field without knowing the concrete message types. OnuMac is the only ID
 * field and the only response field, and the other five exist only in the request.
 */
using Ixnedex.Host.MessageFramework;
using System;
using System.Collections.Generic;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region Message Descriptor
    class SetOnuClockTransportConfigurationDescriptor : MessageDescriptor
    {
        public SetOnuClockTransportConfigurationDescriptor()
            : base(
            typeof(SetOnuClockTransportConfigurationRequest),
            typeof(SetOnuClockTransportConfigurationResponse),
            208, //Message ID
            "SetOnuClockTransportConfiguration", //Message Name
            "Set ONU Clock Transport Configuration", //Message title
            "", //Message Description
            Categories.ClockTransport
            )
        {
        }

        /// <summary>
        /// No converters are registered in either direction. Both properties return a new empty
        /// array on each read.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }
        /// <summary>
        /// Lists the fields in the same order the request's Pack writes them. Each call builds new
        /// descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new SetOnuClockTransportConfiguration_IDField_OnuMacFieldDescriptor(),
                new SetOnuClockTransportConfiguration_Request_LatencyAdjustmentFieldDescriptor(),
                new SetOnuClockTransportConfiguration_Request_InitializeClockTransportFirmwareFieldDescriptor(),
                new SetOnuClockTransportConfiguration_Request_TodTextOutputFieldDescriptor(),
                new SetOnuClockTransportConfiguration_Request_OnePpsPulseOutputFieldDescriptor(),
                new SetOnuClockTransportConfiguration_Request_RangeAllOnusFieldDescriptor(),

            };
        }

        /// <summary>
        /// OnuMac alone identifies the message. It is also the field SendResult compares against
        /// the response to detect a mismatch.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new SetOnuClockTransportConfiguration_IDField_OnuMacFieldDescriptor(),

            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new SetOnuClockTransportConfiguration_IDField_OnuMacFieldDescriptor(),
                new SetOnuClockTransportConfiguration_Request_LatencyAdjustmentFieldDescriptor(),
                new SetOnuClockTransportConfiguration_Request_InitializeClockTransportFirmwareFieldDescriptor(),
                new SetOnuClockTransportConfiguration_Request_TodTextOutputFieldDescriptor(),
                new SetOnuClockTransportConfiguration_Request_OnePpsPulseOutputFieldDescriptor(),
                new SetOnuClockTransportConfiguration_Request_RangeAllOnusFieldDescriptor(),

            };
        }

        /// <summary>
        /// The response carries only the MAC, which matches
        /// SetOnuClockTransportConfigurationResponse packing just those six bytes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new SetOnuClockTransportConfiguration_IDField_OnuMacFieldDescriptor(),

            };
        }

    }
    #endregion

    #region Field Descriptors
    #region IDField.OnuMacFieldDescriptor
    /// <summary>
    /// Typed over both the request and the response, so this one descriptor serves in GetIDFields,
    /// GetRequestFields and GetResponseFields. The first base argument matches the property name.
    /// </summary>
    class SetOnuClockTransportConfiguration_IDField_OnuMacFieldDescriptor : FieldDescriptor<MacAddress, SetOnuClockTransportConfigurationRequest, SetOnuClockTransportConfigurationResponse>
    {
        public SetOnuClockTransportConfiguration_IDField_OnuMacFieldDescriptor()
            : base("OnuMac", "ONU MAC", "ONU MAC address")
        {
        }

        public override MacAddress GetValue(SetOnuClockTransportConfigurationRequest parent)
        {
            return parent.OnuMac;
        }

        /// <summary>
        /// Assigns through the request's OnuMac setter, so a null value throws
        /// ArgumentNullException there.
        /// </summary>
        public override void SetValue(SetOnuClockTransportConfigurationRequest parent, MacAddress value)
        {
            parent.OnuMac = value;
        }

        public override MacAddress GetValue(SetOnuClockTransportConfigurationResponse parent)
        {
            return parent.OnuMac;
        }

        /// <summary>
        /// Goes through the response's setter, which applies the same null rejection and
        /// change-only notification.
        /// </summary>
        public override void SetValue(SetOnuClockTransportConfigurationResponse parent, MacAddress value)
        {
            parent.OnuMac = value;
        }
    }
    #endregion

    #region Request.LatencyAdjustmentFieldDescriptor
    /// <summary>
    /// Typed over the request only, because the response has no latency field. The description text
    /// names the unit, but the value is passed through unchanged, with no range check here or in
    /// the request setter.
    /// </summary>
    class SetOnuClockTransportConfiguration_Request_LatencyAdjustmentFieldDescriptor : FieldDescriptor<int, SetOnuClockTransportConfigurationRequest>
    {
        public SetOnuClockTransportConfiguration_Request_LatencyAdjustmentFieldDescriptor()
            : base("LatencyAdjustment", "Latency Adjustment", "ONU side latency adjustment in the unit of TQ/2\r\n(0 = TK14E3 and 1PPS destination in point-blank range*)")
        {
        }

        public override int GetValue(SetOnuClockTransportConfigurationRequest parent)
        {
            return parent.LatencyAdjustment;
        }

        public override void SetValue(SetOnuClockTransportConfigurationRequest parent, int value)
        {
            parent.LatencyAdjustment = value;
        }
    }
    #endregion

    #region Request.InitializeClockTransportFirmwareFieldDescriptor
    /// <summary>
    /// Like the other flag descriptors, this one is bound to the request only and forwards straight
    /// to the property, whose setter raises PropertyChanged only on a change.
    /// </summary>
    class SetOnuClockTransportConfiguration_Request_InitializeClockTransportFirmwareFieldDescriptor : FieldDescriptor<bool, SetOnuClockTransportConfigurationRequest>
    {
        public SetOnuClockTransportConfiguration_Request_InitializeClockTransportFirmwareFieldDescriptor()
            : base("InitializeClockTransportFirmware", "Initialize Clock Transport Firmware", "Whether or not to initialize the ONU clock transport firmware")
        {
        }

        public override bool GetValue(SetOnuClockTransportConfigurationRequest parent)
        {
            return parent.InitializeClockTransportFirmware;
        }

        public override void SetValue(SetOnuClockTransportConfigurationRequest parent, bool value)
        {
            parent.InitializeClockTransportFirmware = value;
        }
    }
    #endregion

    #region Request.TodTextOutputFieldDescriptor
    class SetOnuClockTransportConfiguration_Request_TodTextOutputFieldDescriptor : FieldDescriptor<bool, SetOnuClockTransportConfigurationRequest>
    {
        public SetOnuClockTransportConfiguration_Request_TodTextOutputFieldDescriptor()
            : base("TodTextOutput", "TOD Text Output", "Whether or not to enable TOD text output")
        {
        }

        public override bool GetValue(SetOnuClockTransportConfigurationRequest parent)
        {
            return parent.TodTextOutput;
        }

        public override void SetValue(SetOnuClockTransportConfigurationRequest parent, bool value)
        {
            parent.TodTextOutput = value;
        }
    }
    #endregion

    #region Request.OnePpsPulseOutputFieldDescriptor
    class SetOnuClockTransportConfiguration_Request_OnePpsPulseOutputFieldDescriptor : FieldDescriptor<bool, SetOnuClockTransportConfigurationRequest>
    {
        public SetOnuClockTransportConfiguration_Request_OnePpsPulseOutputFieldDescriptor()
            : base("OnePpsPulseOutput", "One PPS Pulse Output", "Whether or not to enable 1 PPS pulse output")
        {
        }

        public override bool GetValue(SetOnuClockTransportConfigurationRequest parent)
        {
            return parent.OnePpsPulseOutput;
        }

        public override void SetValue(SetOnuClockTransportConfigurationRequest parent, bool value)
        {
            parent.OnePpsPulseOutput = value;
        }
    }
    #endregion

    #region Request.RangeAllOnusFieldDescriptor
    /// <summary>
    /// Its description says that true ranges all ONUs instead of only the specified one. The
    /// request carries the MAC either way.
    /// </summary>
    class SetOnuClockTransportConfiguration_Request_RangeAllOnusFieldDescriptor : FieldDescriptor<bool, SetOnuClockTransportConfigurationRequest>
    {
        public SetOnuClockTransportConfiguration_Request_RangeAllOnusFieldDescriptor()
            : base("RangeAllOnus", "Range All ONUs", "Whether or not to range all ONUs instead of specified ONU only")
        {
        }

        public override bool GetValue(SetOnuClockTransportConfigurationRequest parent)
        {
            return parent.RangeAllOnus;
        }

        public override void SetValue(SetOnuClockTransportConfigurationRequest parent, bool value)
        {
            parent.RangeAllOnus = value;
        }
    }
    #endregion
    #endregion
}
