/*
 * Describes the VLAN TLV family to the message framework as a classified structure, in which the
 * Mode field picks the concrete subtype. Mode is both the classifier field and the only common
 * field. GetSubStructures maps Transparent, Tag and Translate to their classes and gives
 * TelbezoOnuPortVlanUnknown as the fallback. ModeFieldDescriptor reads and writes Mode on any
 * TelbezoOnuPortVlanTlv, so each write goes through that subtype's Mode override.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal sealed class TelbezoOnuPortVlanTlvDescriptor :
    ClassifiedStructureDescriptor<TelbezoOnuPortVlanTlv, TelbezoOnuPortVlanMode>
  {
    #region ClassifiedStructureDescriptor<TelbezoOnuPortVlanTlv,TelbezoOnuPortVlanMode> Members

    public override string ShortName
    {
      get { return "TelbezoOnuPortVlanTlv"; }
    }

    public override string LongName
    {
      get { return "Telbezo ONU Port Vlan Tlv"; }
    }

    public override string Description
    {
      get { return "Generic VLAN mode parameters structure"; }
    }

    public override ILengthFieldInfo LengthFieldInfo
    {
      get { return null; }
    }
    #endregion

    #region IClassifiedStructureInfo<TelbezoOnuPortVlanTlv,TelbezoOnuPortVlanMode> Members

    public override ICategory Category
    {
      get { return Categories.Telbezo; }
    }

    public override FieldDescriptor<TelbezoOnuPortVlanMode> ClassifierField
    {
      // A new descriptor is made on each read; it holds no state, so separate instances behave the
      // same.
      get { return new ModeFieldDescriptor(); }
    }

    public override IEnumerable<IFieldDescriptor> GetCommonFields()
    {
      // Mode is the one field every subtype shares. The fields of each subtype come from that
      // subtype's own descriptor; for example, Tag's fields come from
      // TelbezoOnuPortVlanTagDescriptor.
      IFieldDescriptor[] commonFields =
        {
          new ModeFieldDescriptor()
        };
      return commonFields;
    }

    /// <summary>
    /// The entry with no mode value falls back to TelbezoOnuPortVlanUnknown for modes not listed. Each
    /// listed mode must match the value that its subtype's constructor fixes.
    /// </summary>
    public override IEnumerable<SubStructureDescriptor<TelbezoOnuPortVlanMode>> GetSubStructures()
    {
      SubStructureDescriptor<TelbezoOnuPortVlanMode>[] subTypes =
        {
          new SubStructureDescriptor<TelbezoOnuPortVlanMode>(typeof (TelbezoOnuPortVlanUnknown)),

          new SubStructureDescriptor<TelbezoOnuPortVlanMode>(
            typeof (TelbezoOnuPortVlanTransparent), TelbezoOnuPortVlanMode.Transparent),

          new SubStructureDescriptor<TelbezoOnuPortVlanMode>(
            typeof (TelbezoOnuPortVlanTag), TelbezoOnuPortVlanMode.Tag),

          new SubStructureDescriptor<TelbezoOnuPortVlanMode>(
            typeof (TelbezoOnuPortVlanTranslate), TelbezoOnuPortVlanMode.Translate)
        };
      return subTypes;
    }

    #endregion

    private sealed class ModeFieldDescriptor : FieldDescriptor<TelbezoOnuPortVlanMode>
    {
      #region FieldDescriptor<TelbezoOnuPortVlanMode> Members

      public override string ShortName
      {
        get { return "Mode"; }
      }

      public override string LongName
      {
        get { return "Mode"; }
      }

      public override string Description
      {
        get { return "VLAN mode selector"; }
      }

      public override TelbezoOnuPortVlanMode GetValue(object parent)
      {
        if (parent == null) throw new ArgumentNullException("parent");
        // The test is against the base TLV type, so every subtype is accepted here, unlike the
        // descriptors for fields that only one subtype has.
        if ((parent != null) && typeof (TelbezoOnuPortVlanTlv).IsAssignableFrom(parent.GetType()))
        {
          return ((TelbezoOnuPortVlanTlv) parent).Mode;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }

      public override void SetValue(object parent, TelbezoOnuPortVlanMode value)
      {
        if (parent == null) throw new ArgumentNullException("parent");
        // The write goes through the virtual Mode setter. For example, setting Transparent on a
        // TelbezoOnuPortVlanTag throws MessageFrameworkOperationException, while setting Tag on it
        // changes nothing, so an existing Tag or Translate object cannot be turned into another
        // subtype this way.
        if ((parent != null) && typeof (TelbezoOnuPortVlanTlv).IsAssignableFrom(parent.GetType()))
        {
          ((TelbezoOnuPortVlanTlv) parent).Mode = value;
          return;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }
      #endregion
    }
  }
}
