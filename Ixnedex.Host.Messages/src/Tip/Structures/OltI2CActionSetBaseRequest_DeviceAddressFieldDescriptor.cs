/*
 * Reads and writes the byte DeviceAddress of an OltI2CActionSetBaseRequest, which is the target
 * device's address on the I2C bus and the second common field.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region OltI2CActionSetBaseRequest_DeviceAddressFieldDescriptor

    internal class OltI2CActionSetBaseRequest_DeviceAddressFieldDescriptor
        : FieldDescriptor<byte, OltI2CActionSetBaseRequest>
    {
        #region Constructors

        public OltI2CActionSetBaseRequest_DeviceAddressFieldDescriptor()
            : base("DeviceAddress", "Device Address", "Device address on the I2C bus")
        {
        }

        #endregion

        #region Methods

        public override byte GetValue(OltI2CActionSetBaseRequest parent)
        {
            return parent.DeviceAddress;
        }

        /// <summary>
        /// Passes any byte from 0 to 255 to the parent unchanged, with no range check at this
        /// level.
        /// </summary>
        public override void SetValue(OltI2CActionSetBaseRequest parent, byte value)
        {
            parent.DeviceAddress = value;
        }


        #endregion
    }

    #endregion
}
