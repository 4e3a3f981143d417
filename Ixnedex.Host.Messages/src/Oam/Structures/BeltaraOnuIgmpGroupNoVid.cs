/*
 * Models a fixed-size group entry made of an IpAddress and a one-byte Ports value, packed and
 * unpacked in that order with no classifier or presence test. It derives from PackableNotifyBase
 * rather than an attribute value base, so it implements Pack, Unpack, equality and cloning itself.
 * The typed Clone also serves an explicit ICloneable.Clone. Two field descriptors expose Group and
 * Ports to the framework.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
  public class BeltaraOnuIgmpGroupNoVid : PackableNotifyBase, ICustomType, 
    IEquatable<BeltaraOnuIgmpGroupNoVid>
  {
    #region Constructor
    public BeltaraOnuIgmpGroupNoVid() : base()
    {
      // Group starts as a fresh IpAddress rather than null, so Pack, Unpack, Equals and Clone can
      // dereference it without a check.
      group = new IpAddress();
      ports = 0;
    }

    public BeltaraOnuIgmpGroupNoVid(
      IpAddress group,
      byte ports) :
      this()
    {
      Group = group;
      Ports = ports;
    }
    #endregion // Constructor

    #region public properties

    public IpAddress Group
    {
      get
      {
        return group;
      }

      set
      {
        // An equal value returns before the null test; otherwise null is rejected, which keeps
        // Group non-null.
        if (value == Group)
        {
          return;
        }

        if (value == null)
        {
          throw new ArgumentNullException();
        }

        group = value;

        OnPropertyChanged( new PropertyChangedEventArgs( "Group" ) );
      }
    }

    public byte Ports
    {
      get
      {
        return ports;
      }

      set
      {
        if (value == Ports)
        {
          return;
        }

        ports = value;

        OnPropertyChanged( new PropertyChangedEventArgs( "Ports" ) );
      }
    }
    #endregion // public properties

    #region public methods
    public bool Equals(BeltaraOnuIgmpGroupNoVid other)
    {
      // Check that the passed message isn't null
      if (other == null)
      {
        return (false);
      }

      // Check the properties of this class.
      if (!Group.Equals(other.Group))
      {
        // Group is compared first, and a mismatch there returns without checking Ports.
        return (false);
      }

      if (!Ports.Equals(other.Ports))
      {
        return (false);
      }

      // All properties must have have passed in order to get here.
      // The messages must be the same.
      return (true);
    }

    public override void Pack(BinaryWriter writer)
    {
      // Group packs itself first, then Ports follows as one byte; Unpack reads in the same order.
      Group.Pack(writer);
      writer.Write(Ports);
    }

    public BeltaraOnuIgmpGroupNoVid Clone()
    {
      BeltaraOnuIgmpGroupNoVid rValue = new BeltaraOnuIgmpGroupNoVid();
      // The copy receives the result of Group.Clone() rather than the original's IpAddress
      // reference.
      rValue.Group = Group.Clone();
      rValue.Ports = Ports;
      return rValue;
    }
    #endregion // public methods

    #region protected methods
    public int GetByteLength()
    {
      int rValue = 0;
      // The result is a constant 5, counting 4 for Group and 1 for Ports regardless of the values
      // held.
      rValue += 4;
      rValue++;
      return rValue;
    }

    public override void Unpack(BinaryReader reader)
    {
      try
      {
        // Group is unpacked in place into the existing instance, so this class raises no
        // PropertyChanged for Group, while Ports goes through its setter and notifies only on a
        // change.
        Group.Unpack(reader);
      }
      catch (Exception)
      {
        // Any failure inside Group.Unpack is reported as a MessageUnpackException naming Group,
        // and Ports is then never read.
        throw new MessageUnpackException("Group");
      }

      try
      {
        Ports = reader.ReadByte();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("Ports");
      }
    }
    #endregion // protected methods

    #region ICloneable methods
    object System.ICloneable.Clone()
    {
      // This forwards to the typed Clone so both clone paths build the copy the same way.
      return Clone();
    }
    #endregion // ICloneable methods

    #region private data

    IpAddress group;
    byte ports;
    #endregion // private data
  }

  class BeltaraOnuIgmpGroupNoVidDescriptor : StructureDescriptor<BeltaraOnuIgmpGroupNoVid>
  {
    public BeltaraOnuIgmpGroupNoVidDescriptor() : base(
      "BeltaraOnuIgmpGroupNoVid",
      "Beltara ONU IGMP Group No VID",
      "",
      Categories.Misc,
      null
    )
    {
    }

    public override IEnumerable<IFieldDescriptor> GetFields() 
    {
      IFieldDescriptor[] fields = new IFieldDescriptor[]
      {
        new BeltaraOnuIgmpGroupNoVid_GroupFieldDescriptor(),
        new BeltaraOnuIgmpGroupNoVid_PortsFieldDescriptor(),
      };

      return fields;
    }
  }

  class BeltaraOnuIgmpGroupNoVid_GroupFieldDescriptor
    : FieldDescriptor<IpAddress, BeltaraOnuIgmpGroupNoVid>
  {
    public BeltaraOnuIgmpGroupNoVid_GroupFieldDescriptor() :
      base("Group", "Group", "")
    {
    }

    public override IpAddress GetValue( BeltaraOnuIgmpGroupNoVid parent )
    {
      return parent.Group;
    }

    public override void SetValue( BeltaraOnuIgmpGroupNoVid parent, IpAddress value )
    {
      parent.Group = value;
    }
  }

  class BeltaraOnuIgmpGroupNoVid_PortsFieldDescriptor
    : FieldDescriptor<byte, BeltaraOnuIgmpGroupNoVid>
  {
    public BeltaraOnuIgmpGroupNoVid_PortsFieldDescriptor() :
      base("Ports", "Ports", "")
    {
    }

    public override byte GetValue( BeltaraOnuIgmpGroupNoVid parent )
    {
      return parent.Ports;
    }

    public override void SetValue( BeltaraOnuIgmpGroupNoVid parent, byte value )
    {
      parent.Ports = value;
    }
  }
}
