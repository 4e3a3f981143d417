/*
 * Registers VendorOamPduMessage as the response type for message ID 32774 with no request type.
 * The converter and field lists come from the other half of this partial class.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

using Ixnedex.Host.Messages.Oam.Structures;

namespace Ixnedex.Host.Messages.Oam
{
    #region Message Descriptor

    partial class VendorOamPduDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The null first argument means this message has no request class, only the response
        /// carried by VendorOamPduMessage.
        /// </summary>
        public VendorOamPduDescriptor()
            : base(null, typeof(VendorOamPduMessage), 32774, "VendorOamPdu", "Vendor OAM PDU ", "Sent by the OLT when it receives an OAM frame with non-Ixnedex OUI", Categories.Misc)
        {
        }
    }

    #endregion
}
