/*
 * Represents a multicast group field keyed by VLAN ID. It is a MulticastGroupFieldBase whose mask
 * classifier is fixed to Vid, followed by a 16-bit ID. Pack writes the base fields and then the ID
 * little-endian, so VID 100 adds bytes 64 00.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  public class MulticastGroupFieldVid : MulticastGroupFieldBase, IEquatable<MulticastGroupFieldVid>
  {
    private UInt16 vid;

    public MulticastGroupFieldVid()
    {
      vid = 0;
      // The mask is set through base because the Mask override below never stores a value.
      base.Mask = MulticastGroupType.Vid;
    }
    public MulticastGroupFieldVid(UInt16 vid) : this()
    {
      Vid = vid;
    }

    public UInt16 Vid
    {
      get { return vid; }
      set
      {
        if (value == Vid)
          return;
        vid = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Vid"));
      }
    }
    public override MulticastGroupType Mask
    {
      get { return base.Mask; }
      set
      {
        // Setting Vid again does nothing; any other mask throws.
        if( value != MulticastGroupType.Vid )
          throw new MessageFrameworkOperationException("Classifier value cannot be changed from Vid");
      }
    }

    public bool Equals(MulticastGroupFieldVid other)
    {
      if (other == null)
        return false;
      if (base.Equals(other))
      {
      if (!Vid.Equals(other.Vid))
        return false;
      return true;
      }
      return false;
    }
    public override bool Equals(MulticastGroupFieldBase other)
    {
      // Only this class or a subclass can match. Base fields are then compared before the ID.
      return (other != null) && (typeof(MulticastGroupFieldVid).IsAssignableFrom(other.GetType()) && Equals((MulticastGroupFieldVid)other));
    }

    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);
      writer.Write(Vid);
    }
    public MulticastGroupFieldVid CloneSpecific()
    {
      var result = new MulticastGroupFieldVid();
      result.Vid = Vid;
      return result;
    }

    protected override int GetSpecificByteLength()
    {
      var result = 0;
      result += 2;
      return result;
    }

    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
      try
      {
        // The ID is not range-checked, so any 16-bit value read is kept. A short stream surfaces
        // as a MessageUnpackException naming Vid.
        Vid = reader.ReadUInt16();
      }
      catch(Exception)
      {
        throw new MessageUnpackException("Vid");
      }
    }

    public override object Clone()
    {
      return CloneSpecific();
    }
  }
}
