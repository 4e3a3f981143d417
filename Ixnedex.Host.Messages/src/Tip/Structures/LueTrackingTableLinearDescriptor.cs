/*
 * Exposes LueTrackingTableLinear to the message framework under the Developer category. It has
 * editable descriptors for the logical port and the RAM number. The descriptions are empty, so
 * tools show names only.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class LueTrackingTableLinearDescriptor : StructureDescriptor<LueTrackingTableLinear>
  {
    public LueTrackingTableLinearDescriptor() : base(
      "LueTrackingTableLinear",
      "Lue Tracking Table Linear",
      "",
      Categories.Developer)
    {
    }

    /// <summary>
    /// The table type has no descriptor here; the class throws on any change to it.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[] {
        new LueTrackingTableLinear_LogicalPortFieldDescriptor(),
        new LueTrackingTableLinear_LinearTableFieldDescriptor()
      };
    }
  }

  internal class LueTrackingTableLinear_LogicalPortFieldDescriptor : FieldDescriptor<ushort, LueTrackingTableLinear>
  {
    public LueTrackingTableLinear_LogicalPortFieldDescriptor() : base("LogicalPort", "Logical Port", "")
    {
    }

    public override ushort GetValue(LueTrackingTableLinear parent)
    {
      return parent.LogicalPort;
    }

    /// <summary>
    /// The write goes through the property, so setting an unchanged port raises no change notice.
    /// </summary>
    public override void SetValue(LueTrackingTableLinear parent, ushort value)
    {
      parent.LogicalPort = value;
    }
  }

  internal class LueTrackingTableLinear_LinearTableFieldDescriptor : FieldDescriptor<LueLinearRamNumber, LueTrackingTableLinear>
  {
    public LueTrackingTableLinear_LinearTableFieldDescriptor() : base("LinearTable", "Linear Table", "")
    {
    }

    public override LueLinearRamNumber GetValue(LueTrackingTableLinear parent)
    {
      return parent.LinearTable;
    }

    /// <summary>
    /// Any LueLinearRamNumber can be set; it is later packed as a single byte.
    /// </summary>
    public override void SetValue(LueTrackingTableLinear parent, LueLinearRamNumber value)
    {
      parent.LinearTable = value;
    }
  }
}
