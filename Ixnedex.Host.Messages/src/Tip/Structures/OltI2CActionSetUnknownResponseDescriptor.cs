/*
 * Presents OltI2CActionSetUnknownResponse to the framework as an OltLowLevel structure with an
 * empty field list, matching a type that adds no fields.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    class OltI2CActionSetUnknownResponseDescriptor : StructureDescriptor<OltI2CActionSetUnknownResponse>
    {
        public OltI2CActionSetUnknownResponseDescriptor()
            : base("OltI2CActionSetUnknownResponse",
                        "OLT I2 C Action Set Unknown Response",
                        "A single I2C unknown operation",
                        Categories.OltLowLevel)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {  };
        }
    }
}
