/*
 * Gives the framework get and set access to the opcode of any LorretorVendorExtendedBase,
 * including its concrete subclasses.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class LorretorVendorExtendedBase_OpFieldDescriptor
                    :
                    FieldDescriptor<LorretorOpCode, LorretorVendorExtendedBase >
    {
        #region Construction
        public LorretorVendorExtendedBase_OpFieldDescriptor()
            :
            base(shortName: "Op",
                 longName: "Op",
                 description: "")
        {
        }
        #endregion

        #region MessageFramework.FieldDescriptor<> Members
        public override LorretorOpCode GetValue(LorretorVendorExtendedBase parent)
        {
            return parent.Op;
        }

        public override void SetValue(LorretorVendorExtendedBase parent, LorretorOpCode value)
        {
            // Uses the virtual Op setter, so a subclass that overrides Op decides what is accepted
            // and whether an event is raised.
            parent.Op = value;
        }
        #endregion
    }
}
