/*
 * Describes the I2C action response as a classified structure. Action, DeviceAddress and
 * RegAddress are common to every variant, and the Action descriptor passed to the base serves as
 * the classifier. GetSubStructures maps Read and Write to their own response types and registers
 * OltI2CActionSetUnknownResponse without a value.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OltI2CActionSetBaseResponseDescriptor : ClassifiedStructureDescriptor<OltI2CActionSetBaseResponse, OltI2CActionType>
    {
        /// <summary>
        /// Registered under Categories.OltLowLevel. The classifier descriptor created here is a
        /// separate instance from the one GetCommonFields returns.
        /// </summary>
        public OltI2CActionSetBaseResponseDescriptor()
            : base("OltI2CActionSetBaseResponse", "OLT I2 C Action Set Base Response", "A single I2C read/write operation", Categories.OltLowLevel, null, new OltI2CActionSetBaseResponse_ActionFieldDescriptor())
        {
        }

        /// <summary>
        /// The common fields come in this order: Action first, then the two one-byte addresses.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[] {
                 new OltI2CActionSetBaseResponse_ActionFieldDescriptor(),
                 new OltI2CActionSetBaseResponse_DeviceAddressFieldDescriptor(),
                 new OltI2CActionSetBaseResponse_RegAddressFieldDescriptor(),
             };
        }

        /// <summary>
        /// Read and Write each map to one type; the Unknown entry carries no OltI2CActionType
        /// value.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<OltI2CActionType>> GetSubStructures()
        {
            return new SubStructureDescriptor<OltI2CActionType>[] {
                 new SubStructureDescriptor<OltI2CActionType>(typeof(OltI2CActionSetUnknownResponse)),
                 new SubStructureDescriptor<OltI2CActionType>(typeof(OltI2CActionSetReadResponse), OltI2CActionType.Read),
                 new SubStructureDescriptor<OltI2CActionType>(typeof(OltI2CActionSetWriteResponse), OltI2CActionType.Write),
             };
        }
    }

    internal class OltI2CActionSetBaseResponse_ActionFieldDescriptor : FieldDescriptor<OltI2CActionType, OltI2CActionSetBaseResponse>
    {
        public OltI2CActionSetBaseResponse_ActionFieldDescriptor() : base("Action", "Action", "Type of the operation") { }

        public override OltI2CActionType GetValue(OltI2CActionSetBaseResponse parent)
        {
            return parent.Action;
        }

        public override void SetValue(OltI2CActionSetBaseResponse parent, OltI2CActionType value)
        {
            // The three field descriptors share one pattern: each assigns straight to the matching
            // property, differing only in field name and type.
            parent.Action = value;
        }
    }

    internal class OltI2CActionSetBaseResponse_DeviceAddressFieldDescriptor : FieldDescriptor<byte, OltI2CActionSetBaseResponse>
    {
        public OltI2CActionSetBaseResponse_DeviceAddressFieldDescriptor() : base("DeviceAddress", "Device Address", "Device address on the I2C bus") { }

        public override byte GetValue(OltI2CActionSetBaseResponse parent)
        {
            return parent.DeviceAddress;
        }

        public override void SetValue(OltI2CActionSetBaseResponse parent, byte value)
        {
            parent.DeviceAddress = value;
        }
    }

    internal class OltI2CActionSetBaseResponse_RegAddressFieldDescriptor : FieldDescriptor<byte, OltI2CActionSetBaseResponse>
    {
        public OltI2CActionSetBaseResponse_RegAddressFieldDescriptor() : base("RegAddress", "Reg Address", "Register address within the device") { }

        public override byte GetValue(OltI2CActionSetBaseResponse parent)
        {
            return parent.RegAddress;
        }

        public override void SetValue(OltI2CActionSetBaseResponse parent, byte value)
        {
            parent.RegAddress = value;
        }
    }
}
