/*
 * Represents the Linear kind of LUE tracking table. It is a LueTrackingTable whose type classifier
 * is fixed to Linear, followed by a 16-bit logical port and a one-byte RAM number. Pack writes the
 * base fields and then these two. GetSpecificByteLength and UnpackClassifiedFields supply the
 * three bytes this kind adds.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  public class LueTrackingTableLinear : LueTrackingTable, IEquatable<LueTrackingTableLinear>
  {
    private UInt16 logicalPort;
    private LueLinearRamNumber linearTable;

    public LueTrackingTableLinear()
    {
      logicalPort = 0;
      linearTable = LueLinearRamNumber.CommonC;
      // The classifier is set through base because this class's own setter never stores a value.
      base.TableType = LueTrackingTableType.Linear;
    }
    public LueTrackingTableLinear(UInt16 logicalPort, LueLinearRamNumber linearTable) : this()
    {
      LogicalPort = logicalPort;
      LinearTable = linearTable;
    }

    public UInt16 LogicalPort
    {
      get { return logicalPort; }
      set
      {
        if (value == LogicalPort)
          return;
        logicalPort = value;
        OnPropertyChanged(new PropertyChangedEventArgs("LogicalPort"));
      }
    }
    public LueLinearRamNumber LinearTable
    {
      get { return linearTable; }
      set
      {
        if (value == LinearTable)
          return;
        linearTable = value;
        OnPropertyChanged(new PropertyChangedEventArgs("LinearTable"));
      }
    }
    public override LueTrackingTableType TableType
    {
      get { return base.TableType; }
      // Setting Linear again is accepted and changes nothing. Any other kind throws, so an
      // instance cannot turn into another table type.
      set
      {
        if( value != LueTrackingTableType.Linear )
          throw new MessageFrameworkOperationException("Classifier value cannot be changed from Linear");
      }
    }

    public bool Equals(LueTrackingTableLinear other)
    {
      if (other == null)
        return false;
      if (base.Equals(other))
      {
      if (!LogicalPort.Equals(other.LogicalPort))
        return false;
      if (!LinearTable.Equals(other.LinearTable))
        return false;
      return true;
      }
      return false;
    }
    /// <summary>
    /// A LueTrackingTable reference compares as Linear only when the object is this class or
    /// derives from it. Base fields are then checked before the port and RAM number.
    /// </summary>
    public override bool Equals(LueTrackingTable other)
    {
      return (other != null) && (typeof(LueTrackingTableLinear).IsAssignableFrom(other.GetType()) && Equals((LueTrackingTableLinear)other));
    }

    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);
      // BinaryWriter writes the port little-endian, so port 0x0102 goes out as bytes 02 01. The
      // RAM number follows as one byte.
      writer.Write(LogicalPort);
      writer.Write((Byte)LinearTable);
    }
    public LueTrackingTableLinear CloneSpecific()
    {
      var result = new LueTrackingTableLinear();
      result.LogicalPort = LogicalPort;
      result.LinearTable = LinearTable;
      return result;
    }

    /// <summary>
    /// Three bytes: two for the port and one for the RAM number, matching what Pack adds after the
    /// base fields.
    /// </summary>
    protected override int GetSpecificByteLength()
    {
      var result = 0;
      result += 2;
      result += 1;
      return result;
    }

    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
      try
      {
        LogicalPort = reader.ReadUInt16();
      }
      catch(Exception)
      {
        // Any read error, such as running out of bytes, is reported as a MessageUnpackException
        // that names the field.
        throw new MessageUnpackException("LogicalPort");
      }
      try
      {
        LinearTable = (LueLinearRamNumber)reader.ReadByte();
      }
      catch(Exception)
      {
        throw new MessageUnpackException("LinearTable");
      }
    }

    public override object Clone()
    {
      return CloneSpecific();
    }
  }
}
