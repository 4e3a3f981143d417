/*
 * Exposes the two Tag-mode fields of TelbezoOnuPortVlanTag, VlanEtherType and VlanTag, to the
 * message framework. Each nested field descriptor gets or sets one property on a parent that is
 * passed in as object. It rejects null with ArgumentNullException and any object that is not a
 * TelbezoOnuPortVlanTag with ArgumentException. The mode field is not listed here, because
 * TelbezoOnuPortVlanTlvDescriptor lists it as a common field.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal sealed class TelbezoOnuPortVlanTagDescriptor : StructureDescriptor<TelbezoOnuPortVlanTag>
  {
    #region StructureDescriptor<TelbezoOnuPortVlanTag> Members

    public override string ShortName
    {
      get { return "TelbezoOnuPortVlanTag"; }
    }

    public override string LongName
    {
      get { return "Telbezo ONU Port Vlan Tag"; }
    }

    public override string Description
    {
      get { return "Parameters for tag port VLAN mode"; }
    }

    /// <summary>
    /// No length field is described for this structure.
    /// </summary>
    public override ILengthFieldInfo LengthFieldInfo
    {
      get { return null; }
    }
    #endregion

    #region IStructureInfo<TelbezoOnuPortVlanTag> Members

    public override ICategory Category
    {
      get { return Categories.Telbezo; }
    }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // The fields are listed in the order Pack writes them: EtherType first, then the tag.
      IFieldDescriptor[] fields =
        {
          new VlanEtherTypeFieldDescriptor(),
          new VlanTagFieldDescriptor()
        };
      return fields;
    }

    #endregion

    /// <summary>
    /// Reads and writes the EtherType as a plain ushort, with no link to the tag's contents.
    /// </summary>
    private sealed class VlanEtherTypeFieldDescriptor : FieldDescriptor<UInt16>
    {
      #region IFieldInfo<UInt16> Members

      public override string ShortName
      {
        get { return "VlanEtherType"; }
      }

      public override string LongName
      {
        get { return "Vlan Ether Type"; }
      }

      public override string Description
      {
        get { return "VLAN EtherType"; }
      }

      public override UInt16 GetValue(object parent)
      {
        if (parent == null) throw new ArgumentNullException("parent");
        // Only TelbezoOnuPortVlanTag or a subclass is accepted. A TLV of another mode causes
        // ArgumentException, not a default value.
        if ((parent != null) && typeof (TelbezoOnuPortVlanTag).IsAssignableFrom(parent.GetType()))
        {
          return ((TelbezoOnuPortVlanTag) parent).VlanEtherType;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }

      public override void SetValue(object parent, UInt16 value)
      {
        if (parent == null) throw new ArgumentNullException("parent");
        // Any ushort is accepted, and no EtherType value is checked here.
        if ((parent != null) && typeof (TelbezoOnuPortVlanTag).IsAssignableFrom(parent.GetType()))
        {
          ((TelbezoOnuPortVlanTag) parent).VlanEtherType = value;
          return;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }

      #endregion
    }

    private sealed class VlanTagFieldDescriptor : FieldDescriptor<VlanTag>
    {
      #region IFieldInfo<VlanTag> Members

      public override string ShortName
      {
        get { return "VlanTag"; }
      }

      public override string LongName
      {
        get { return "Vlan Tag"; }
      }

      public override string Description
      {
        get { return "VLAN tag"; }
      }

      /// <summary>
      /// Returns the object the parent holds, not a copy, so a change made to the returned tag also
      /// changes the parent.
      /// </summary>
      public override VlanTag GetValue(object parent)
      {
        if (parent == null) throw new ArgumentNullException("parent");
        if ((parent != null) && typeof (TelbezoOnuPortVlanTag).IsAssignableFrom(parent.GetType()))
        {
          return ((TelbezoOnuPortVlanTag) parent).VlanTag;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }

      public override void SetValue(object parent, VlanTag value)
      {
        if (parent == null) throw new ArgumentNullException("parent");
        // A null tag passes this check and is rejected by the VlanTag setter with
        // ArgumentNullException, so the parent never holds a null tag.
        if ((parent != null) && typeof (TelbezoOnuPortVlanTag).IsAssignableFrom(parent.GetType()))
        {
          ((TelbezoOnuPortVlanTag) parent).VlanTag = value;
          return;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }

      #endregion
    }
  }
}
