/*
 * Describes OnuRstpStatusParam to the message framework: names, Rstp category, no length-field
 * information, and eleven field descriptors returned in the same order that
 * OnuRstpStatusParam.Pack writes its values. Each nested descriptor reads, and in all but one case
 * writes, a single property of a parent passed as object, first throwing ArgumentNullException for
 * null and ArgumentException for a parent that is not an OnuRstpStatusParam. PortsCount is
 * read-only because its value is computed from the Ports list, and the Ports descriptor passes a
 * PortsCount descriptor in its list information.
 */
using System;
using System.Collections.Generic;

using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal sealed class OnuRstpStatusParamDescriptor : StructureDescriptor<OnuRstpStatusParam>
  {
    public override string ShortName
    {
      get
      {
        return "OnuRstpStatusParam";
      }
    }

    public override string LongName
    {
      get
      {
        return "ONU Rstp Status Param";
      }
    }

    public override string Description
    {
      get
      {
        return "RSTP status parameters";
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
    /// Returns null, so no length-field information is supplied here; the only count in the layout
    /// is the PortsCount byte.
    /// </summary>
    public override ILengthFieldInfo LengthFieldInfo
    {
      get
      {
        return null;
      }
    }

    /// <summary>
    /// A new array on each call; the order TimeSinceTopologyChange through HoldTime, then
    /// PortsCount, then Ports matches the write order in OnuRstpStatusParam.Pack and the read order
    /// in Unpack.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[]
      {
        new TimeSinceTopologyChangeFieldDescriptor(),
        new TopologyChangesSinceLastResetFieldDescriptor(),
        new DesignatedRootIdFieldDescriptor(),
        new RootCostFieldDescriptor(),
        new RootPortNumberFieldDescriptor(),
        new MaxAgeFieldDescriptor(),
        new HelloTimeFieldDescriptor(),
        new ForwardDelayFieldDescriptor(),
        new HoldTimeFieldDescriptor(),
        new PortsCountFieldDescriptor(),
        new PortsFieldDescriptor(),
      };
    }

    /// <summary>
    /// uint field whose description gives the unit as 10 ms, so under that unit a value of 250
    /// means 2.5 seconds.
    /// </summary>
    private class TimeSinceTopologyChangeFieldDescriptor : FieldDescriptor<uint>
    {
      public override string ShortName
      {
        get
        {
          return "TimeSinceTopologyChange";
        }
      }

      public override string LongName
      {
        get
        {
          return "Time Since Topology Change";
        }
      }

      public override string Description
      {
        get
        {
          return "Time since topology change (x 10ms)";
        }
      }

      /// <summary>
      /// Null first, then a type test that also accepts subclasses of OnuRstpStatusParam; anything
      /// else falls through to ArgumentException.
      /// </summary>
      public override uint GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpStatusParam).IsAssignableFrom(parent.GetType()))
        {
          return ((OnuRstpStatusParam)parent).TimeSinceTopologyChange;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }

      /// <summary>
      /// Stores the value and returns early; reaching the final throw means the parent was of the
      /// wrong type.
      /// </summary>
      public override void SetValue(object parent, uint value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpStatusParam).IsAssignableFrom(parent.GetType()))
        {
          ((OnuRstpStatusParam)parent).TimeSinceTopologyChange = value;
          return;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }
    }

    /// <summary>
    /// uint field whose description names no unit; values pass through unchanged in both
    /// directions.
    /// </summary>
    private class TopologyChangesSinceLastResetFieldDescriptor : FieldDescriptor<uint>
    {
      public override string ShortName
      {
        get
        {
          return "TopologyChangesSinceLastReset";
        }
      }

      public override string LongName
      {
        get
        {
          return "Topology Changes Since Last Reset";
        }
      }

      public override string Description
      {
        get
        {
          return "Topology changes since last reset";
        }
      }

      public override uint GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpStatusParam).IsAssignableFrom(parent.GetType()))
        {
          return ((OnuRstpStatusParam)parent).TopologyChangesSinceLastReset;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }

      public override void SetValue(object parent, uint value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpStatusParam).IsAssignableFrom(parent.GetType()))
        {
          ((OnuRstpStatusParam)parent).TopologyChangesSinceLastReset = value;
          return;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }
    }

    /// <summary>
    /// ulong field, the only 8-byte value in the structure; the description says it combines a
    /// priority and a MAC address, but this descriptor treats it as one number and splits nothing.
    /// </summary>
    private class DesignatedRootIdFieldDescriptor : FieldDescriptor<ulong>
    {
      public override string ShortName
      {
        get
        {
          return "DesignatedRootId";
        }
      }

      public override string LongName
      {
        get
        {
          return "Designated Root ID";
        }
      }

      public override string Description
      {
        get
        {
          return "Designated root ID (priority + MAC address)";
        }
      }

      /// <summary>
      /// Returns the full 64-bit DesignatedRootId without masking or reordering its parts.
      /// </summary>
      public override ulong GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpStatusParam).IsAssignableFrom(parent.GetType()))
        {
          return ((OnuRstpStatusParam)parent).DesignatedRootId;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }

      /// <summary>
      /// Stores the whole 64-bit value; the priority and address parts are not validated
      /// separately.
      /// </summary>
      public override void SetValue(object parent, ulong value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpStatusParam).IsAssignableFrom(parent.GetType()))
        {
          ((OnuRstpStatusParam)parent).DesignatedRootId = value;
          return;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }
    }

    /// <summary>
    /// ushort field; the type limits values to 0 through 65535 and the setter adds no further range
    /// check.
    /// </summary>
    private class RootCostFieldDescriptor : FieldDescriptor<ushort>
    {
      public override string ShortName
      {
        get
        {
          return "RootCost";
        }
      }

      public override string LongName
      {
        get
        {
          return "Root Cost";
        }
      }

      public override string Description
      {
        get
        {
          return "Root cost";
        }
      }

      public override ushort GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpStatusParam).IsAssignableFrom(parent.GetType()))
        {
          return ((OnuRstpStatusParam)parent).RootCost;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }

      public override void SetValue(object parent, ushort value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpStatusParam).IsAssignableFrom(parent.GetType()))
        {
          ((OnuRstpStatusParam)parent).RootCost = value;
          return;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }
    }

    /// <summary>
    /// ushort field holding the root port number as stored; nothing here checks it against the
    /// entries in Ports.
    /// </summary>
    private class RootPortNumberFieldDescriptor : FieldDescriptor<ushort>
    {
      public override string ShortName
      {
        get
        {
          return "RootPortNumber";
        }
      }

      public override string LongName
      {
        get
        {
          return "Root Port Number";
        }
      }

      public override string Description
      {
        get
        {
          return "Root port number";
        }
      }

      public override ushort GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpStatusParam).IsAssignableFrom(parent.GetType()))
        {
          return ((OnuRstpStatusParam)parent).RootPortNumber;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }

      public override void SetValue(object parent, ushort value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpStatusParam).IsAssignableFrom(parent.GetType()))
        {
          ((OnuRstpStatusParam)parent).RootPortNumber = value;
          return;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }
    }

    /// <summary>
    /// ushort field in units of 10 ms per its description, so the largest value, 65535, spans
    /// 655.35 seconds.
    /// </summary>
    private class MaxAgeFieldDescriptor : FieldDescriptor<ushort>
    {
      public override string ShortName
      {
        get
        {
          return "MaxAge";
        }
      }

      public override string LongName
      {
        get
        {
          return "Max Age";
        }
      }

      public override string Description
      {
        get
        {
          return "Maximum age (x 10ms)";
        }
      }

      public override ushort GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpStatusParam).IsAssignableFrom(parent.GetType()))
        {
          return ((OnuRstpStatusParam)parent).MaxAge;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }

      public override void SetValue(object parent, ushort value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpStatusParam).IsAssignableFrom(parent.GetType()))
        {
          ((OnuRstpStatusParam)parent).MaxAge = value;
          return;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }
    }

    /// <summary>
    /// ushort field in 10 ms units per its description; a value of 200 would stand for 2 seconds.
    /// </summary>
    private class HelloTimeFieldDescriptor : FieldDescriptor<ushort>
    {
      public override string ShortName
      {
        get
        {
          return "HelloTime";
        }
      }

      public override string LongName
      {
        get
        {
          return "Hello Time";
        }
      }

      public override string Description
      {
        get
        {
          return "Hello time (x 10ms)";
        }
      }

      public override ushort GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpStatusParam).IsAssignableFrom(parent.GetType()))
        {
          return ((OnuRstpStatusParam)parent).HelloTime;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }

      public override void SetValue(object parent, ushort value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpStatusParam).IsAssignableFrom(parent.GetType()))
        {
          ((OnuRstpStatusParam)parent).HelloTime = value;
          return;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }
    }

    /// <summary>
    /// ushort field in 10 ms units per its description; a value of 1500 would stand for 15 seconds.
    /// </summary>
    private class ForwardDelayFieldDescriptor : FieldDescriptor<ushort>
    {
      public override string ShortName
      {
        get
        {
          return "ForwardDelay";
        }
      }

      public override string LongName
      {
        get
        {
          return "Forward Delay";
        }
      }

      public override string Description
      {
        get
        {
          return "Forward delay (x 10ms)";
        }
      }

      public override ushort GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpStatusParam).IsAssignableFrom(parent.GetType()))
        {
          return ((OnuRstpStatusParam)parent).ForwardDelay;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }

      public override void SetValue(object parent, ushort value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpStatusParam).IsAssignableFrom(parent.GetType()))
        {
          ((OnuRstpStatusParam)parent).ForwardDelay = value;
          return;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }
    }

    /// <summary>
    /// ushort field whose description names no unit, unlike the neighbouring timing fields.
    /// </summary>
    private class HoldTimeFieldDescriptor : FieldDescriptor<ushort>
    {
      public override string ShortName
      {
        get
        {
          return "HoldTime";
        }
      }

      public override string LongName
      {
        get
        {
          return "Hold Time";
        }
      }

      public override string Description
      {
        get
        {
          return "Hold time";
        }
      }

      public override ushort GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpStatusParam).IsAssignableFrom(parent.GetType()))
        {
          return ((OnuRstpStatusParam)parent).HoldTime;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }

      /// <summary>
      /// Same checks as the other setters; any ushort value is accepted.
      /// </summary>
      public override void SetValue(object parent, ushort value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpStatusParam).IsAssignableFrom(parent.GetType()))
        {
          ((OnuRstpStatusParam)parent).HoldTime = value;
          return;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }
    }

    /// <summary>
    /// Read-only descriptor for the computed PortsCount; there is no SetValue override here.
    /// </summary>
    private class PortsCountFieldDescriptor : FieldDescriptor<byte>
    {
      public override string ShortName
      {
        get
        {
          return "PortsCount";
        }
      }

      public override string LongName
      {
        get
        {
          return "Ports Count";
        }
      }

      public override string Description
      {
        get
        {
          return "Number of elements in Ports";
        }
      }

      /// <summary>
      /// False because OnuRstpStatusParam.PortsCount has no setter; the count changes only when the
      /// Ports list changes.
      /// </summary>
      public override bool CanSetValue
      {
        get
        {
          return false;
        }
      }

      /// <summary>
      /// Returns the byte-cast list count, so the value reflects Ports at the moment of the call.
      /// </summary>
      public override byte GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpStatusParam).IsAssignableFrom(parent.GetType()))
        {
          return ((OnuRstpStatusParam)parent).PortsCount;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }
    }

    /// <summary>
    /// Field whose value is the whole BoundedList of ports rather than a single number.
    /// </summary>
    private class PortsFieldDescriptor : FieldDescriptor<BoundedList<OnuRstpStatusPort>>
    {
      public override string ShortName
      {
        get
        {
          return "Ports";
        }
      }

      public override string LongName
      {
        get
        {
          return "Ports";
        }
      }

      public override string Description
      {
        get
        {
          return "Port information";
        }
      }

      /// <summary>
      /// Builds new list information on each call, with a fresh PortsCountFieldDescriptor as the
      /// only non-null argument, linking the list to the count descriptor defined above.
      /// </summary>
      public override IListFieldInfo GetListInfo()
      {
        return new ListFieldInfo<OnuRstpStatusPort>(null, null, new PortsCountFieldDescriptor(), null);
      }

      /// <summary>
      /// Returns the parent's Ports property after the usual null and type checks.
      /// </summary>
      public override BoundedList<OnuRstpStatusPort> GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpStatusParam).IsAssignableFrom(parent.GetType()))
        {
          return ((OnuRstpStatusParam)parent).Ports;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }

      /// <summary>
      /// Assigns through the Ports setter, so once this method's own checks pass, a null list or
      /// one with different entry bounds still throws there.
      /// </summary>
      public override void SetValue(object parent, BoundedList<OnuRstpStatusPort> value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        if (parent != null && typeof(OnuRstpStatusParam).IsAssignableFrom(parent.GetType()))
        {
          ((OnuRstpStatusParam)parent).Ports = value;
          return;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }
    }
  }
}
