/*
 * Gives the framework access to the TLV list of an OrganizationSpecificInfoTek. GetValue returns
 * the instance's own list object. SetValue goes through the Tlvs property, so a null list, or one
 * with different entry bounds, throws.
 */
using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class OrganizationSpecificInfoTek_TlvsFieldDescriptor : FieldDescriptor<BoundedList<TekInfoTlvBase>, OrganizationSpecificInfoTek>
    {
        #region Constructor

        public OrganizationSpecificInfoTek_TlvsFieldDescriptor()
            : base("Tlvs", "TLVs", "")
        {
        }

        #endregion

        #region Descriptor Overrides

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<TekInfoTlvBase>(null, null, null, null);
        }

        public override BoundedList<TekInfoTlvBase> GetValue(OrganizationSpecificInfoTek parent)
        {
            return parent.Tlvs;
        }

        public override void SetValue(OrganizationSpecificInfoTek parent, BoundedList<TekInfoTlvBase> value)
        {
            parent.Tlvs = value;
        }

        #endregion
    }
}
