/*
 * Gives the framework named read and write access to the two MpcpGateInfo values, the uint gate
 * delay and the MpcpRegGateFlag flags. Writes go through the parent's setters, so an unchanged
 * value is ignored and a changed one raises PropertyChanged.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
  /// <summary>
  /// Us Delay Before FieldDescriptor
  /// </summary>
  internal class MpcpGateInfo_UsDelayBeforeFieldDescriptor : FieldDescriptor<uint, MpcpGateInfo>
  {
    public MpcpGateInfo_UsDelayBeforeFieldDescriptor()
      : base("UsDelayBefore", //name
             "Us Delay Before", //display name
             "Delay before sending this gate in the sequence" //description
             )
    { }

    public override uint GetValue(MpcpGateInfo parent)
    {
      return parent.UsDelayBefore;
    }

    public override void SetValue(MpcpGateInfo parent, uint value)
    {
      parent.UsDelayBefore = value;
    }
  }

  /// <summary>
  /// Flags FieldDescriptor
  /// </summary>
  internal class MpcpGateInfo_FlagsFieldDescriptor : FieldDescriptor<MpcpRegGateFlag, MpcpGateInfo>
  {
    public MpcpGateInfo_FlagsFieldDescriptor()
      : base("Flags", //name
             "Flags", //display name
             "Flags to attach to gate" //description
             )
    { }

    public override MpcpRegGateFlag GetValue(MpcpGateInfo parent)
    {
      return parent.Flags;
    }

    /// <summary>
    /// The full enum value is stored on the parent, but only its low byte is packed.
    /// </summary>
    public override void SetValue(MpcpGateInfo parent, MpcpRegGateFlag value)
    {
      parent.Flags = value;
    }
  }
}
