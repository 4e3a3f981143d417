using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;
namespace Ixnedex.Host.Messages.Version1
{
  /// <summary>
  /// This class provides getter / setter access to field Mode
  /// in the GetLayer3DhcpParametersResponse message type
  /// </summary>
  internal class GetLayer3DhcpParameters_Response_ModeFieldDescriptor
    : FieldDescriptor<OltL3Mode, GetLayer3DhcpParametersResponseBase>
  {
    /// <summary>
    /// Initializing constructor
    /// </summary>
    public GetLayer3DhcpParameters_Response_ModeFieldDescriptor()
      : base("Mode","Mode", "Layer 3 mode bits")
    {
    }

    /// <summary>
    /// Returns values for the Mode field
    /// </summary>
    /// <param name="parent">Message instance containing the field value</param>
    /// <returns>Mode value</returns>
    public override OltL3Mode GetValue(GetLayer3DhcpParametersResponseBase parent)
    {
      // Reads straight from the message instance. The descriptor holds no state of its own.
      return parent.Mode;
    } 

    /// <summary>
    /// Set values for the Mode field
    /// </summary>
    /// <param name="parent">Message instance to set value for</param>
    /// <param name="value">New Field value</param>
    public override void SetValue(GetLayer3DhcpParametersResponseBase parent, OltL3Mode value)
    {
      // Writes straight to the message with no range check. Whatever validation exists lies in the
      // Mode property itself.
      parent.Mode = value;
    }
  }
  /// <summary>
  /// This class provides getter / setter access to field MaxLearnedIps
  /// in the GetLayer3DhcpParametersResponse message type
  /// </summary>
  internal class GetLayer3DhcpParameters_Response_MaxLearnedIpsFieldDescriptor
    : FieldDescriptor<ushort, GetLayer3DhcpParametersResponseBase>
  {
    /// <summary>
    /// Initializing constructor
    /// </summary>
    public GetLayer3DhcpParameters_Response_MaxLearnedIpsFieldDescriptor()
      : base("MaxLearnedIps","Max Learned Ips", "Maxmimum number of learned IP addresses")
    {
    }

    /// <summary>
    /// Returns values for the MaxLearnedIps field
    /// </summary>
    /// <param name="parent">Message instance containing the field value</param>
    /// <returns>MaxLearnedIps value</returns>
    public override ushort GetValue(GetLayer3DhcpParametersResponseBase parent)
    {
      // A ushort field, so values range from 0 to 65535.
      return parent.MaxLearnedIps;
    } 

    /// <summary>
    /// Set values for the MaxLearnedIps field
    /// </summary>
    /// <param name="parent">Message instance to set value for</param>
    /// <param name="value">New Field value</param>
    public override void SetValue(GetLayer3DhcpParametersResponseBase parent, ushort value)
    {
      // The value is stored as given. The descriptor enforces no upper bound.
      parent.MaxLearnedIps = value;
    }
  }
  /// <summary>
  /// This class provides getter / setter access to field TimerInterval
  /// in the GetLayer3DhcpParametersResponse message type
  /// </summary>
  internal class GetLayer3DhcpParameters_Response_TimerIntervalFieldDescriptor
    : FieldDescriptor<ushort, GetLayer3DhcpParametersResponseBase>
  {
    /// <summary>
    /// Initializing constructor
    /// </summary>
    public GetLayer3DhcpParameters_Response_TimerIntervalFieldDescriptor()
      : base("TimerInterval","Timer Interval", "DHCP timer interval (in seconds)")
    {
    }

    /// <summary>
    /// Returns values for the TimerInterval field
    /// </summary>
    /// <param name="parent">Message instance containing the field value</param>
    /// <returns>TimerInterval value</returns>
    public override ushort GetValue(GetLayer3DhcpParametersResponseBase parent)
    {
      // The description gives this interval in seconds. RespTimerTicks is counted in multiples of
      // it.
      return parent.TimerInterval;
    } 

    /// <summary>
    /// Set values for the TimerInterval field
    /// </summary>
    /// <param name="parent">Message instance to set value for</param>
    /// <param name="value">New Field value</param>
    public override void SetValue(GetLayer3DhcpParametersResponseBase parent, ushort value)
    {
      // Changing this also rescales RespTimerTicks in effect, since those ticks are measured in
      // intervals of this timer.
      parent.TimerInterval = value;
    }
  }
  /// <summary>
  /// This class provides getter / setter access to field RespTimerTicks
  /// in the GetLayer3DhcpParametersResponse message type
  /// </summary>
  internal class GetLayer3DhcpParameters_Response_RespTimerTicksFieldDescriptor
    : FieldDescriptor<ushort, GetLayer3DhcpParametersResponseBase>
  {
    /// <summary>
    /// Initializing constructor
    /// </summary>
    public GetLayer3DhcpParameters_Response_RespTimerTicksFieldDescriptor()
      : base("RespTimerTicks","Resp Timer Ticks", "DHCP response timer ticks (in DHCP timer intervals)")
    {
    }

    /// <summary>
    /// Returns values for the RespTimerTicks field
    /// </summary>
    /// <param name="parent">Message instance containing the field value</param>
    /// <returns>RespTimerTicks value</returns>
    public override ushort GetValue(GetLayer3DhcpParametersResponseBase parent)
    {
      // The value is in DHCP timer intervals, not seconds. For example, 3 ticks with a 10-second
      // TimerInterval is 30 seconds.
      return parent.RespTimerTicks;
    } 

    /// <summary>
    /// Set values for the RespTimerTicks field
    /// </summary>
    /// <param name="parent">Message instance to set value for</param>
    /// <param name="value">New Field value</param>
    public override void SetValue(GetLayer3DhcpParametersResponseBase parent, ushort value)
    {
      // The value is stored as given, with no check against TimerInterval.
      parent.RespTimerTicks = value;
    }
  }
  /// <summary>
  /// This class provides getter / setter access to field ArpRetryTicks
  /// in the GetLayer3DhcpParametersResponse message type
  /// </summary>
  internal class GetLayer3DhcpParameters_Response_ArpRetryTicksFieldDescriptor
    : FieldDescriptor<ushort, GetLayer3DhcpParametersResponseBase>
  {
    /// <summary>
    /// Initializing constructor
    /// </summary>
    public GetLayer3DhcpParameters_Response_ArpRetryTicksFieldDescriptor()
      : base("ArpRetryTicks","Arp Retry Ticks", "ARP retry ticks (for static IP ARPs sent to client)")
    {
    }

    /// <summary>
    /// Returns values for the ArpRetryTicks field
    /// </summary>
    /// <param name="parent">Message instance containing the field value</param>
    /// <returns>ArpRetryTicks value</returns>
    public override ushort GetValue(GetLayer3DhcpParametersResponseBase parent)
    {
      return parent.ArpRetryTicks;
    } 

    /// <summary>
    /// Set values for the ArpRetryTicks field
    /// </summary>
    /// <param name="parent">Message instance to set value for</param>
    /// <param name="value">New Field value</param>
    public override void SetValue(GetLayer3DhcpParametersResponseBase parent, ushort value)
    {
      // The value is stored as given. The descriptor applies no validation.
      parent.ArpRetryTicks = value;
    }
  }
  /// <summary>
  /// This class provides getter / setter access to field RelayAgentSa
  /// in the GetLayer3DhcpParametersResponse message type
  /// </summary>
  internal class GetLayer3DhcpParameters_Response_RelayAgentSaFieldDescriptor
    : FieldDescriptor<IpAddress, GetLayer3DhcpParametersResponseBase>
  {
    /// <summary>
    /// Initializing constructor
    /// </summary>
    public GetLayer3DhcpParameters_Response_RelayAgentSaFieldDescriptor()
      : base("RelayAgentSa", "Relay Agent Sa", "DHCP relay agent source address")
    {
    }

    /// <summary>
    /// Returns values for the RelayAgentSa field
    /// </summary>
    /// <param name="parent">Message instance containing the field value</param>
    /// <returns>RelayAgentSa value</returns>
    public override IpAddress GetValue(GetLayer3DhcpParametersResponseBase parent)
    {
      // This returns the instance held by the message, not a copy, so edits made through it change
      // the message.
      return parent.RelayAgentSa;
    } 

    /// <summary>
    /// Set values for the RelayAgentSa field
    /// </summary>
    /// <param name="parent">Message instance to set value for</param>
    /// <param name="value">New Field value</param>
    public override void SetValue(GetLayer3DhcpParametersResponseBase parent, IpAddress value)
    {
      // The given instance is stored as is, without cloning.
      parent.RelayAgentSa = value;
    }
  }
  /// <summary>
  /// This class provides getter / setter access to field MaxLeaseTime
  /// in the GetLayer3DhcpParametersResponse message type
  /// </summary>
  internal class GetLayer3DhcpParameters_Response_MaxLeaseTimeFieldDescriptor
    : FieldDescriptor<uint, GetLayer3DhcpParametersResponseBase>
  {
    /// <summary>
    /// Initializing constructor
    /// </summary>
    public GetLayer3DhcpParameters_Response_MaxLeaseTimeFieldDescriptor()
      : base("MaxLeaseTime","Max Lease Time", "Maximum DHCP lease time")
    {
    }

    /// <summary>
    /// Returns values for the MaxLeaseTime field
    /// </summary>
    /// <param name="parent">Message instance containing the field value</param>
    /// <returns>MaxLeaseTime value</returns>
    public override uint GetValue(GetLayer3DhcpParametersResponseBase parent)
    {
      // A uint field, so it is 32-bit and unsigned. The description states no unit.
      return parent.MaxLeaseTime;
    } 

    /// <summary>
    /// Set values for the MaxLeaseTime field
    /// </summary>
    /// <param name="parent">Message instance to set value for</param>
    /// <param name="value">New Field value</param>
    public override void SetValue(GetLayer3DhcpParametersResponseBase parent, uint value)
    {
      // The value is stored as given.
      parent.MaxLeaseTime = value;
    }
  }
  /// <summary>
  /// This class provides getter / setter access to field ExtendedOptions
  /// in the GetLayer3DhcpParametersResponse message type
  /// </summary>
  internal class GetLayer3DhcpParameters_Response_ExtendedOptionsFieldDescriptor
    : FieldDescriptor<OltL3ExtendedOptions, GetLayer3DhcpParametersResponseBase>
  {
    /// <summary>
    /// Initializing constructor
    /// </summary>
    public GetLayer3DhcpParameters_Response_ExtendedOptionsFieldDescriptor()
      : base("ExtendedOptions","Extended Options", "Reserved -- do not use")
    {
    }

    /// <summary>
    /// Returns values for the ExtendedOptions field
    /// </summary>
    /// <param name="parent">Message instance containing the field value</param>
    /// <returns>ExtendedOptions value</returns>
    public override OltL3ExtendedOptions GetValue(GetLayer3DhcpParametersResponseBase parent)
    {
      // The description marks this field as reserved and not for use. It is still read and copied
      // like the others.
      return parent.ExtendedOptions;
    } 

    /// <summary>
    /// Set values for the ExtendedOptions field
    /// </summary>
    /// <param name="parent">Message instance to set value for</param>
    /// <param name="value">New Field value</param>
    public override void SetValue(GetLayer3DhcpParametersResponseBase parent, OltL3ExtendedOptions value)
    {
      // The value is stored as given, even though the description marks the field as reserved.
      parent.ExtendedOptions = value;
    }
  }

}
