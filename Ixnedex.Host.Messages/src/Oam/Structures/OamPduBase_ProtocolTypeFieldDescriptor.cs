/*
 * Gives the framework get and set access to the protocol type of an OamPduBase, the 16-bit value
 * that follows the addresses. SetValue goes through the property, so an unchanged value raises no
 * event.
 */
using System;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class OamPduBase_ProtocolTypeFieldDescriptor : FieldDescriptor<ProtocolType, OamPduBase>
    {
        #region Constructor

        public OamPduBase_ProtocolTypeFieldDescriptor()
            : base("ProtocolType", "Protocol Type", "")
        {
        }

        #endregion

        #region Descriptor Overrides

        public override ProtocolType GetValue(OamPduBase parent)
        {
            return parent.ProtocolType;
        }

        public override void SetValue(OamPduBase parent, ProtocolType value)
        {
            parent.ProtocolType = value;
        }

        #endregion
    }
}
