/*
 * Ten descriptor classes describe fields of the GetTelbezo21SipParametersResponseBase message, one
 * class per field. Each binds a FieldDescriptor, typed to that field's value type, to the matching
 * property of the response. Each class passes three strings to the base constructor, and the first
 * is always the exact property name. Each overrides GetValue and SetValue as a direct read and a
 * direct write of that single property, so code that holds only a descriptor can copy a field into
 * or out of any response instance. The descriptors keep no state of their own; every value lives
 * on the response object passed into each call.
 */
namespace Ixnedex.Host.Messages
{
    using System;

    using Ixnedex.Host.MessageFramework;
    using Utilities;

    namespace Tip
    {
        /// <summary>
        /// The type argument IpAddress must match the property's type, because GetValue returns it
        /// and SetValue assigns it with no conversion.
        /// </summary>
        internal class GetTelbezo21SipParameters_Response_ActiveSipRegistrationServerIPFieldDescriptor : FieldDescriptor<Utilities.IpAddress, GetTelbezo21SipParametersResponseBase>
        {
            /// <summary>
            /// The first string equals the property name, but the compiler does not check it, so
            /// rename it together with the property.
            /// </summary>
            public GetTelbezo21SipParameters_Response_ActiveSipRegistrationServerIPFieldDescriptor()
                : base("ActiveSipRegistrationServerIP", "Active SIP Registration Server IP", "SIP Register Server IP")
            { }

            /// <summary>
            /// Reads the property exactly as stored on parent; a null parent throws
            /// NullReferenceException here.
            /// </summary>
            public override IpAddress GetValue(GetTelbezo21SipParametersResponseBase parent)
            {
                return parent.ActiveSipRegistrationServerIP;
            }

            /// <summary>
            /// This method does not check value itself, so a null IpAddress is handed to the
            /// property unchanged.
            /// </summary>
            public override void SetValue(GetTelbezo21SipParametersResponseBase parent, IpAddress value)
            {
                parent.ActiveSipRegistrationServerIP = value;
            }
        }
    }
    
    namespace Tip
    {
        /// <summary>
        /// Port fields are typed UInt16, so they hold 0 to 65535; a wider value cannot reach the
        /// property through this descriptor.
        /// </summary>
        internal class GetTelbezo21SipParameters_Response_ActiveSipRegistrationServerComPortFieldDescriptor : FieldDescriptor<UInt16, GetTelbezo21SipParametersResponseBase>
        {
            public GetTelbezo21SipParameters_Response_ActiveSipRegistrationServerComPortFieldDescriptor()
                : base("ActiveSipRegistrationServerComPort", "Active SIP Registration Server COM Port", "Active SIP registration server port number")
            { }

            public override UInt16 GetValue(GetTelbezo21SipParametersResponseBase parent)
            {
                return parent.ActiveSipRegistrationServerComPort;
            }

            public override void SetValue(GetTelbezo21SipParametersResponseBase parent, UInt16 value)
            {
                parent.ActiveSipRegistrationServerComPort = value;
            }
        }
    }
    
    namespace Tip
    {
        internal class GetTelbezo21SipParameters_Response_BackupSipRegIPFieldDescriptor : FieldDescriptor<Utilities.IpAddress, GetTelbezo21SipParametersResponseBase>
        {
            public GetTelbezo21SipParameters_Response_BackupSipRegIPFieldDescriptor()
                : base("BackupSipRegIP", "Backup SIP Registration Server IP", "Backup SIP Registration Server IP")
            { }

            /// <summary>
            /// Returns the backup registration address object held by parent, not a copy made here,
            /// so callers that change it change the response.
            /// </summary>
            public override IpAddress GetValue(GetTelbezo21SipParametersResponseBase parent)
            {
                return parent.BackupSipRegIP;
            }

            public override void SetValue(GetTelbezo21SipParametersResponseBase parent, IpAddress value)
            {
                parent.BackupSipRegIP = value;
            }
        }
    }
    
    namespace Tip
    {
        internal class GetTelbezo21SipParameters_Response_BackupSipRegComPortFieldDescriptor : FieldDescriptor<UInt16, GetTelbezo21SipParametersResponseBase>
        {
            public GetTelbezo21SipParameters_Response_BackupSipRegComPortFieldDescriptor()
                : base("BackupSipRegComPort", "Backup SIP Registration Server COM Port", "Backup SIP Registration Server Com Port Number")
            { }

            public override UInt16 GetValue(GetTelbezo21SipParametersResponseBase parent)
            {
                return parent.BackupSipRegComPort;
            }

            public override void SetValue(GetTelbezo21SipParametersResponseBase parent, UInt16 value)
            {
                parent.BackupSipRegComPort = value;
            }
        }
    }
    
    namespace Tip
    {
        /// <summary>
        /// The outbound server address pairs with the OutboundServerPort descriptor below; the two
        /// are read and written independently.
        /// </summary>
        internal class GetTelbezo21SipParameters_Response_OutboundServerIPFieldDescriptor : FieldDescriptor<Utilities.IpAddress, GetTelbezo21SipParametersResponseBase>
        {
            public GetTelbezo21SipParameters_Response_OutboundServerIPFieldDescriptor()
                : base("OutboundServerIP", "Outbound Server IP Address", "Out Bound Server IP")
            { }

