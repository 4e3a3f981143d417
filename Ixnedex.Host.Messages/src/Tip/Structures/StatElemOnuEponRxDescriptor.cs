using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Describes a StatElemOnuEponRx
    /// </summary>
    internal class StatElemOnuEponRxDescriptor : StructureDescriptor<StatElemOnuEponRx>
    {
        /// <summary>
        /// The null final argument is passed on to the base descriptor unchanged.
        /// </summary>
        public StatElemOnuEponRxDescriptor()
            : base("StatElemOnuEponRx",
            "Stat Elem ONU EPON Rx",
            "Uniquely identifies a statistic in the group 'OnuEponRx'",
            Categories.Statistics,
            null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Element is the only field listed; the group is fixed by the type and is not exposed.
            return new IFieldDescriptor[]
            {
                new StatElemOnuEponRx_ElementFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Describes the 'Element' field of the 'StatElemOnuEponRx' class
    /// </summary>
    internal class StatElemOnuEponRx_ElementFieldDescriptor : FieldDescriptor<StatOnuEponRx, StatElemOnuEponRx>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public StatElemOnuEponRx_ElementFieldDescriptor()
            : base("Element",
            "Element",
            "Statistic element")
        {
        }

        /// <summary>
        /// Gets this field's value from a StatElemOnuEponRx's 'Element' field
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public override StatOnuEponRx GetValue(StatElemOnuEponRx parent)
        {
            // A null parent throws here, because there is no check.
            return parent.Element;
        }

        /// <summary>
        /// Sets this field to a StatElemOnuEponRx's 'Element' field
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="value"></param>
        public override void SetValue(StatElemOnuEponRx parent, StatOnuEponRx value)
        {
            // Goes through the property, so listeners are notified only when the value changes.
            parent.Element = value;
        }
    }
}
