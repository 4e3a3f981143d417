/*
 * Exposes MulticastGroupFieldVid to the message framework under the Igmp category, with a single
 * editable field for the VLAN ID.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class MulticastGroupFieldVidDescriptor : StructureDescriptor<MulticastGroupFieldVid>
  {
    public MulticastGroupFieldVidDescriptor() : base(
      "MulticastGroupFieldVid",
      "Multicast Group Field Vid",
      "Multicast group field -- VLAN ID",
      Categories.Igmp)
    {
    }

    /// <summary>
    /// The mask is not listed, since the class rejects any change to it.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[] {
        new MulticastGroupFieldVid_VidFieldDescriptor()
      };
    }
  }

  internal class MulticastGroupFieldVid_VidFieldDescriptor : FieldDescriptor<ushort, MulticastGroupFieldVid>
  {
    public MulticastGroupFieldVid_VidFieldDescriptor() : base("Vid", "Vid", "The VLAn ID")
    {
    }

    public override ushort GetValue(MulticastGroupFieldVid parent)
    {
      return parent.Vid;
    }

    /// <summary>
    /// There is no range check here, so any ushort is stored.
    /// </summary>
    public override void SetValue(MulticastGroupFieldVid parent, ushort value)
    {
      parent.Vid = value;
    }
  }
}
