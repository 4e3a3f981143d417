using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Describes a StatElemIgmpGlobal
    /// </summary>
    internal class StatElemIgmpGlobalDescriptor : StructureDescriptor<StatElemIgmpGlobal>
    {
        /// <summary>
        /// The null final argument is passed on to the base descriptor unchanged.
        /// </summary>
        public StatElemIgmpGlobalDescriptor()
            : base("StatElemIgmpGlobal",
            "Stat Elem IGMP Global",
            "Uniquely identifies a statistic in the group 'IgmpGlobal'",
            Categories.Statistics,
            null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Element is the only field listed; the group is fixed by the type and is not exposed.
            return new IFieldDescriptor[]
            {
                new StatElemIgmpGlobal_ElementFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Describes the 'Element' field of the 'StatElemIgmpGlobal' class
    /// </summary>
    internal class StatElemIgmpGlobal_ElementFieldDescriptor : FieldDescriptor<StatIgmpGlobal, StatElemIgmpGlobal>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public StatElemIgmpGlobal_ElementFieldDescriptor()
            : base("Element",
            "Element",
            "Statistic element")
        {
        }

        /// <summary>
        /// Gets this field's value from a StatElemIgmpGlobal's 'Element' field
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public override StatIgmpGlobal GetValue(StatElemIgmpGlobal parent)
        {
            // A null parent throws here, because there is no check.
            return parent.Element;
        }

        /// <summary>
        /// Sets this field to a StatElemIgmpGlobal's 'Element' field
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="value"></param>
        public override void SetValue(StatElemIgmpGlobal parent, StatIgmpGlobal value)
        {
            // Goes through the property, so listeners are notified only when the value changes.
            parent.Element = value;
        }
    }
}