            public override IpAddress GetValue(GetTelbezo21SipParametersResponseBase parent)
            {
                return parent.OutboundServerIP;
            }

            public override void SetValue(GetTelbezo21SipParametersResponseBase parent, IpAddress value)
            {
                parent.OutboundServerIP = value;
            }
        }
    }
    
    namespace Tip
    {
        internal class GetTelbezo21SipParameters_Response_OutboundServerPortFieldDescriptor : FieldDescriptor<UInt16, GetTelbezo21SipParametersResponseBase>
        {
            public GetTelbezo21SipParameters_Response_OutboundServerPortFieldDescriptor()
                : base("OutboundServerPort", "Outbound Server Port Number", "Out Bound Server Port Number")
            { }

            public override UInt16 GetValue(GetTelbezo21SipParametersResponseBase parent)
            {
                return parent.OutboundServerPort;
            }

            public override void SetValue(GetTelbezo21SipParametersResponseBase parent, UInt16 value)
            {
                parent.OutboundServerPort = value;
            }
        }
    }
    
    namespace Tip
    {
        /// <summary>
        /// This descriptor is typed UInt32, unlike the UInt16 ports and heartbeat fields, so the
        /// interval can go past 65535. For example, 3600 fits either width, but 100000 fits only
        /// here.
        /// </summary>
        internal class GetTelbezo21SipParameters_Response_SipRegistrationIntervalFieldDescriptor : FieldDescriptor<UInt32, GetTelbezo21SipParametersResponseBase>
        {
            public GetTelbezo21SipParameters_Response_SipRegistrationIntervalFieldDescriptor()
                : base("SipRegistrationInterval", "SIP Registration Interval", "Registration refresh cycle, unit is second, and the default value is 3600s")
            { }

            public override UInt32 GetValue(GetTelbezo21SipParametersResponseBase parent)
            {
                return parent.SipRegistrationInterval;
            }

            public override void SetValue(GetTelbezo21SipParametersResponseBase parent, UInt32 value)
            {
                parent.SipRegistrationInterval = value;
            }
        }
    }
    
    namespace Tip
    {
        /// <summary>
        /// It is declared with bool, while the overrides below are written with Boolean; both name
        /// System.Boolean, so the signatures still match the base.
        /// </summary>
        internal class GetTelbezo21SipParameters_Response_DisableHeartbeatSwitchFieldDescriptor : FieldDescriptor<bool, GetTelbezo21SipParametersResponseBase>
        {
            public GetTelbezo21SipParameters_Response_DisableHeartbeatSwitchFieldDescriptor()
                : base("DisableHeartbeatSwitch", "Disable Heartbeat Switch", "Disable Heartbeat Switch Feature")
            { }

            public override Boolean GetValue(GetTelbezo21SipParametersResponseBase parent)
            {
                return parent.DisableHeartbeatSwitch;
            }

            public override void SetValue(GetTelbezo21SipParametersResponseBase parent, Boolean value)
            {
                parent.DisableHeartbeatSwitch = value;
            }
        }
    }
    
    namespace Tip
    {
        /// <summary>
        /// The heartbeat cycle is 16-bit like the ports, which caps it at 65535 in whatever unit
        /// the response uses.
        /// </summary>
        internal class GetTelbezo21SipParameters_Response_HeartbeatCycleFieldDescriptor : FieldDescriptor<UInt16, GetTelbezo21SipParametersResponseBase>
        {
            public GetTelbezo21SipParameters_Response_HeartbeatCycleFieldDescriptor()
                : base("HeartbeatCycle", "Heartbeat Cycle", "Heartbeat Cycle")
            { }

            public override UInt16 GetValue(GetTelbezo21SipParametersResponseBase parent)
            {
                return parent.HeartbeatCycle;
            }

            public override void SetValue(GetTelbezo21SipParametersResponseBase parent, UInt16 value)
            {
                parent.HeartbeatCycle = value;
            }
        }
    }
    
    namespace Tip
    {
        /// <summary>
        /// Count and cycle are separate descriptors with separate properties, so setting one never
        /// changes the other.
        /// </summary>
        internal class GetTelbezo21SipParameters_Response_HeartbeatCountFieldDescriptor : FieldDescriptor<UInt16, GetTelbezo21SipParametersResponseBase>
        {
            public GetTelbezo21SipParameters_Response_HeartbeatCountFieldDescriptor()
                : base("HeartbeatCount", "Heartbeat Count", "Heartbeat Count")
            { }

            public override UInt16 GetValue(GetTelbezo21SipParametersResponseBase parent)
            {
                return parent.HeartbeatCount;
            }

            public override void SetValue(GetTelbezo21SipParametersResponseBase parent, UInt16 value)
            {
                // This is the last field descriptor here; each write replaces the count on parent
                // immediately, with no validation and no notification raised by this class.
                parent.HeartbeatCount = value;
            }
        }
    }
    
}
