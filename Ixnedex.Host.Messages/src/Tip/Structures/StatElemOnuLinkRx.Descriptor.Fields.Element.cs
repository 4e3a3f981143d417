/*
 * Lets generic framework code read and set the Element of a StatElemOnuLinkRx under the name
 * "Element" without knowing the concrete type. Setting goes through the property, so its change
 * check and event still apply.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class StatElemOnuLinkRx_ElementFieldDescriptor : FieldDescriptor<StatOnuLinkRx, StatElemOnuLinkRx>
    {
        public StatElemOnuLinkRx_ElementFieldDescriptor()
            : base("Element", "Element", "Statistic element")
        {

        }

        #region - Overrides -

        #region - GetValue -

        public override StatOnuLinkRx GetValue(StatElemOnuLinkRx parent)
        {
            return parent.Element;
        }

        #endregion

        #region - SetValue -

        public override void SetValue(StatElemOnuLinkRx parent, StatOnuLinkRx value)
        {
            parent.Element = value;
        }

        #endregion

        #endregion
    }
}
