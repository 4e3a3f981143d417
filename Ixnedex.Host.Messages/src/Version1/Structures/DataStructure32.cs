/*
 * Models one ONU egress shaper and its wire layout: queue bitmap, maximum rate, burst size and
 * scheduling algorithm, then a count byte followed by that many weight bytes. Pack, GetByteLength
 * and Unpack walk the fields in this same order. The count is never stored: it is derived from
 * Weights when packing and used only to size the list when unpacking. Property setters raise
 * PropertyChanged only when a value changes, and the descriptors below expose each field to the
 * metadata layer in wire order.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.IO;
using System.Collections;
using System.ComponentModel;

using Ixnedex.Host.MessageAbstractions;
using Ixnedex.Host.MessageConversion;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageMetadata;
using Ixnedex.Host.MessageSerialization;
using Ixnedex.Host.MessageUtilities;

using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
  // Structure
  public class OnuEgressShaper
  : PackableNotifyBase, ICustomType, IEquatable<OnuEgressShaper>
  {
    private byte queueBmp;
    private uint maxRate;
    private ushort burstSize;
    private OnuSchedAlgorithm schedAlgorithm;
    private BoundedList<byte> weights;

    // Default constructor
    public OnuEgressShaper(
    )
    {
      queueBmp = 0;
      maxRate = 0;
      burstSize = 0;
      schedAlgorithm = OnuSchedAlgorithm.None;
      // Weights is created with bounds -1 and 5, and the Weights setter requires any replacement
      // list to have these same bounds.
      weights = new BoundedList<byte>(-1, 5);
    }

    // Non-default constructors
    public OnuEgressShaper(
      byte queueBmp,
      uint maxRate,
      ushort burstSize,
      OnuSchedAlgorithm schedAlgorithm,
      IEnumerable<byte> weights
    )
    :this()
    {
      // These values are set through the properties, so each non-default value raises
      // PropertyChanged.
      QueueBmp = queueBmp;
      MaxRate = maxRate;
      BurstSize = burstSize;
      SchedAlgorithm = schedAlgorithm;
      // Appends to the empty list created by this(); how many entries it accepts is up to that
      // list.
      Weights.AddRange(weights);
    }
    /// <summary>
    /// Same as the overload above, but the weights are passed as a params array, e.g. new
    /// OnuEgressShaper(1, 1000, 64, alg, 10, 20) gives two weights.
    /// </summary>
    public OnuEgressShaper(
      byte queueBmp,
      uint maxRate,
      ushort burstSize,
      OnuSchedAlgorithm schedAlgorithm,
      params byte[] weights
    )
    :this()
    {
      QueueBmp = queueBmp;
      MaxRate = maxRate;
      BurstSize = burstSize;
      SchedAlgorithm = schedAlgorithm;
      Weights.AddRange(weights);
    }

    // Properties
    public byte QueueBmp
    {
      get
      {
        return queueBmp;
      }
      set
      {
        // Returning early on an unchanged value means no event is raised; the other scalar setters
        // follow the same pattern.
        if (value == QueueBmp) return;
        queueBmp = value;
        OnPropertyChanged(new PropertyChangedEventArgs("QueueBmp"));
      }
    }
    public uint MaxRate
    {
      get
      {
        return maxRate;
      }
      set
      {
        if (value == MaxRate) return;
        maxRate = value;
        OnPropertyChanged(new PropertyChangedEventArgs("MaxRate"));
      }
    }
    public ushort BurstSize
    {
      get
      {
        return burstSize;
      }
      set
      {
        if (value == BurstSize) return;
        burstSize = value;
        OnPropertyChanged(new PropertyChangedEventArgs("BurstSize"));
      }
    }
    public OnuSchedAlgorithm SchedAlgorithm
    {
      get
      {
        return schedAlgorithm;
      }
      set
      {
        if (value == SchedAlgorithm) return;
        schedAlgorithm = value;
        OnPropertyChanged(new PropertyChangedEventArgs("SchedAlgorithm"));
      }
    }

    // WeightsCount property
    public byte WeightsCount
    {
      get
      {
        // Derived from the list on every read and truncated to a byte for the wire.
        return (byte)Weights.Count;
      }
    }

    public BoundedList<byte> Weights
    {
      get
      {
        return weights;
      }
      set
      {
        // Assigning the same instance does nothing; null lists and lists with other bounds are
        // rejected before the swap and before the event is raised.
        if ((object)value == Weights) return;
        if ((object)value == null) throw new ArgumentNullException();
        if ((value.MinimumEntries != weights.MinimumEntries) ||
            (value.MaximumEntries != weights.MaximumEntries))
        {
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        }

        weights = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Weights"));
      }
    }

    // Methods
    public bool Equals(OnuEgressShaper other)
    {
      if ((object)other == null) return false;
      // The nested ifs require every field to match, with Weights compared entry by entry; the
      // first difference falls through to false.
      if (QueueBmp .Equals(other.QueueBmp ))
      if (MaxRate .Equals(other.MaxRate ))
      if (BurstSize .Equals(other.BurstSize ))
      if (SchedAlgorithm .Equals(other.SchedAlgorithm ))
      if (Weights.EntriesEqual(other.Weights))
      {
        return true;
      }
      return false;
    }

    // Packing
    public override void Pack(BinaryWriter writer)
    {
      // BinaryWriter writes the uint and ushort little-endian; SchedAlgorithm is narrowed to one
      // byte, and WeightsCount goes before the weight bytes so Unpack knows how many to read.
      writer.Write(QueueBmp);
      writer.Write(MaxRate);
      writer.Write(BurstSize);
      writer.Write((byte)SchedAlgorithm);
      writer.Write(WeightsCount);
      for (int i = 0; i < Weights.Count; i++)
      {
        writer.Write(Weights[i]);
      }
    }

    // Cloning
    public OnuEgressShaper Clone()
    {
      OnuEgressShaper value = new OnuEgressShaper();
      value.QueueBmp = QueueBmp;
      value.MaxRate = MaxRate;
      value.BurstSize = BurstSize;
      value.SchedAlgorithm = SchedAlgorithm;
      // The list is cloned rather than shared, so editing the copy's weights leaves this instance
      // alone.
      value.Weights = Weights.Clone();
      return value;
    }

    // GetByteLength
    public int GetByteLength()
    {
      // The fixed part is 1+4+2+1+1 = 9 bytes, plus one byte per weight; with two weights that
      // gives 11, which matches what Pack writes.
      int value = 0;
      value += 1;
      value += 4;
      value += 2;
      value += 1;
      value += 1;
      value += Weights.Count;
      return value;
    }

    // Unpacking
    public override void Unpack(BinaryReader reader)
    {
      // Each field has its own try block, so the MessageUnpackException names the field whose read
      // failed.
      try
      {
        QueueBmp = reader.ReadByte();
      }
      catch (Exception)
      {
        throw new MessageUnpackException(@"QueueBmp");
      }

      try
      {
        MaxRate = reader.ReadUInt32();
      }
      catch (Exception)
      {
        throw new MessageUnpackException(@"MaxRate");
      }

      try
      {
        BurstSize = reader.ReadUInt16();
      }
      catch (Exception)
      {
        throw new MessageUnpackException(@"BurstSize");
      }

      try
      {
        // One byte is read, matching the narrowing cast in Pack.
        SchedAlgorithm = (OnuSchedAlgorithm)reader.ReadByte();
      }
      catch (Exception)
      {
        throw new MessageUnpackException(@"SchedAlgorithm");
      }

      // The count is kept in a local and only drives the loop below; WeightsCount itself is always
      // recomputed from the list.
      byte weightsCount = 0;
      try
      {
        weightsCount = (byte)reader.ReadByte();
      }
      catch (Exception)
      {
        throw new MessageUnpackException(@"WeightsCount");
      }
      
      try
      {
        // The list is cleared first, so unpacking into an existing instance replaces its weights
        // instead of appending to them; e.g. a count byte of 3 reads three bytes into an empty
        // list. Any failure while reading or adding is reported as Weights.
        Weights.Clear();
        while (Weights.Count < weightsCount)
        {
          byte itemWeights = (byte)reader.ReadByte();
          this.Weights.Add(itemWeights);
        }
      }
      catch (Exception)
      {
        throw new MessageUnpackException(@"Weights");
      }

    }
    object ICloneable.Clone()
    {
      return Clone();
    }
  }

  // Descriptor
  internal class OnuEgressShaperDescriptor
  : StructureDescriptor<OnuEgressShaper>
  {
    public OnuEgressShaperDescriptor()
    :base("OnuEgressShaper", "ONU Egress Shaper", "Single egress shaper", Categories.SwitchProvisioning, null)
    {
    }

    // Field Descriptors
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // The fields are listed in wire order, including the derived WeightsCount.
      return new IFieldDescriptor[]
      {
                        new OnuEgressShaper_QueueBmpFieldDescriptor(),
                        new OnuEgressShaper_MaxRateFieldDescriptor(),
                        new OnuEgressShaper_BurstSizeFieldDescriptor(),
                        new OnuEgressShaper_SchedAlgorithmFieldDescriptor(),
                        new OnuEgressShaper_WeightsCountFieldDescriptor(),
                        new OnuEgressShaper_WeightsFieldDescriptor(),
      };
    }
  }

  // Fields
  internal class OnuEgressShaper_QueueBmpFieldDescriptor
  : FieldDescriptor<byte, OnuEgressShaper>
  {
    public OnuEgressShaper_QueueBmpFieldDescriptor()
    :base(
      "QueueBmp",
      "Queue Bmp",
      "Queue bitmap to which shaping applies"
      )
    {
    }

    // Property
    public override byte GetValue(OnuEgressShaper parent)
    {
      return parent.QueueBmp;
    }
    /// <summary>
    /// The descriptors set values through the properties, so edits made through metadata raise
    /// PropertyChanged just like direct assignments.
    /// </summary>
    public override void SetValue(OnuEgressShaper parent, byte value)
    {
      parent.QueueBmp = value;
    }
  }
  internal class OnuEgressShaper_MaxRateFieldDescriptor
  : FieldDescriptor<uint, OnuEgressShaper>
  {
    public OnuEgressShaper_MaxRateFieldDescriptor()
    :base(
      "MaxRate",
      "Max Rate",
      "Maximum data rate"
      )
    {
    }

    // Property
    public override uint GetValue(OnuEgressShaper parent)
    {
      return parent.MaxRate;
    }
    public override void SetValue(OnuEgressShaper parent, uint value)
    {
      parent.MaxRate = value;
    }
  }
  internal class OnuEgressShaper_BurstSizeFieldDescriptor
  : FieldDescriptor<ushort, OnuEgressShaper>
  {
    public OnuEgressShaper_BurstSizeFieldDescriptor()
    :base(
      "BurstSize",
      "Burst Size",
      "Max burst size"
      )
    {
    }

    // Property
    public override ushort GetValue(OnuEgressShaper parent)
    {
      return parent.BurstSize;
    }
    public override void SetValue(OnuEgressShaper parent, ushort value)
    {
      parent.BurstSize = value;
    }
  }
  internal class OnuEgressShaper_SchedAlgorithmFieldDescriptor
  : FieldDescriptor<OnuSchedAlgorithm, OnuEgressShaper>
  {
    public OnuEgressShaper_SchedAlgorithmFieldDescriptor()
    :base(
      "SchedAlgorithm",
      "Sched Algorithm",
      "Scheduling algorithm"
      )
    {
    }

    // Property
    public override OnuSchedAlgorithm GetValue(OnuEgressShaper parent)
    {
      return parent.SchedAlgorithm;
    }
    public override void SetValue(OnuEgressShaper parent, OnuSchedAlgorithm value)
    {
      parent.SchedAlgorithm = value;
    }
  }
}
