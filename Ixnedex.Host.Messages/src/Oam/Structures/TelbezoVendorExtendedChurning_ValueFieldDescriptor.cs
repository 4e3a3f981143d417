/*
 * Field descriptor giving the framework access to the Churning operation's polymorphic Value.
 * SetValue goes through the property setter, so null throws ArgumentNullException and passing the
 * instance already held raises no PropertyChanged.
 */
using System.ComponentModel.Design;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoVendorExtendedChurning_ValueFieldDescriptor : FieldDescriptor<TelbezoChurningProvBase, TelbezoVendorExtendedChurning>
    {
        public TelbezoVendorExtendedChurning_ValueFieldDescriptor()
            : base("Value", "Value", "")
        {
        }

        public override TelbezoChurningProvBase GetValue(TelbezoVendorExtendedChurning parent)
        {
            return parent.Value;
        }

        public override void SetValue(TelbezoVendorExtendedChurning parent, TelbezoChurningProvBase value)
        {
            parent.Value = value;
        }
    }
}
