/*
 * Reads and writes Action on an OltI2CActionSetBaseRequest. This is the OltI2CActionType value
 * that the base request descriptor pairs with its read and write sub-structures.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region OltI2CActionSetBaseRequest_ActionFieldDescriptor

    internal class OltI2CActionSetBaseRequest_ActionFieldDescriptor
        : FieldDescriptor<OltI2CActionType, OltI2CActionSetBaseRequest>
    {
        #region Constructors

        public OltI2CActionSetBaseRequest_ActionFieldDescriptor()
            : base("Action", "Action", "Type of the operation")
        {
        }

        #endregion

        #region Methods

        public override OltI2CActionType GetValue(OltI2CActionSetBaseRequest parent)
        {
            return parent.Action;
        }

        /// <summary>
        /// Assigns through the parent's Action property. A null parent throws
        /// NullReferenceException.
        /// </summary>
        public override void SetValue(OltI2CActionSetBaseRequest parent, OltI2CActionType value)
        {
            parent.Action = value;
        }


        #endregion
    }

    #endregion
}
