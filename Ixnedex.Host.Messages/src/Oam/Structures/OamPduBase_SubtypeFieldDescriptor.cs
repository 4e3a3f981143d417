/*
 * Gives the framework get and set access to the subtype byte of an OamPduBase. SetValue goes
 * through the Subtype property, so assigning the current value raises no PropertyChanged event.
 */
using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class OamPduBase_SubtypeFieldDescriptor : FieldDescriptor<SlowProtocolSubtype, OamPduBase>
    {
        #region Constructor

        public OamPduBase_SubtypeFieldDescriptor()
            : base("Subtype", "Subtype", "")
        {
        }

        #endregion

        #region Descriptor Overrides

        public override SlowProtocolSubtype GetValue(OamPduBase parent)
        {
            return parent.Subtype;
        }

        public override void SetValue(OamPduBase parent, SlowProtocolSubtype value)
        {
            parent.Subtype = value;
        }

        #endregion
    }
}
