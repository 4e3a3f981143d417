/*
 * Describes OamExtensionSetInfoTrimmed to the message framework under the OLT management category.
 * It has one field descriptor for the set type and one for its length. Each reads and writes
 * through the class's properties.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class OamExtensionSetInfoTrimmedDescriptor : StructureDescriptor<OamExtensionSetInfoTrimmed>
  {
    public OamExtensionSetInfoTrimmedDescriptor() : base(
      "OamExtensionSetInfoTrimmed",
      "Oam Extension Set Info Trimmed",
      "Information per OAM extension set (trimmed, as sent on a get request)",
      Categories.OltManagement)
    {
    }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order: type first, then length.
      return new IFieldDescriptor[] {
        new OamExtensionSetInfoTrimmed_TypeFieldDescriptor(),
        new OamExtensionSetInfoTrimmed_LengthFieldDescriptor()
      };
    }
  }

  internal class OamExtensionSetInfoTrimmed_TypeFieldDescriptor : FieldDescriptor<OamExtensionSetType, OamExtensionSetInfoTrimmed>
  {
    public OamExtensionSetInfoTrimmed_TypeFieldDescriptor() : base("Type", "Type", "Type of the OAM extension set")
    {
    }

    public override OamExtensionSetType GetValue(OamExtensionSetInfoTrimmed parent)
    {
      return parent.Type;
    }

    /// <summary>
    /// The property notifies only when the value changes, so setting the same type again is silent.
    /// </summary>
    public override void SetValue(OamExtensionSetInfoTrimmed parent, OamExtensionSetType value)
    {
      parent.Type = value;
    }
  }

  internal class OamExtensionSetInfoTrimmed_LengthFieldDescriptor : FieldDescriptor<byte, OamExtensionSetInfoTrimmed>
  {
    public OamExtensionSetInfoTrimmed_LengthFieldDescriptor() : base("Length", "Length", "Length of data following this")
    {
    }

    public override byte GetValue(OamExtensionSetInfoTrimmed parent)
    {
      return parent.Length;
    }

    /// <summary>
    /// Length is a plain byte with no check against any actual data, so every value from 0 to 255
    /// is accepted.
    /// </summary>
    public override void SetValue(OamExtensionSetInfoTrimmed parent, byte value)
    {
      parent.Length = value;
    }
  }
}
