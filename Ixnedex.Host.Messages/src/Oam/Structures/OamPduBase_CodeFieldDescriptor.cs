/*
 * Gives the framework get and set access to the opcode of an OamPduBase. This descriptor is also
 * the classifier that OamPduBaseDescriptor uses, and writes go through the Code property and its
 * change check.
 */
using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class OamPduBase_CodeFieldDescriptor : FieldDescriptor<OamOpcode, OamPduBase>
    {
        #region Constructor

        public OamPduBase_CodeFieldDescriptor()
            : base("Code", "Code", "")
        {
        }

        #endregion

        #region Descriptor Overrides

        public override OamOpcode GetValue(OamPduBase parent)
        {
            return parent.Code;
        }

        public override void SetValue(OamPduBase parent, OamOpcode value)
        {
            parent.Code = value;
        }

        #endregion
    }
}
