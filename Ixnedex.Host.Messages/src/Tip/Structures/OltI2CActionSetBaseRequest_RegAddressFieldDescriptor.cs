/*
 * Reads and writes the byte RegAddress of an OltI2CActionSetBaseRequest, which is the register
 * inside the addressed device and the third common field.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region OltI2CActionSetBaseRequest_RegAddressFieldDescriptor

    internal class OltI2CActionSetBaseRequest_RegAddressFieldDescriptor
        : FieldDescriptor<byte, OltI2CActionSetBaseRequest>
    {
        #region Constructors

        public OltI2CActionSetBaseRequest_RegAddressFieldDescriptor()
            : base("RegAddress", "Reg Address", "Register address within the device")
        {
        }

        #endregion

        #region Methods

        public override byte GetValue(OltI2CActionSetBaseRequest parent)
        {
            return parent.RegAddress;
        }

        /// <summary>
        /// Stores the value as given, anywhere from 0 to 255, with no check against the device.
        /// </summary>
        public override void SetValue(OltI2CActionSetBaseRequest parent, byte value)
        {
            parent.RegAddress = value;
        }


        #endregion
    }

    #endregion
}
