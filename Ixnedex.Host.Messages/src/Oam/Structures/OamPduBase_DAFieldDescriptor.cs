/*
 * Gives the framework get and set access to the destination address of an OamPduBase. SetValue
 * goes through the DA property, so a null value throws and an equal value raises no event.
 */
using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class OamPduBase_DAFieldDescriptor : FieldDescriptor<MacAddress, OamPduBase>
    {
        #region Constructor

        public OamPduBase_DAFieldDescriptor()
            : base("DA", "Destination Address", "")
        {
        }

        #endregion

        #region Descriptor Overrides

        public override MacAddress GetValue(OamPduBase parent)
        {
            return parent.DA;
        }

        public override void SetValue(OamPduBase parent, MacAddress value)
        {
            parent.DA = value;
        }

        #endregion
    }
}
