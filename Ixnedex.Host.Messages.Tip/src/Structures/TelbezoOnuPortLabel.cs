/*
 * Holds an ONU port label, made of an ONU MAC address and a port number, and converts it to and
 * from an 8-byte wire form. Pack writes the MAC and then the port as a ushort. Unpack reads them
 * back in the same order into the existing MAC object, so the two methods must change together,
 * and GetByteLength must match what Pack writes.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  public sealed class TelbezoOnuPortLabel : PackableBase, ICustomType, IHasByteLength, ICloneable, IEquatable<TelbezoOnuPortLabel>
  {
    private MacAddress onuMac;
    private TelbezoOnuPort port;

    /// <summary>
    /// The parameterless constructor leaves a usable default: a new MAC and the EPON port.
    /// </summary>
    public TelbezoOnuPortLabel()
    {
      onuMac = new MacAddress();
      port = TelbezoOnuPort.Epon;
    }

    public TelbezoOnuPortLabel(MacAddress onuMac, TelbezoOnuPort port)
      : this()
    {
      OnuMac = onuMac;
      Port = port;
    }

    public MacAddress OnuMac
    {
      get { return onuMac; }
      set
      {
        // Null is refused so Pack, Equals and Clone can call OnuMac without checking it.
        if (value == null) throw new ArgumentNullException();
        onuMac = value;
      }
    }

    public TelbezoOnuPort Port
    {
      get { return port; }
      set { port = value; }
    }

    #region IEquatable<TelbezoOnuPortLabel> Members

    public bool Equals(TelbezoOnuPortLabel other)
    {
      if (other == null) return false;
      return OnuMac.Equals(other.OnuMac) && Port.Equals(other.Port);
    }

    #endregion

    #region IBytePackable Members

    public override void Pack(BinaryWriter writer)
    {
      OnuMac.Pack(writer);
      writer.Write((ushort)Port);
    }

    #endregion

    #region ICloneable<TelbezoOnuPortLabel> Members

    public TelbezoOnuPortLabel Clone()
    {
      TelbezoOnuPortLabel clone = new TelbezoOnuPortLabel();
      clone.OnuMac = OnuMac.Clone();
      clone.Port = Port;
      return clone;
    }

    #endregion

    #region IHasByteLength Members

    public int GetByteLength()
    {
      // 6 bytes for the MAC plus 2 for the ushort port give a fixed 8, whatever the field values
      // are.
      int length = 0;
      length += 6;  // OnuMac
      length += 2;  // Port
      return length;
    }

    #endregion

    #region IUnpackable Members

    public override void Unpack(BinaryReader reader)
    {
      OnuMac.Unpack(reader);
      // The cast accepts any ushort, so a port number outside the declared members is kept as it
      // is rather than rejected.
      Port = (TelbezoOnuPort)reader.ReadUInt16();
    }

    #endregion
    object ICloneable.Clone()
    {
        return this.Clone();
    }
  }
}
