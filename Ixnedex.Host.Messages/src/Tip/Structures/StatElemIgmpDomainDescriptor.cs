using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Describes a StatElemIgmpDomain
    /// </summary>
    internal class StatElemIgmpDomainDescriptor : StructureDescriptor<StatElemIgmpDomain>
    {
        /// <summary>
        /// The null final argument is passed on to the base descriptor unchanged.
        /// </summary>
        public StatElemIgmpDomainDescriptor()
            : base("StatElemIgmpDomain",
            "Stat Elem IGMP Domain",
            "Uniquely identifies a statistic in the group 'IgmpDomain'",
            Categories.Statistics,
            null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Element is the only field listed; the group is fixed by the type and is not exposed.
            return new IFieldDescriptor[]
            {
                new StatElemIgmpDomain_ElementFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Describes the 'Element' field of the 'StatElemIgmpDomain' class
    /// </summary>
    internal class StatElemIgmpDomain_ElementFieldDescriptor : FieldDescriptor<StatIgmpDomain, StatElemIgmpDomain>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public StatElemIgmpDomain_ElementFieldDescriptor()
            : base("Element",
            "Element",
            "Statistic element")
        {
        }

        /// <summary>
        /// Gets this field's value from a StatElemIgmpDomain's 'Element' field
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public override StatIgmpDomain GetValue(StatElemIgmpDomain parent)
        {
            // A null parent throws here, because there is no check.
            return parent.Element;
        }

        /// <summary>
        /// Sets this field to a StatElemIgmpDomain's 'Element' field
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="value"></param>
        public override void SetValue(StatElemIgmpDomain parent, StatIgmpDomain value)
        {
            // Goes through the property, so listeners are notified only when the value changes.
            parent.Element = value;
        }
    }
}
