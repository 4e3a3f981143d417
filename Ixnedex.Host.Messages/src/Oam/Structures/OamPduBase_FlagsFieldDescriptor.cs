/*
 * Gives the framework get and set access to the 16-bit flags of an OamPduBase. SetValue goes
 * through the Flags property, so assigning the current value raises no PropertyChanged event.
 */
using System;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class OamPduBase_FlagsFieldDescriptor : FieldDescriptor<OamFlags, OamPduBase>
    {
        #region Constructor

        public OamPduBase_FlagsFieldDescriptor()
            : base("Flags", "Flags", "")
        {
        }

        #endregion

        #region Descriptor Overrides

        public override OamFlags GetValue(OamPduBase parent)
        {
            return parent.Flags;
        }

        public override void SetValue(OamPduBase parent, OamFlags value)
        {
            parent.Flags = value;
        }

        #endregion
    }
}
