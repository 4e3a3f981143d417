/*
 * Exposes MulticastGroupFieldDomain to the message framework under the Igmp category. It has one
 * editable field, the 16-bit domain ID, which is read and written through the class's property.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class MulticastGroupFieldDomainDescriptor : StructureDescriptor<MulticastGroupFieldDomain>
  {
    public MulticastGroupFieldDomainDescriptor() : base(
      "MulticastGroupFieldDomain",
      "Multicast Group Field Domain",
      "Multicast group field -- domain ID",
      Categories.Igmp)
    {
    }

    /// <summary>
    /// The mask is not listed; the class throws on any change to it.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[] {
        new MulticastGroupFieldDomain_DomainIDFieldDescriptor()
      };
    }
  }

  internal class MulticastGroupFieldDomain_DomainIDFieldDescriptor : FieldDescriptor<ushort, MulticastGroupFieldDomain>
  {
    public MulticastGroupFieldDomain_DomainIDFieldDescriptor() : base("DomainID", "Domain I D", "The domain ID")
    {
    }

    public override ushort GetValue(MulticastGroupFieldDomain parent)
    {
      return parent.DomainID;
    }

    /// <summary>
    /// Setting the current value again raises no change notice, because the property returns early.
    /// </summary>
    public override void SetValue(MulticastGroupFieldDomain parent, ushort value)
    {
      parent.DomainID = value;
    }
  }
}
