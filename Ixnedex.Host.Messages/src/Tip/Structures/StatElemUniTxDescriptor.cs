using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Describes a StatElemUniTx
    /// </summary>
    internal class StatElemUniTxDescriptor : StructureDescriptor<StatElemUniTx>
    {
        /// <summary>
        /// The null final argument is passed on to the base descriptor unchanged.
        /// </summary>
        public StatElemUniTxDescriptor()
            : base("StatElemUniTx",
            "Stat Elem Uni Tx",
            "Uniquely identifies a statistic in the group 'UniTx'",
            Categories.Statistics,
            null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Element is the only field listed; the group is fixed by the type and is not exposed.
            return new IFieldDescriptor[]
            {
                new StatElemUniTx_ElementFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Describes the 'Element' field of the 'StatElemUniTx' class
    /// </summary>
    internal class StatElemUniTx_ElementFieldDescriptor : FieldDescriptor<StatUniTx, StatElemUniTx>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public StatElemUniTx_ElementFieldDescriptor()
            : base("Element",
            "Element",
            "Statistic element")
        {
        }

        /// <summary>
        /// Gets this field's value from a StatElemUniTx's 'Element' field
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public override StatUniTx GetValue(StatElemUniTx parent)
        {
            // A null parent throws here, because there is no check.
            return parent.Element;
        }

        /// <summary>
        /// Sets this field to a StatElemUniTx's 'Element' field
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="value"></param>
        public override void SetValue(StatElemUniTx parent, StatUniTx value)
        {
            // Goes through the property, so listeners are notified only when the value changes.
            parent.Element = value;
        }
    }
}
