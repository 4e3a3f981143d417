/*
 * Lets generic framework code read and set the Element of a StatElemOnuQueue under the name
 * "Element" without knowing the concrete type. Setting goes through the property, so its change
 * check and event still apply.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class StatElemOnuQueue_ElementFieldDescriptor : FieldDescriptor<StatOnuQueue, StatElemOnuQueue>
    {
        public StatElemOnuQueue_ElementFieldDescriptor()
            : base("Element", "Element", "Statistic element")
        {

        }

        #region - Overrides -

        #region - GetValue -

        public override StatOnuQueue GetValue(StatElemOnuQueue parent)
        {
            return parent.Element;
        }

        #endregion

        #region - SetValue -

        public override void SetValue(StatElemOnuQueue parent, StatOnuQueue value)
        {
            parent.Element = value;
        }

        #endregion

        #endregion
    }
}
