/*
 * Identifies a queue by two ushort values, a path endpoint and a queue index, stored in a fixed
 * 4-byte record. Pack and Unpack use that order. Each property raises PropertyChanged only on a
 * real change. Equals, Clone and GetByteLength cover both fields, so a new field must be added to
 * all of them.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using System.ComponentModel;
namespace Ixnedex.Host.Messages.Tip.Structures
{
  public partial class OltQueueLabel: PackableNotifyBase, ICloneable, IEquatable<OltQueueLabel>
  {
    private ushort pathEndpoint;
    private ushort queueIndex;
    public OltQueueLabel()
    {
      pathEndpoint = default(ushort);
      queueIndex = default(ushort);
    }
    public OltQueueLabel(
      ushort pathEndpoint,
      ushort queueIndex): this()
    {
      this.PathEndpoint = pathEndpoint;
      this.QueueIndex = queueIndex;
    }
    /// <summary>
    /// Setting the same value returns early, so no notification is raised.
    /// </summary>
    public ushort PathEndpoint
    {
      get
      {
        return pathEndpoint;
      }
      set
      {
        if (value == PathEndpoint)
        {
          return;
        }
        pathEndpoint = value;
        OnPropertyChanged(new PropertyChangedEventArgs("PathEndpoint"));
      }
    }
    public ushort QueueIndex
    {
      get
      {
        return queueIndex;
      }
      set
      {
        if (value == QueueIndex)
        {
          return;
        }
        queueIndex = value;
        OnPropertyChanged(new PropertyChangedEventArgs("QueueIndex"));
      }
    }
    public bool Equals(OltQueueLabel other)
    {
      if (null == other)
      {
        return false;
      }
      return this.PathEndpoint.Equals(other.PathEndpoint) && this.QueueIndex.Equals(other.QueueIndex);
    }
    public override void Pack(BinaryWriter writer)
    {
      // BinaryWriter writes each ushort as two little-endian bytes. For example, a PathEndpoint of
      // 0x0102 becomes 02 01, followed by the QueueIndex bytes.
      writer.Write(this.PathEndpoint);
      writer.Write(this.QueueIndex);
    }
    object ICloneable.Clone()
    {
      return this.Clone();
    }
    public OltQueueLabel Clone()
    {
      OltQueueLabel result = new OltQueueLabel();
      result.PathEndpoint = this.PathEndpoint;
      result.QueueIndex = this.QueueIndex;
      return result;
    }
    /// <summary>
    /// Returns a constant 2+2 = 4 bytes, matching what Pack writes.
    /// </summary>
    public int GetByteLength()
    {
      int length = 0;
      length += 2; // PathEndpoint
      length += 2; // QueueIndex
      return length;
    }
    public override void Unpack(BinaryReader reader)
    {
      try
      {
        // A short stream throws on read, and that exception is replaced by one naming the field
        // that failed. A failure on QueueIndex leaves PathEndpoint already updated.
        this.PathEndpoint = reader.ReadUInt16();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("PathEndpoint");
      }
      try
      {
        this.QueueIndex = reader.ReadUInt16();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("QueueIndex");
      }
    }
  }
}
