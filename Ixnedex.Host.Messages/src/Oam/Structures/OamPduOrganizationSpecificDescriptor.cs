/*
 * Exposes OamPduOrganizationSpecific to the message framework's generic descriptor machinery: the
 * structure descriptor names the type, supplies no length-field info, and lists one field
 * descriptor whose getter and setter go straight through the Value property.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
  internal class OamPduOrganizationSpecificDescriptor : StructureDescriptor<OamPduOrganizationSpecific>
  {
    public OamPduOrganizationSpecificDescriptor()
      : base("OamPduOrganizationSpecific", "OAM PDU Organization Specific", "", Categories.Misc, (ILengthFieldInfo)null)
    { }

	  public override IEnumerable<IFieldDescriptor> GetFields()
	  {
		  return new IFieldDescriptor[]
		  {
			  new OamPduOrganizationSpecific_ValueFieldDescriptor()
		  };
	  }
  }

  internal class OamPduOrganizationSpecific_ValueFieldDescriptor : FieldDescriptor<VendorExtendedOamBase, OamPduOrganizationSpecific>
  {
    public OamPduOrganizationSpecific_ValueFieldDescriptor()
      : base("Value", "Value", "")
    { }

    // getter/setters
    public override VendorExtendedOamBase GetValue(OamPduOrganizationSpecific parent)
    {
      return parent.Value;
    }

    public override void SetValue(OamPduOrganizationSpecific parent, VendorExtendedOamBase value)
    {
      // Goes through the Value setter, so a null value throws ArgumentNullException and a changed
      // reference raises PropertyChanged.
      parent.Value = value;
    }
  }
}
