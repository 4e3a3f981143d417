/*
 * Holds an RSTP status record of nine fixed-size numeric values followed by a list of
 * OnuRstpStatusPort entries, and converts it to and from a binary stream. Pack writes the fields,
 * then a one-byte count, then each port's own packed form; Unpack reads them back in the same
 * order and rebuilds the list. GetByteLength sums the same sizes, so it has to stay in step with
 * both. Equals compares every field and the port entries, and Clone copies them into a new
 * instance.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  public sealed class OnuRstpStatusParam : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OnuRstpStatusParam>
  {
    public OnuRstpStatusParam()
    {
    }

    #region Time_Since_Topology_Change Field
    private uint timeSinceTopologyChange = 0;

    public uint TimeSinceTopologyChange
    {
      get
      {
        return this.timeSinceTopologyChange;
      }
      set
      {
        this.timeSinceTopologyChange = value;
      }
    }

    #endregion
    #region Topology_Changes_Since_Last_Reset Field
    private uint topologyChangesSinceLastReset = 0;

    public uint TopologyChangesSinceLastReset
    {
      get
      {
        return this.topologyChangesSinceLastReset;
      }
      set
      {
        this.topologyChangesSinceLastReset = value;
      }
    }

    #endregion
    #region Designated_Root_Id Field
    private ulong designatedRootId = 0;

    public ulong DesignatedRootId
    {
      get
      {
        return this.designatedRootId;
      }
      set
      {
        this.designatedRootId = value;
      }
    }

    #endregion
    #region Root_Cost Field
    private ushort rootCost = 0;

    public ushort RootCost
    {
      get
      {
        return this.rootCost;
      }
      set
      {
        this.rootCost = value;
      }
    }

    #endregion
    #region Root_Port_Number Field
    private ushort rootPortNumber = 0;

    public ushort RootPortNumber
    {
      get
      {
        return this.rootPortNumber;
      }
      set
      {
        this.rootPortNumber = value;
      }
    }

    #endregion
    #region Max_Age Field
    private ushort maxAge = 0;

    public ushort MaxAge
    {
      get
      {
        return this.maxAge;
      }
      set
      {
        this.maxAge = value;
      }
    }

    #endregion
    #region Hello_Time Field
    private ushort helloTime = 0;

    public ushort HelloTime
    {
      get
      {
        return this.helloTime;
      }
      set
      {
        this.helloTime = value;
      }
    }

    #endregion
    #region Forward_Delay Field
    private ushort forwardDelay = 0;

    public ushort ForwardDelay
    {
      get
      {
        return this.forwardDelay;
      }
      set
      {
        this.forwardDelay = value;
      }
    }

    #endregion
    #region Hold_Time Field
    private ushort holdTime = 0;

    public ushort HoldTime
    {
      get
      {
        return this.holdTime;
      }
      set
      {
        this.holdTime = value;
      }
    }

    #endregion
    #region Ports Field

    /// <summary>
    /// Derived from Ports.Count rather than stored; the byte cast keeps only the low eight bits, so
    /// 256 entries would read as 0.
    /// </summary>
    public byte PortsCount
    {
      get
      {
        return (byte)this.Ports.Count;
      }
    }

    /// <summary>
    /// Starts as a default BoundedList and the setter rejects null, so Ports is never null when
    /// Pack, Unpack, Equals or GetByteLength use it.
    /// </summary>
    private BoundedList<OnuRstpStatusPort> ports = new BoundedList<OnuRstpStatusPort>();

    public BoundedList<OnuRstpStatusPort> Ports
    {
      get
      {
        return this.ports;
      }
      // The new list must have the same MinimumEntries and MaximumEntries as the current one, so
      // the bounds of the initial list carry over to every replacement.
      set
      {
        if ((object)value == null)
        {
          throw new ArgumentNullException();
        }
        else if (value.MinimumEntries != this.ports.MinimumEntries || value.MaximumEntries != this.ports.MaximumEntries)
        {
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        }
        else
        {
          this.ports = value;
        }
      }
    }
    #endregion

    /// <summary>
    /// Null gives false; otherwise every scalar must match and Ports.EntriesEqual decides the list
    /// part, with &amp;&amp; stopping at the first mismatch.
    /// </summary>
    public bool Equals(OnuRstpStatusParam other)
    {
      if ((object)other == null)
      {
        return false;
      }

      return
        this.TimeSinceTopologyChange.Equals(other.TimeSinceTopologyChange) &&
        this.TopologyChangesSinceLastReset.Equals(other.TopologyChangesSinceLastReset) &&
        this.DesignatedRootId.Equals(other.DesignatedRootId) &&
        this.RootCost.Equals(other.RootCost) &&
        this.RootPortNumber.Equals(other.RootPortNumber) &&
        this.MaxAge.Equals(other.MaxAge) &&
        this.HelloTime.Equals(other.HelloTime) &&
        this.ForwardDelay.Equals(other.ForwardDelay) &&
        this.HoldTime.Equals(other.HoldTime) &&
        this.Ports.EntriesEqual((IList<OnuRstpStatusPort>)other.Ports);
    }

    /// <summary>
    /// Writes in a fixed order that Unpack reads back; BinaryWriter emits integers little-endian,
    /// so the fixed part is 4+4+8+6×2+1 = 29 bytes.
    /// </summary>
    public override void Pack(BinaryWriter writer)
    {
      writer.Write(this.TimeSinceTopologyChange);
      writer.Write(this.TopologyChangesSinceLastReset);
      writer.Write(this.DesignatedRootId);
      writer.Write(this.RootCost);
      writer.Write(this.RootPortNumber);
      writer.Write(this.MaxAge);
      writer.Write(this.HelloTime);
      writer.Write(this.ForwardDelay);
      writer.Write(this.HoldTime);
      // The count goes out as one byte before the entries so a reader knows how many port records
      // follow.
      writer.Write(this.PortsCount);

      for (int i = 0; i < this.Ports.Count; ++i)
      {
        this.Ports[i].Pack(writer);
      }
    }

    public OnuRstpStatusParam Clone()
    {
      OnuRstpStatusParam instance = new OnuRstpStatusParam();

      instance.TimeSinceTopologyChange = this.TimeSinceTopologyChange;
      instance.TopologyChangesSinceLastReset = this.TopologyChangesSinceLastReset;
      instance.DesignatedRootId = this.DesignatedRootId;
      instance.RootCost = this.RootCost;
      instance.RootPortNumber = this.RootPortNumber;
      instance.MaxAge = this.MaxAge;
      instance.HelloTime = this.HelloTime;
      instance.ForwardDelay = this.ForwardDelay;
      instance.HoldTime = this.HoldTime;

      // Goes through the Ports setter, so the cloned list must keep the same entry bounds or the
      // setter throws.
      instance.Ports = this.Ports.Clone();

      return instance;
    }

    /// <summary>
    /// Adds the same sizes Pack writes: 29 bytes for the fixed fields and count, plus each port's
    /// own length; with two ports of 10 bytes each the result is 49.
    /// </summary>
    public int GetByteLength()
    {
      int length = 0;
      length += 4;
      length += 4;
      length += 8;
      length += 2;
      length += 2;
      length += 2;
      length += 2;
      length += 2;
      length += 2;
      length += 1;

      for (int i = 0; i < this.Ports.Count; ++i)
      {
        length += this.Ports[i].GetByteLength();
      }

      return length;
    }

    /// <summary>
    /// Reads in exactly Pack's order; BinaryReader throws EndOfStreamException if the stream runs
    /// out partway through.
    /// </summary>
    public override void Unpack(BinaryReader reader)
    {
      this.TimeSinceTopologyChange = reader.ReadUInt32();
      this.TopologyChangesSinceLastReset = reader.ReadUInt32();
      this.DesignatedRootId = reader.ReadUInt64();
      this.RootCost = reader.ReadUInt16();
      this.RootPortNumber = reader.ReadUInt16();
      this.MaxAge = reader.ReadUInt16();
      this.HelloTime = reader.ReadUInt16();
      this.ForwardDelay = reader.ReadUInt16();
      this.HoldTime = reader.ReadUInt16();
      byte numPorts = reader.ReadByte();

      // Clearing first keeps ports from an earlier unpack or from construction out of the result.
      this.Ports.Clear();

      // Reads one new port per pass until the list holds numPorts entries; a count of 0 leaves the
      // list empty.
      while (this.Ports.Count < numPorts)
      {
        OnuRstpStatusPort item = new OnuRstpStatusPort();
        item.Unpack(reader);

        this.Ports.Add(item);
      }
    }

    #region ICloneable
    /// <summary>
    /// Explicit ICloneable implementation that hands back the typed Clone result as object.
    /// </summary>
    object ICloneable.Clone()
    {
      return this.Clone();
    }
    #endregion
  }
}
