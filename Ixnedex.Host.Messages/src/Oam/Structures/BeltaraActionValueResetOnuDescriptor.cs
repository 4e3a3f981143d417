/*
 * Describes BeltaraActionValueResetOnu to the message framework under the Misc category, with
 * display names and an empty field list.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraActionValueResetOnuDescriptor
        :
        StructureDescriptor<BeltaraActionValueResetOnu>
    {
        #region Construction
        public BeltaraActionValueResetOnuDescriptor()
            :
            base(  shortName: "BeltaraActionValueResetOnu",
                   longName: "Beltara Action Value Reset ONU",
                   description: "", category: Categories.Misc
                )
        {
        }
        #endregion

        #region MessageFramework.StructureDescriptor<BeltaraActionValueResetOnu> Members
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Returns an empty array because the structure declares no fields of its own.
            return new IFieldDescriptor[] 
            {
            };
        }
        #endregion
    }
}
