/*
 * Describes the OnuRstpControlPort structure to the message framework: its names, its Rstp
 * category, no length-field information, and three field descriptors that read and write the
 * Reserved, PortPri and PortCost properties of an instance passed in as object. Each field
 * descriptor checks its parent for null and then for type before casting, so callers get
 * ArgumentNullException or ArgumentException rather than an InvalidCastException.
 */
using System;
using System.Collections.Generic;

using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  /// <summary>
  /// The generic argument ties this descriptor to OnuRstpControlPort, and within this descriptor
  /// that type's members are reached only through the nested private field descriptors returned by
  /// GetFields.
  /// </summary>
  internal sealed class OnuRstpControlPortDescriptor : StructureDescriptor<OnuRstpControlPort>
  {
    public override string ShortName
    {
      get
      {
        return "OnuRstpControlPort";
      }
    }

    public override string LongName
    {
      get
      {
        return "ONU Rstp Control Port";
      }
    }

    public override string Description
    {
      get
      {
        return "Single RSTP port information";
      }
    }

    public override ICategory Category
    {
      get
      {
        return Categories.Rstp;
      }
    }

    /// <summary>
    /// Returns null, so no length-field information is supplied for this structure.
    /// </summary>
    public override ILengthFieldInfo LengthFieldInfo
    {
      get
      {
        return null;
      }
    }

    /// <summary>
    /// Builds a new array on each call, so callers never share descriptor instances; the order is
    /// Reserved, then PortPri, then PortCost.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[]
      {
        new ReservedFieldDescriptor(),
        new PortPriFieldDescriptor(),
        new PortCostFieldDescriptor(),
      };
    }
    /// <summary>
    /// Byte-sized field mapped to OnuRstpControlPort.Reserved; its own description marks it as not
    /// for use.
    /// </summary>
    private class ReservedFieldDescriptor : FieldDescriptor<byte>
    {
      public override string ShortName
      {
        get
        {
          return "Reserved";
        }
      }

      public override string LongName
      {
        get
        {
          return "Reserved";
        }
      }

      public override string Description
      {
        get
        {
          return "Reserved -- do not use";
        }
      }

      /// <summary>
      /// Throws ArgumentNullException for null, returns Reserved when parent is an
      /// OnuRstpControlPort or a type derived from it, and throws ArgumentException for any other
      /// type.
      /// </summary>
      public override byte GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        // The null test here is always true after the check above; IsAssignableFrom is what
        // rejects a parent of the wrong type.
        if (parent != null && typeof(OnuRstpControlPort).IsAssignableFrom(parent.GetType()))
        {
          return ((OnuRstpControlPort)parent).Reserved;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }

      /// <summary>
      /// Same null and type checks as GetValue; on success the byte is stored and the method
      /// returns before reaching the ArgumentException.
      /// </summary>
      public override void SetValue(object parent, byte value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpControlPort).IsAssignableFrom(parent.GetType()))
        {
          ((OnuRstpControlPort)parent).Reserved = value;
          return;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }
    }

    /// <summary>
    /// Byte-sized field mapped to OnuRstpControlPort.PortPri; the full byte range 0 to 255 passes
    /// through unchecked.
    /// </summary>
    private class PortPriFieldDescriptor : FieldDescriptor<byte>
    {
      public override string ShortName
      {
        get
        {
          return "PortPri";
        }
      }

      public override string LongName
      {
        get
        {
          return "Port Pri";
        }
      }

      public override string Description
      {
        get
        {
          return "Port priority";
        }
      }

      public override byte GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpControlPort).IsAssignableFrom(parent.GetType()))
        {
          return ((OnuRstpControlPort)parent).PortPri;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }

      /// <summary>
      /// Writes the byte straight into PortPri with no range check beyond what the byte type itself
      /// allows.
      /// </summary>
      public override void SetValue(object parent, byte value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpControlPort).IsAssignableFrom(parent.GetType()))
        {
          ((OnuRstpControlPort)parent).PortPri = value;
          return;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }
    }

    /// <summary>
    /// Uses uint rather than byte, so GetValue and SetValue carry 32-bit values for PortCost.
    /// </summary>
    private class PortCostFieldDescriptor : FieldDescriptor<uint>
    {
      public override string ShortName
      {
        get
        {
          return "PortCost";
        }
      }

      public override string LongName
      {
        get
        {
          return "Port Cost";
        }
      }

      public override string Description
      {
        get
        {
          return "Port cost";
        }
      }

      public override uint GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpControlPort).IsAssignableFrom(parent.GetType()))
        {
          return ((OnuRstpControlPort)parent).PortCost;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }

      /// <summary>
      /// Follows the same null-then-type order as the other setters; any uint value is accepted.
      /// </summary>
      public override void SetValue(object parent, uint value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpControlPort).IsAssignableFrom(parent.GetType()))
        {
          ((OnuRstpControlPort)parent).PortCost = value;
          return;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }
    }
  }
}
