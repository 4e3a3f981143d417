/*
 * Exposes TelbezoOnuPortLabel to the message framework as two named fields, OnuMac and Port. Each
 * nested field descriptor reads or writes one property of a parent that is passed in as object. It
 * first rejects null with ArgumentNullException. It then rejects any object that is not a
 * TelbezoOnuPortLabel or subclass with ArgumentException. The descriptors keep no state, so one
 * instance can serve any number of labels.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  /// <summary>
  /// Describes the two fields of TelbezoOnuPortLabel for generic display and editing.
  /// </summary>
  internal sealed class TelbezoOnuPortLabelDescriptor : StructureDescriptor<TelbezoOnuPortLabel>
  {
    #region StructureDescriptor<TelbezoOnuPortLabel> Members

    public override string ShortName
    {
      get { return "TelbezoOnuPortLabel"; }
    }

    public override string LongName
    {
      get { return "Telbezo ONU Port Label"; }
    }

    public override string Description
    {
      get { return "TELBEZO ONU port label"; }
    }

    /// <summary>
    /// Null here: the label structure carries no length field of its own.
    /// </summary>
    public override ILengthFieldInfo LengthFieldInfo
    {
      get { return null; }
    }
    #endregion

    #region IStructureInfo<TelbezoOnuPortLabel> Members

    public override ICategory Category
    {
      get { return Categories.Telbezo; }
    }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // The fields are listed in the same order that Pack writes them, MAC first and then port.
      IFieldDescriptor[] fields =
        {
          new OnuMacFieldDescriptor(),
          new PortFieldDescriptor()
        };
      return fields;
    }

    #endregion

    /// <summary>
    /// Gets and sets the label's MAC as the object the label holds, without copying it.
    /// </summary>
    private sealed class OnuMacFieldDescriptor : FieldDescriptor<MacAddress>
    {
      #region IFieldInfo<MacAddress> Members

      public override string ShortName
      {
        get { return "OnuMac"; }
      }

      public override string LongName
      {
        get { return "ONU MAC"; }
      }

      public override string Description
      {
        get { return "ONU MAC address"; }
      }

      public override MacAddress GetValue(object parent)
      {
        if (parent == null) throw new ArgumentNullException("parent");
        // Only a TelbezoOnuPortLabel or a subclass passes this test; any other object type reaches
        // the ArgumentException below.
        if ((parent != null) && typeof (TelbezoOnuPortLabel).IsAssignableFrom(parent.GetType()))
        {
          return ((TelbezoOnuPortLabel) parent).OnuMac;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }

      public override void SetValue(object parent, MacAddress value)
      {
        if (parent == null) throw new ArgumentNullException("parent");
        // A null value passes this check and is then rejected by the OnuMac setter with
        // ArgumentNullException, so a label's MAC can never be set to null through the descriptor.
        if ((parent != null) && typeof (TelbezoOnuPortLabel).IsAssignableFrom(parent.GetType()))
        {
          ((TelbezoOnuPortLabel) parent).OnuMac = value;
          return;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }

      #endregion
    }

    private sealed class PortFieldDescriptor : FieldDescriptor<TelbezoOnuPort>
    {
      #region IFieldInfo<TelbezoOnuPort> Members

      public override string ShortName
      {
        get { return "Port"; }
      }

      public override string LongName
      {
        get { return "Port"; }
      }

      public override string Description
      {
        get { return "ONU port"; }
      }

      /// <summary>
      /// Returns the enum value as stored, which may be a number with no named member if the label
      /// was unpacked from such data.
      /// </summary>
      public override TelbezoOnuPort GetValue(object parent)
      {
        if (parent == null) throw new ArgumentNullException("parent");
        if ((parent != null) && typeof (TelbezoOnuPortLabel).IsAssignableFrom(parent.GetType()))
        {
          return ((TelbezoOnuPortLabel) parent).Port;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }

      public override void SetValue(object parent, TelbezoOnuPort value)
      {
        if (parent == null) throw new ArgumentNullException("parent");
        // Port has no range check, so any TelbezoOnuPort value, including unnamed numbers, is
        // stored as given.
        if ((parent != null) && typeof (TelbezoOnuPortLabel).IsAssignableFrom(parent.GetType()))
        {
          ((TelbezoOnuPortLabel) parent).Port = value;
          return;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }

      #endregion
    }
  }
}
