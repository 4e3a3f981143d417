///////////////////////////////////////////////////////////
//                                                       //
//   WARNING: This is a generated file.                  //
//   Any changes made to this file will be lost when     //
//   this file is regenerated!                           //
//                                                       //
///////////////////////////////////////////////////////////

using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Exposes the two packed fields of MpcpGateInfo to generic tooling by name, so they can be
    /// inspected and edited without referencing the class directly.
    /// </summary>
    internal class MpcpGateInfoDescriptor : StructureDescriptor<MpcpGateInfo>
    {
        public MpcpGateInfoDescriptor() : base("MpcpGateInfo", "Mpcp Gate Info", "MPCP gate mode info", Categories.OltManagement, null) {}

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Listed in the order MpcpGateInfo.Pack writes them: one flags byte, then a four-byte
            // delay, for five bytes in all.
            return new IFieldDescriptor[]
                {
                    new MpcpGateInfo_FlagsFieldDescriptor()
,                    new MpcpGateInfo_UsDelayBeforeFieldDescriptor()                };
        }
    }

    internal class MpcpGateInfo_FlagsFieldDescriptor : FieldDescriptor<MpcpRegGateFlag, MpcpGateInfo>
    {
        public MpcpGateInfo_FlagsFieldDescriptor() : base("Flags", "Flags", "Flags to attach to gate") {}

        public override MpcpRegGateFlag GetValue(MpcpGateInfo parent) { return parent.Flags; }
        /// <summary>
        /// Goes through the Flags setter, which skips equal values, so PropertyChanged fires only
        /// when the flags actually change.
        /// </summary>
        public override void SetValue(MpcpGateInfo parent, MpcpRegGateFlag value) { parent.Flags = value; }
    }
    internal class MpcpGateInfo_UsDelayBeforeFieldDescriptor : FieldDescriptor<UInt32, MpcpGateInfo>
    {
        public MpcpGateInfo_UsDelayBeforeFieldDescriptor() : base("UsDelayBefore", "Us Delay Before", "Delay before sending this gate in the sequence") {}

        public override UInt32 GetValue(MpcpGateInfo parent) { return parent.UsDelayBefore; }
        /// <summary>
        /// Any UInt32 is accepted, because the property does no range check. Assigning the current
        /// value raises no PropertyChanged event.
        /// </summary>
        public override void SetValue(MpcpGateInfo parent, UInt32 value) { parent.UsDelayBefore = value; }
    }
}
