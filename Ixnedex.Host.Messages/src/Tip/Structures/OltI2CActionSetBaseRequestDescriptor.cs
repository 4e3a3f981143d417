/*
 * Describes OltI2CActionSetBaseRequest, a single I2C read or write operation, as a set of common
 * fields plus a sub-structure selected by an OltI2CActionType value.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region OltI2CActionSetBaseRequestDescriptor

    internal class OltI2CActionSetBaseRequestDescriptor
        : ClassifiedStructureDescriptor<OltI2CActionSetBaseRequest, OltI2CActionType>
    {
        #region Constructors

        /// <summary>
        /// Supplies the Action field descriptor, whose type matches the OltI2CActionType classifier
        /// parameter, to the base class, and passes a null argument before it unchanged.
        /// </summary>
        public OltI2CActionSetBaseRequestDescriptor()
            : base("OltI2CActionSetBaseRequest", "OLT I2 C Action Set Base Request", "A single I2C read/write operation", Categories.OltLowLevel, null, new OltI2CActionSetBaseRequest_ActionFieldDescriptor())
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Lists Action first, then DeviceAddress and RegAddress. Each comes from a new descriptor
        /// instance, separate from the one given to the base constructor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]
                       {
                           new OltI2CActionSetBaseRequest_ActionFieldDescriptor(),
                           new OltI2CActionSetBaseRequest_DeviceAddressFieldDescriptor(),
                           new OltI2CActionSetBaseRequest_RegAddressFieldDescriptor()
                       };
        }

        /// <summary>
        /// Maps Read to OltI2CActionSetReadRequest and Write to OltI2CActionSetWriteRequest.
        /// OltI2CActionSetUnknownRequest is registered with no action value.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<OltI2CActionType>> GetSubStructures()
        {
            return new SubStructureDescriptor<OltI2CActionType>[]
                       {
                           new SubStructureDescriptor<OltI2CActionType>(typeof (OltI2CActionSetUnknownRequest)),
                           new SubStructureDescriptor<OltI2CActionType>(typeof (OltI2CActionSetReadRequest), OltI2CActionType.Read),
                           new SubStructureDescriptor<OltI2CActionType>(typeof (OltI2CActionSetWriteRequest), OltI2CActionType.Write)
                       };
        }

        #endregion
    }

    #endregion
}
