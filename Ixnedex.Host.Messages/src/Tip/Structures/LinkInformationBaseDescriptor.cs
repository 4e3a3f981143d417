/*
 * Tells the message framework how to show and edit a LinkInformationBase. It gives the structure's
 * names and category, and one field descriptor per property. Each descriptor reads and writes
 * through the property, so the null and bounds checks in the setters still apply.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class LinkInformationBaseDescriptor : StructureDescriptor<LinkInformationBase>
  {
    public LinkInformationBaseDescriptor() : base(
      "LinkInformationBase",
      "Link Information Base",
      "ONU/Link information base structure",
      Categories.OnuManagement)
    {
    }

    /// <summary>
    /// Fields are listed in the order Pack writes them: the OLT block first, then the TLV list.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[] {
        new LinkInformationBase_InfoFromOltFieldDescriptor(),
        new LinkInformationBase_TlvsFieldDescriptor()
      };
    }
  }

  internal class LinkInformationBase_InfoFromOltFieldDescriptor : FieldDescriptor<OltLinkInfo, LinkInformationBase>
  {
    public LinkInformationBase_InfoFromOltFieldDescriptor() : base("InfoFromOlt", "Info From OLT", "Information about the link from the OLT's pespecitve")
    {
    }

    public override OltLinkInfo GetValue(LinkInformationBase parent)
    {
      return parent.InfoFromOlt;
    }

    public override void SetValue(LinkInformationBase parent, OltLinkInfo value)
    {
      parent.InfoFromOlt = value;
    }
  }

  internal class LinkInformationBase_TlvsFieldDescriptor : FieldDescriptor<BoundedList<OnuInfoTlv>, LinkInformationBase>
  {
    public LinkInformationBase_TlvsFieldDescriptor() : base("Tlvs", "Tlvs", "Vendor specific ONU information")
    {
    }

    /// <summary>
    /// Supplies list details typed to OnuInfoTlv; the plain OLT block field has no such override.
    /// </summary>
    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<OnuInfoTlv>();
    }

    public override BoundedList<OnuInfoTlv> GetValue(LinkInformationBase parent)
    {
      return parent.Tlvs;
    }

    /// <summary>
    /// The new list must match the current list's minimum and maximum entry counts, or the setter
    /// throws ArgumentException. Null throws ArgumentNullException.
    /// </summary>
    public override void SetValue(LinkInformationBase parent, BoundedList<OnuInfoTlv> value)
    {
      parent.Tlvs = value;
    }
  }
}
