/*
 * Holds one statistic identifier in the NniTx group: the group is fixed when the object is built,
 * and the element goes on the wire as a single byte after whatever the base type writes. Element
 * changes raise PropertyChanged. Equality needs both the base fields and the element to match.
 * GetIdAsByte and SetStatId expose the same byte that Pack and UnpackClassifiedFields move through
 * the stream.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  public class StatElemNniTx : StatElemBase, IEquatable<StatElemNniTx>
  {
    private StatNniTx element;

    public StatElemNniTx()
    {
      element = StatNniTx.None;
      // Assigns through base.Group because the overridden setter below stores nothing.
      base.Group = StatGroup.NniTx;
    }
    public StatElemNniTx(StatNniTx element)
      : this()
    {
      Element = element;
    }
    public StatNniTx Element
    {
      get { return element; }
      set
      {
        if (value == Element)
          return;
        element = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Element"));
      }
    }
    public override StatGroup Group
    {
      get { return base.Group; }
      set
      {
        // Setting NniTx again is a silent no-op, and any other group throws, so an element can
        // never be reclassified.
        if (value != StatGroup.NniTx)
          throw new MessageFrameworkOperationException("Classifier value cannot be changed from NniTx");
      }
    }
    public bool Equals(StatElemNniTx other)
    {
      if (other == null)
        return false;
      return base.Equals(other) && Element.Equals(other.Element);
    }

    public override bool Equals(StatElemBase other)
    {
      return other != null && typeof(StatElemNniTx).IsAssignableFrom(other.GetType()) &&
          Equals((StatElemNniTx)other);
    }

    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);
      writer.Write((Byte)Element);
    }

    public StatElemNniTx CloneSpecific()
    {
      var retVal = new StatElemNniTx();
      retVal.Element = Element;
      return retVal;
    }

    protected override int GetSpecificByteLength()
    {
      int retVal = 0;
      // One byte for Element, matching the single write in Pack after base.Pack.
      retVal += 1;
      return retVal;
    }

    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
      try
      {
        // The cast does not check that the byte is a defined StatNniTx member. A read past the end
        // of the stream surfaces as a MessageUnpackException naming Element.
        Element = (StatNniTx)reader.ReadByte();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("Element");
      }
    }

    public override object Clone()
    {
      return CloneSpecific();
    }

    public override byte GetIdAsByte()
    {
      return (byte)Element;
    }

    public override void SetStatId(byte id)
    {
      Element = (StatNniTx)id;
    }
  }
}
