/*
 * Gives the framework named read and write access to three uint settings of an OltIgmpVlan. These
 * are the default bandwidth in kbps each channel needs to join, and the bandwidth levels at which
 * a per-VLAN alarm is set and cleared. Each descriptor only forwards to the matching OltIgmpVlan
 * property, and no range or ordering check is made here.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
  /// <summary>
  /// Default Per Ch Bw Kbps FieldDescriptor
  /// </summary>
  internal class OltIgmpVlan_DefaultPerChBwKbpsFieldDescriptor : FieldDescriptor<uint, OltIgmpVlan>
  {
    public OltIgmpVlan_DefaultPerChBwKbpsFieldDescriptor()
      : base("DefaultPerChBwKbps", //name
             "Default Per Ch Bw Kbps", //display name
             "By default each channel in the VLAN requires this many kbps to join" //description
             )
    { }

    public override uint GetValue(OltIgmpVlan parent)
    {
      return parent.DefaultPerChBwKbps;
    }

    /// <summary>
    /// Values are in kbps, as the names and descriptions state; being uint, each is capped at
    /// 4294967295.
    /// </summary>
    public override void SetValue(OltIgmpVlan parent, uint value)
    {
      parent.DefaultPerChBwKbps = value;
    }
  }

  /// <summary>
  /// Per Vlan Alarm Set Kbps FieldDescriptor
  /// </summary>
  internal class OltIgmpVlan_PerVlanAlarmSetKbpsFieldDescriptor : FieldDescriptor<uint, OltIgmpVlan>
  {
    public OltIgmpVlan_PerVlanAlarmSetKbpsFieldDescriptor()
      : base("PerVlanAlarmSetKbps", //name
             "Per Vlan Alarm Set Kbps", //display name
             "If the amount of bandwidth used by this VLAN exceeds this value set an alarm" //description
             )
    { }

    public override uint GetValue(OltIgmpVlan parent)
    {
      return parent.PerVlanAlarmSetKbps;
    }

    /// <summary>
    /// Per its description, the alarm is raised once the VLAN's bandwidth exceeds this value.
    /// </summary>
    public override void SetValue(OltIgmpVlan parent, uint value)
    {
      parent.PerVlanAlarmSetKbps = value;
    }
  }

  /// <summary>
  /// Per Vlan Alarm Clear Kbps FieldDescriptor
  /// </summary>
  internal class OltIgmpVlan_PerVlanAlarmClearKbpsFieldDescriptor : FieldDescriptor<uint, OltIgmpVlan>
  {
    public OltIgmpVlan_PerVlanAlarmClearKbpsFieldDescriptor()
      : base("PerVlanAlarmClearKbps", //name
             "Per Vlan Alarm Clear Kbps", //display name
             "If the amount of bandwidth used by this VLAN falls below this level clear the alarm" //description
             )
    { }

    public override uint GetValue(OltIgmpVlan parent)
    {
      return parent.PerVlanAlarmClearKbps;
    }

    /// <summary>
    /// Per its description, the alarm is cleared once the VLAN's bandwidth falls below this value.
    /// </summary>
    public override void SetValue(OltIgmpVlan parent, uint value)
    {
      parent.PerVlanAlarmClearKbps = value;
    }
  }
}
