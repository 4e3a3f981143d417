/*
 * Gives the framework get and set access to the source address of an OamPduBase. SetValue goes
 * through the SA property, so a null value throws and an equal value raises no event.
 */
using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class OamPduBase_SAFieldDescriptor : FieldDescriptor<MacAddress, OamPduBase>
    {
        #region Constructor

        public OamPduBase_SAFieldDescriptor()
            : base("SA", "Source Address", "")
        {
        }

        #endregion

        #region Descriptor Overrides

        public override MacAddress GetValue(OamPduBase parent)
        {
            return parent.SA;
        }

        public override void SetValue(OamPduBase parent, MacAddress value)
        {
            parent.SA = value;
        }

        #endregion
    }
}
