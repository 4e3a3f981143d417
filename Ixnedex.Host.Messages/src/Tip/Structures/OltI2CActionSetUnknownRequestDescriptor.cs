/*
 * Registers structure metadata for the Unknown I2C action in the OLT low-level category. Its field
 * list is empty, because the type adds no fields of its own.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class OltI2CActionSetUnknownRequestDescriptor: StructureDescriptor<OltI2CActionSetUnknownRequest>
  {
    public OltI2CActionSetUnknownRequestDescriptor(): base("OltI2CActionSetUnknownRequest", "OLT I2 C Action Set Unknown Request", "A single I2C unknown operation", Categories.OltLowLevel, null)
    {}
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[]
        {
        };
    }
  }
}
