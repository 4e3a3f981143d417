/*
 * Describes VarContainerAttribute to the message framework through three field descriptors, for
 * Leaf, Width and Value. It also supplies a length-field description that names Width as the
 * length field, adds 0, and sets LengthFieldOptions.OffsetNotSet. Width is exposed read-only, Leaf
 * and Value can be read and set, and Value reports presence through the parent's HasValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
  class VarContainerAttributeDescriptor : StructureDescriptor<VarContainerAttribute>
  {
    public VarContainerAttributeDescriptor() : base(
      "VarContainerAttribute",
      "Var Container Attribute",
      "",
      Categories.Misc,
      new VarContainerAttributeLengthFieldInfo()
    )
    {
    }

    public override IEnumerable<IFieldDescriptor> GetFields() 
    {
      IFieldDescriptor[] fields = new IFieldDescriptor[]
      {
        new VarContainerAttribute_LeafFieldDescriptor(),
        new VarContainerAttribute_WidthFieldDescriptor(),
        new VarContainerAttribute_ValueFieldDescriptor(),
      };

      return fields;
    }

    class VarContainerAttributeLengthFieldInfo : ILengthFieldInfo
    {
      #region ILengthFieldInfo implementation

      public IFieldDescriptor Field
      {
        get
        {
          // A new Width descriptor is created on each access rather than shared.
          return new VarContainerAttribute_WidthFieldDescriptor();
        }
      }

      public int Add
      {
        get
        {
          // A value of 0 means nothing is added to Width when it is used as the length.
          return 0;
        }
      }

      public LengthFieldOptions Options
      {
        get
        {
          return LengthFieldOptions.OffsetNotSet;
        }
      }

      public IList<byte> GetUnparsedBytes(object parent)
      {
        // The cast expects the parent to be a VarContainerAttribute; any other object throws
        // InvalidCastException.
        return ((VarContainerAttribute)parent).GetUnparsedBytes();
      }

      #endregion // ILengthFieldInfo implementation
    }
  }

  class VarContainerAttribute_LeafFieldDescriptor
    : FieldDescriptor<VarLeafAttribute, VarContainerAttribute>
  {
    public VarContainerAttribute_LeafFieldDescriptor() :
      base("Leaf", "Leaf", "")
    {
    }

    public override VarLeafAttribute GetValue(VarContainerAttribute parent)
    {
      return parent.Leaf;
    }

    public override void SetValue(VarContainerAttribute parent, VarLeafAttribute value)
    {
      parent.Leaf = value;
    }
  }

  class VarContainerAttribute_WidthFieldDescriptor
    : FieldDescriptor<byte, VarContainerAttribute>
  {
    public VarContainerAttribute_WidthFieldDescriptor() :
      base("Width", "Width", "")
    {
    }

    public override bool CanSetValue
    {
      get
      {
        // Width is read-only to the framework, and this descriptor has no SetValue override.
        return false;
      }
    }

    public override byte GetValue(VarContainerAttribute parent)
    {
      return parent.Width;
    }
  }

  class VarContainerAttribute_ValueFieldDescriptor
    : FieldDescriptor<BoundedList<byte>, VarContainerAttribute>
  {
    public VarContainerAttribute_ValueFieldDescriptor() :
      base("Value", "Value", "")
    {
    }

    public override IListFieldInfo GetListInfo()
    {
      // Value is presented to the framework as a list of byte entries.
      return new ListFieldInfo<byte>();
    }

    public override BoundedList<byte> GetValue(VarContainerAttribute parent)
    {
      return parent.Value;
    }

    public override void SetValue(VarContainerAttribute parent, BoundedList<byte> value)
    {
      parent.Value = value;
    }

    public override bool GetHasValue(VarContainerAttribute parent)
    {
      // Presence of Value comes from the parent's HasValue.
      return parent.HasValue;
    }
  }
}
