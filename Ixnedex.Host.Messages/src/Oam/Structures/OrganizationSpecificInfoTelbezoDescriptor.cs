/*
 * Exposes the three fields of OrganizationSpecificInfoTelbezo to the message framework, with one
 * field descriptor per property. Each descriptor reads and writes through the public property, so
 * the structure's own checks and change notifications still apply. The structure descriptor
 * returns them in the same order that Pack writes them.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
  /// <summary>
  /// Describes OrganizationSpecificInfoTelbezo field by field for generic editing tools, with no length
  /// field.
  /// </summary>
  internal class OrganizationSpecificInfoTelbezoDescriptor : StructureDescriptor<OrganizationSpecificInfoTelbezo>
  {
    public OrganizationSpecificInfoTelbezoDescriptor()
      : base("OrganizationSpecificInfoTelbezo", "Organization Specific Info TELBEZO", "", Categories.Misc, (ILengthFieldInfo)null)
    { }

	  public override IEnumerable<IFieldDescriptor> GetFields()
	  {
		  // The order matches the packed layout: ExtensionSupport and Version as one byte each,
		  // then the version-pair list, which is read until the end of the stream.
		  return new IFieldDescriptor[]
		  {
			  new OrganizationSpecificInfoTelbezo_ExtensionSupportFieldDescriptor(),
			  new OrganizationSpecificInfoTelbezo_VersionFieldDescriptor(),
			  new OrganizationSpecificInfoTelbezo_SuppVersionFieldDescriptor()
		  };
	  }
  }

  internal class OrganizationSpecificInfoTelbezo_ExtensionSupportFieldDescriptor : FieldDescriptor<byte, OrganizationSpecificInfoTelbezo>
  {
    public OrganizationSpecificInfoTelbezo_ExtensionSupportFieldDescriptor()
      : base("ExtensionSupport", "Extension Support", "")
    { }

    // getter/setters
    public override byte GetValue(OrganizationSpecificInfoTelbezo parent)
    {
      return parent.ExtensionSupport;
    }

    public override void SetValue(OrganizationSpecificInfoTelbezo parent, byte value)
    {
      // Assigning the current byte does nothing; any other byte is stored and raises
      // PropertyChanged for ExtensionSupport.
      parent.ExtensionSupport = value;
    }
  }

  internal class OrganizationSpecificInfoTelbezo_VersionFieldDescriptor : FieldDescriptor<byte, OrganizationSpecificInfoTelbezo>
  {
    public OrganizationSpecificInfoTelbezo_VersionFieldDescriptor()
      : base("Version", "Version", "")
    { }

    // getter/setters
    public override byte GetValue(OrganizationSpecificInfoTelbezo parent)
    {
      return parent.Version;
    }

    public override void SetValue(OrganizationSpecificInfoTelbezo parent, byte value)
    {
      parent.Version = value;
    }
  }

  internal class OrganizationSpecificInfoTelbezo_SuppVersionFieldDescriptor : FieldDescriptor<BoundedList<TelbezoOuiVersionPair>, OrganizationSpecificInfoTelbezo>
  {
    public OrganizationSpecificInfoTelbezo_SuppVersionFieldDescriptor()
      : base("SuppVersion", "Supp Version", "")
    { }

    // list settings
    public override IListFieldInfo GetListInfo()
    {
      // Marks this field as a list of TelbezoOuiVersionPair items, built with ListFieldInfo's
      // parameterless constructor.
      return new ListFieldInfo<TelbezoOuiVersionPair>();
    }

    // getter/setters
    public override BoundedList<TelbezoOuiVersionPair> GetValue(OrganizationSpecificInfoTelbezo parent)
    {
      return parent.SuppVersion;
    }

    public override void SetValue(OrganizationSpecificInfoTelbezo parent, BoundedList<TelbezoOuiVersionPair> value)
    {
      // The SuppVersion setter rejects null, and it rejects any list whose MinimumEntries or
      // MaximumEntries differ from the current list's, so an editor must pass a list with the same
      // bounds.
      parent.SuppVersion = value;
    }
  }
}
