/*
 * Lets generic framework code read and set the Element of a StatElemAppCapture under the name
 * "Element" without knowing the concrete type. Setting goes through the property, so its change
 * check and event still apply.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class StatElemAppCapture_ElementFieldDescriptor : FieldDescriptor<StatAppCapture, StatElemAppCapture>
    {
        public StatElemAppCapture_ElementFieldDescriptor()
            : base("Element", "Element", "Statistic element")
        {

        }

        #region - Overrides -

        #region - GetValue -

        public override StatAppCapture GetValue(StatElemAppCapture parent)
        {
            return parent.Element;
        }

        #endregion

        #region - SetValue -

        public override void SetValue(StatElemAppCapture parent, StatAppCapture value)
        {
            parent.Element = value;
        }

        #endregion

        #endregion
    }
}
