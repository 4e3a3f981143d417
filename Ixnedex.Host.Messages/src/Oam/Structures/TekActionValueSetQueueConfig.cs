using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
  /// <summary>
  ///  ActionValueSetQueueConfig with Leaf = SetQueueConfig
  /// </summary>
  /// <remarks> 
  /// This will write a new default queue configration. It is applied to all ports currrently
  ///            Operational on the ONU. To access ports that are currently not Operational (Eg: no ONTs are connected to any ports),
  ///            one method is to set the Classifier to Match All UpFilterTbl. This will force all ports to be Operational
  ///            at the same time.<br />
  ///            Important note: In order for the settings to be ready saved at boot time, you must make use of the SaveConfigParms(0x27)
  ///            message to save the settings after making the configuration changes.
  /// </remarks>
  public class  TekActionValueSetQueueConfig : TekActionValueBase, IEquatable<TekActionValueSetQueueConfig>
  {
    /// <summary>
    /// Multicast is created here and never null afterwards, because its setter rejects null.
    /// </summary>
    public TekActionValueSetQueueConfig()
    {
      links = new BoundedList<TekOnuQueueConfig>();
      ports = new BoundedList<TekOnuQueueConfig>();
      multicast = new TekOnuQueueConfig();
      base.Leaf = TekLeafAction.SetQueueConfig;

    }

    public TekActionValueSetQueueConfig(IEnumerable<TekOnuQueueConfig> links, IEnumerable<TekOnuQueueConfig> ports, TekOnuQueueConfig multicast)
      : this()
    {
      Links.AddRange(links);
      Ports.AddRange(ports);
      // A null multicast argument throws ArgumentNullException from the setter rather than keeping
      // the default.
      Multicast = multicast;
    }

    public byte LinksCount
    {
      get
      {
        // The count is truncated to a byte, so more than 255 entries would write a wrong count,
        // e.g. 256 links packs as 0 while all 256 entries are still written.
        return (byte)Links.Count;
      }
    }

    [SuppressMessage("Microsoft.Security", "CA2119:SealMethodsThatSatisfyPrivateInterfaces", Justification = "Nested class must match upper level")]
    public bool HasLinksCount
    {
      get
      {
        // Every field in this structure uses the same widthCache test, so at 0x80 or above the
        // whole body is absent and only the base fields are packed.
        if (widthCache >= 0x80) return false;
        return true;

      }
    }

    private BoundedList<TekOnuQueueConfig> links;
    public BoundedList<TekOnuQueueConfig> Links
    {
      get
      {
        return links;

      }
      set
      {
        if (ReferenceEquals(value, Links)) return;
        if (ReferenceEquals(value, null)) throw new ArgumentNullException();
        // A replacement list must keep the existing bounds so the counted encoding limits cannot
        // change.
        if ((value.MinimumEntries != links.MinimumEntries) || (value.MaximumEntries != links.MaximumEntries))
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        links = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Links"));
      }
    }

    [SuppressMessage("Microsoft.Security", "CA2119:SealMethodsThatSatisfyPrivateInterfaces", Justification = "Nested class must match upper level")]
    public bool HasLinks
    {
      get
      {
        if (widthCache >= 0x80) return false;
        return true;

      }
    }

    public byte PortsCount
    {
      get
      {
        return (byte)Ports.Count;
      }
    }

    [SuppressMessage("Microsoft.Security", "CA2119:SealMethodsThatSatisfyPrivateInterfaces", Justification = "Nested class must match upper level")]
    public bool HasPortsCount
    {
      get
      {
        if (widthCache >= 0x80) return false;
        return true;

      }
    }

    private BoundedList<TekOnuQueueConfig> ports;
    public BoundedList<TekOnuQueueConfig> Ports
    {
      get
      {
        return ports;

      }
      set
      {
        if (ReferenceEquals(value, Ports)) return;
        if (ReferenceEquals(value, null)) throw new ArgumentNullException();
        // Same bound-matching rule as Links; the port list's limits are fixed by the constructor.
        if ((value.MinimumEntries != ports.MinimumEntries) || (value.MaximumEntries != ports.MaximumEntries))
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        ports = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Ports"));
      }
    }

    [SuppressMessage("Microsoft.Security", "CA2119:SealMethodsThatSatisfyPrivateInterfaces", Justification = "Nested class must match upper level")]
    public bool HasPorts
    {
      get
      {
        if (widthCache >= 0x80) return false;
        return true;

      }
    }

    private TekOnuQueueConfig multicast;
    public TekOnuQueueConfig Multicast
    {
      get
      {
        return multicast;

      }
      set
      {
        // Assigning the same instance is a no-op, and null is always rejected.
        if (ReferenceEquals(value, Multicast)) return;
        if (ReferenceEquals(value, null)) throw new ArgumentNullException();
        multicast = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Multicast"));
      }
    }

    [SuppressMessage("Microsoft.Security", "CA2119:SealMethodsThatSatisfyPrivateInterfaces", Justification = "Nested class must match upper level")]
    public bool HasMulticast
    {
      get
      {
        if (widthCache >= 0x80) return false;
        return true;

      }
    }

    /// <summary>
    /// Leaf indicator (Always: SetQueueConfig)
    /// </summary>
    [ReadOnly(true)]
    [Description("Leaf indicator (Always: SetQueueConfig)")]
    [DisplayName("Leaf")]
    public override TekLeafAction Leaf
    {
      get
      {
        return base.Leaf;

      }
      set
      {
        if (value != TekLeafAction.SetQueueConfig)
          throw new MessageFrameworkOperationException("Classifier value cannot be changed from SetQueueConfig");
      }
    }

    #region IEquatable members
    public bool Equals(TekActionValueSetQueueConfig other)
    {
      if (ReferenceEquals(other, null)) return false;
      // Contents are compared entry by entry; the count fields need no separate check because they
      // derive from the list sizes.
      return base.Equals(other) && HasLinksCount == other.HasLinksCount && Links.EntriesEqual(other.Links) && HasLinks == other.HasLinks
            && HasPortsCount == other.HasPortsCount && Ports.EntriesEqual(other.Ports) && HasPorts == other.HasPorts
            && Multicast.Equals(other.Multicast) && HasMulticast == other.HasMulticast;

    }

    public override bool Equals(TekActionValueBase other)
    {
      return !ReferenceEquals(other, null) && typeof(TekActionValueSetQueueConfig).IsAssignableFrom(other.GetType()) && Equals((TekActionValueSetQueueConfig)other);
    }
    #endregion

    #region Packing
    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);

      // Wire order is links count, links, ports count, ports, multicast; Unpack reads in exactly
      // this order, so any reordering must change both.
      if (HasLinksCount)
        writer.Write(LinksCount);

      // Links are not individually length-prefixed; the preceding count byte is what tells the
      // reader how many to take.
      if (HasLinks)
        // Output any simple (non length prefixed) repeating elements (remaining elements in message)
        for (int repeatIndex0 = 0; repeatIndex0 < Links.Count; repeatIndex0++)
          Links[repeatIndex0].Pack(writer);

      if (HasPortsCount)
        writer.Write(PortsCount);

      if (HasPorts)
        // Output any simple (non length prefixed) repeating elements (remaining elements in message)
        for (int repeatIndex0 = 0; repeatIndex0 < Ports.Count; repeatIndex0++)
          Ports[repeatIndex0].Pack(writer);

      if (HasMulticast)
        Multicast.Pack(writer);

    }
    #endregion

    #region Cloning
    public TekActionValueSetQueueConfig CloneSpecific()
    {
      TekActionValueSetQueueConfig result = new TekActionValueSetQueueConfig();
      result.Links = Links.Clone();
      result.Ports = Ports.Clone();
      // Clones the multicast config, so edits to the copy never affect the original.
      result.Multicast = Multicast.Clone();

      return result;

    }
    #endregion

    #region ByteLength

    /// <summary>
    /// Each count byte adds 1, e.g. two links of 4 bytes, no ports and a 4-byte multicast give
    /// 1+8+1+0+4 = 14.
    /// </summary>
    protected override int GetSpecificByteLength()
    {
      int result = 0;

      if (HasLinksCount)
        result += 1;

      if (HasLinks)
        // Add in byte length of list elements
        for (int repeatIndex0 = 0; repeatIndex0 < Links.Count; repeatIndex0++)
          result += Links[repeatIndex0].GetByteLength();

      if (HasPortsCount)
        result += 1;

      if (HasPorts)
        // Add in byte length of list elements
        for (int repeatIndex0 = 0; repeatIndex0 < Ports.Count; repeatIndex0++)
          result += Ports[repeatIndex0].GetByteLength();

      if (HasMulticast)
        result += Multicast.GetByteLength();

      return result;
    }
    #endregion

    #region Unpacking

    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
      byte linksCount = default(byte);
      try
      {
        /* ****************** Start of LinksCount ****************** */
        if (HasLinksCount)
          linksCount = reader.ReadByte();
        /* ****************** End of LinksCount ****************** */
      }
      catch (Exception)
      {
        // Any read failure, including end of stream, is reported as a LinksCount failure.
        throw new MessageUnpackException("LinksCount");
      }

      try
      {
        /* ****************** Start of Links ****************** */
        if (HasLinks)
        {
          // Start of counted elements (complex or static set)
          Links.Clear();
          // Reads exactly the stated count; a count of zero reads no links and the stream moves
          // straight to the ports count.
          while (Links.Count < linksCount)
          {
            TekOnuQueueConfig item0 = new TekOnuQueueConfig();
            item0.Unpack(reader);
            Links.Add(item0);
          }
          // End of counted elements (complex or static set)
        }
        /* ****************** End of Links ****************** */
      }
      catch (MessageUnpackException ex)
      {
        // Wraps the inner failure path so it shows which link entry failed to unpack.
        throw new MessageUnpackException("Links", ex.FailurePath);
      }

      byte portsCount = default(byte);
      try
      {
        /* ****************** Start of PortsCount ****************** */
        if (HasPortsCount)
          portsCount = reader.ReadByte();
        /* ****************** End of PortsCount ****************** */
      }
      catch (Exception)
      {
        throw new MessageUnpackException("PortsCount");
      }

      try
      {
        /* ****************** Start of Ports ****************** */
        if (HasPorts)
        {
          // Start of counted elements (complex or static set)
          Ports.Clear();
          // The port loop is driven by the count just read, not by stream length, so bytes beyond
          // the ports stay for Multicast.
          while (Ports.Count < portsCount)
          {
            TekOnuQueueConfig item0 = new TekOnuQueueConfig();
            item0.Unpack(reader);
            Ports.Add(item0);
          }
          // End of counted elements (complex or static set)
        }
        /* ****************** End of Ports ****************** */
      }
      catch (MessageUnpackException ex)
      {
        throw new MessageUnpackException("Ports", ex.FailurePath);
      }

      try
      {
        /* ****************** Start of Multicast ****************** */
        if (HasMulticast)
          Multicast.Unpack(reader);
        /* ****************** End of Multicast ****************** */
      }
      catch (MessageUnpackException ex)
      {
        throw new MessageUnpackException("Multicast", ex.FailurePath);
      }

      // Bytes left after multicast are kept as unparsed rather than rejected.
      unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));


    }
    #endregion

    #region ICloneable Members

    public override object Clone()
    {
      return CloneSpecific();
    }
    #endregion
  }

  /// <summary>
  /// Structure description for ActionValueSetQueueConfig
  /// </summary>
  /// <remarks>
  /// This will write a new default queue configration. It is applied to all ports currrently
  ///            Operational on the ONU. To access ports that are currently not Operational (Eg: no ONTs are connected to any ports),
  ///            one method is to set the Classifier to Match All UpFilterTbl. This will force all ports to be Operational
  ///            at the same time.<br />
  ///            Important note: In order for the settings to be ready saved at boot time, you must make use of the SaveConfigParms(0x27)
  ///            message to save the settings after making the configuration changes.
  /// </remarks>
  internal class TekActionValueSetQueueConfigDescriptor : StructureDescriptor<TekActionValueSetQueueConfig>
  {
    public TekActionValueSetQueueConfigDescriptor()
      : base("TekActionValueSetQueueConfig", "Tek Action Value Set Queue Config", "", Categories.Misc)
    {
    }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[5] { new TekActionValueSetQueueConfig_LinksCountFieldDescriptor(), new TekActionValueSetQueueConfig_LinksFieldDescriptor(), new TekActionValueSetQueueConfig_PortsCountFieldDescriptor(), new TekActionValueSetQueueConfig_PortsFieldDescriptor(), new TekActionValueSetQueueConfig_MulticastFieldDescriptor() };
    }
  }

  /// <summary>
  /// Field description for LinksCount
  /// </summary>
  internal class TekActionValueSetQueueConfig_LinksCountFieldDescriptor : FieldDescriptor<byte, TekActionValueSetQueueConfig>
  {
    public TekActionValueSetQueueConfig_LinksCountFieldDescriptor()
      : base("LinksCount", "Links Count", "")
    {
    }

    public override bool CanSetValue
    {
      get
      {
        // The count is derived from Links.Count, so display tools cannot edit it directly.
        return false;
      }
    }

    public override byte GetValue(TekActionValueSetQueueConfig parent)
    {
      return parent.LinksCount;
    }


    public override bool GetHasValue(TekActionValueSetQueueConfig parent)
    {
      return parent.HasLinksCount;
    }

  }

  /// <summary>
  /// Field description for Links
  /// </summary>
  internal class TekActionValueSetQueueConfig_LinksFieldDescriptor : FieldDescriptor<BoundedList<TekOnuQueueConfig>, TekActionValueSetQueueConfig>
  {
    public TekActionValueSetQueueConfig_LinksFieldDescriptor()
      : base("Links", "Links", "")
    {
    }

    public override IListFieldInfo GetListInfo()
    {
      // Ties the list to its count field, so display shows the count byte that precedes the links
      // on the wire.
      return new ListFieldInfo<TekOnuQueueConfig>(null, null, new TekActionValueSetQueueConfig_LinksCountFieldDescriptor());
    }

    public override BoundedList<TekOnuQueueConfig> GetValue(TekActionValueSetQueueConfig parent)
    {
      return parent.Links;
    }

    public override void SetValue(TekActionValueSetQueueConfig parent, BoundedList<TekOnuQueueConfig> value)
    {
      parent.Links = value;
    }

    public override bool GetHasValue(TekActionValueSetQueueConfig parent)
    {
      return parent.HasLinks;
    }

  }

  /// <summary>
  /// Field description for PortsCount
  /// </summary>
  internal class TekActionValueSetQueueConfig_PortsCountFieldDescriptor : FieldDescriptor<byte, TekActionValueSetQueueConfig>
  {
    public TekActionValueSetQueueConfig_PortsCountFieldDescriptor()
      : base("PortsCount", "Ports Count", "")
    {
    }

    public override bool CanSetValue
    {
      get
      {
        return false;
      }
    }

    public override byte GetValue(TekActionValueSetQueueConfig parent)
    {
      return parent.PortsCount;
    }


    public override bool GetHasValue(TekActionValueSetQueueConfig parent)
    {
      return parent.HasPortsCount;
    }

  }

  /// <summary>
  /// Field description for Ports
  /// </summary>
  internal class TekActionValueSetQueueConfig_PortsFieldDescriptor : FieldDescriptor<BoundedList<TekOnuQueueConfig>, TekActionValueSetQueueConfig>
  {
    public TekActionValueSetQueueConfig_PortsFieldDescriptor()
      : base("Ports", "Ports", "")
    {
    }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<TekOnuQueueConfig>(null, null, new TekActionValueSetQueueConfig_PortsCountFieldDescriptor());
    }

    public override BoundedList<TekOnuQueueConfig> GetValue(TekActionValueSetQueueConfig parent)
    {
      return parent.Ports;
    }

    public override void SetValue(TekActionValueSetQueueConfig parent, BoundedList<TekOnuQueueConfig> value)
    {
      parent.Ports = value;
    }

    public override bool GetHasValue(TekActionValueSetQueueConfig parent)
    {
      return parent.HasPorts;
    }

  }

  /// <summary>
  /// Field description for Multicast
  /// </summary>
  internal class TekActionValueSetQueueConfig_MulticastFieldDescriptor : FieldDescriptor<TekOnuQueueConfig, TekActionValueSetQueueConfig>
  {
    public TekActionValueSetQueueConfig_MulticastFieldDescriptor()
      : base("Multicast", "Multicast", "")
    {
    }

    public override TekOnuQueueConfig GetValue(TekActionValueSetQueueConfig parent)
    {
      return parent.Multicast;
    }

    public override void SetValue(TekActionValueSetQueueConfig parent, TekOnuQueueConfig value)
    {
      parent.Multicast = value;
    }

    public override bool GetHasValue(TekActionValueSetQueueConfig parent)
    {
      return parent.HasMulticast;
    }

  }
}
