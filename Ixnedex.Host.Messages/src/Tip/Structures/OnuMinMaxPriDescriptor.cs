/*
 * Lists OnuMinMaxPri's two fields to the message framework under the PortManagement category. Each
 * field descriptor reads and writes its property directly on the structure.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OnuMinMaxPriDescriptor : StructureDescriptor<OnuMinMaxPri>
    {
        public OnuMinMaxPriDescriptor()
            : base("OnuMinMaxPri", "ONU Min Max Pri", "Minimum and maxmimum priority levels", Categories.PortManagement, null) { }

        /// <summary>
        /// The fields are returned in the same order Pack writes them, MinPri then MaxPri. A new
        /// array and new descriptors are built on every call.
        /// </summary>
        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] result = new IFieldDescriptor[2];
            result[0] = new OnuMinMaxPri_MinPriFieldDescriptor();
            result[1] = new OnuMinMaxPri_MaxPriFieldDescriptor();

            return result;
        }
    }

    internal class OnuMinMaxPri_MinPriFieldDescriptor : FieldDescriptor<Byte, OnuMinMaxPri>
    {
        public OnuMinMaxPri_MinPriFieldDescriptor()
            : base("MinPri", "Min Pri", "Minimum priority") { }

        public override Byte GetValue(OnuMinMaxPri parent) { return parent.MinPri; }

        /// <summary>
        /// Goes through the property setter, so an unchanged value raises no PropertyChanged.
        /// </summary>
        public override void SetValue(OnuMinMaxPri parent, Byte value) { parent.MinPri = value; }
    }

    internal class OnuMinMaxPri_MaxPriFieldDescriptor : FieldDescriptor<Byte, OnuMinMaxPri>
    {
        public OnuMinMaxPri_MaxPriFieldDescriptor()
            : base("MaxPri", "Max Pri", "Maximum priority") { }

        public override Byte GetValue(OnuMinMaxPri parent) { return parent.MaxPri; }

        public override void SetValue(OnuMinMaxPri parent, Byte value) { parent.MaxPri = value; }
    }
}
