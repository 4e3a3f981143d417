/*
 * Models a vendor-extended message whose opcode is fixed to MulticastRegister and whose body is a
 * flags byte followed by a multicast LLID and a unicast LLID of 16 bits each. Unlike the attribute
 * value classes, every field is unconditional: Pack writes all three after base.Pack,
 * GetSpecificByteLength always reports 5, and UnpackClassifiedFields always reads all three. The
 * opcode override accepts only its own value, so the classifier set in the constructor stays
 * fixed. The descriptor exposes the three fields in packed order through one field descriptor
 * each.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
  public class BeltaraVendorExtendedMulticastRegister :
    BeltaraVendorExtendedBase, IEquatable<BeltaraVendorExtendedMulticastRegister>
  {
    #region Constructor

    public BeltaraVendorExtendedMulticastRegister() :
      base()
    {
      // These are direct field writes, so default construction raises no PropertyChanged.
      flags = 0;
      multicastLlid = 0;
      unicastLlid = 0;

      // base.Op is written directly because the override below validates without storing.
      base.Op = BeltaraOpCode.MulticastRegister;
    }

    public BeltaraVendorExtendedMulticastRegister(
      byte flags,
      ushort multicastLlid,
      ushort unicastLlid) :
      this()
    {
      // The setters are used here, so each argument that differs from the zero default raises
      // PropertyChanged.
      Flags = flags;
      MulticastLlid = multicastLlid;
      UnicastLlid = unicastLlid;
    }
    #endregion // Constructor

    #region public properties

    public byte Flags
    {
      get
      {
        return flags;
      }

      set
      {
        // An equal value returns early, so only a real change notifies.
        if (value == Flags)
        {
          return;
        }

        flags = value;

        OnPropertyChanged( new PropertyChangedEventArgs( "Flags" ) );
      }
    }

    public ushort MulticastLlid
    {
      get
      {
        return multicastLlid;
      }

      set
      {
        if (value == MulticastLlid)
        {
          return;
        }

        multicastLlid = value;

        OnPropertyChanged( new PropertyChangedEventArgs( "MulticastLlid" ) );
      }
    }

    public ushort UnicastLlid
    {
      get
      {
        return unicastLlid;
      }

      set
      {
        if (value == UnicastLlid)
        {
          return;
        }

        unicastLlid = value;

        OnPropertyChanged( new PropertyChangedEventArgs( "UnicastLlid" ) );
      }
    }
    #endregion // public properties

    #region public override properties

    public override BeltaraOpCode Op
    {
      get
      {
        return base.Op;
      }

      set
      {
        // MulticastRegister is accepted and ignored, while any other opcode throws
        // MessageFrameworkOperationException.
        if( value != BeltaraOpCode.MulticastRegister )
        {
          throw new MessageFrameworkOperationException( "Classifier value cannot be changed from MulticastRegister" );
        }
      }
    }
    #endregion // public override properties

    #region public methods
    public bool Equals(BeltaraVendorExtendedMulticastRegister other)
    {
      // Check that the passed message isn't null
      if (other == null)
      {
        return (false);
      }

      // Make sure the base classes are the same
      if (!base.Equals(other))
      {
        // The base comparison runs first, then each field in packed order, and the first mismatch
        // ends the comparison.
        return (false);
      }

      // Check the properties of this class.
      if (!Flags.Equals(other.Flags))
      {
        return (false);
      }

      if (!MulticastLlid.Equals(other.MulticastLlid))
      {
        return (false);
      }

      if (!UnicastLlid.Equals(other.UnicastLlid))
      {
        return (false);
      }

      // All properties must have have passed in order to get here.
      // The messages must be the same.
      return (true);
    }

    public override bool Equals(BeltaraVendorExtendedBase other)
    {
      if( other == null )
      {
        return( false );
      }

      // Verify other is an acceptable type
      if( !(typeof( BeltaraVendorExtendedMulticastRegister ).IsAssignableFrom( (other.GetType() ) )) )
      {
        return( false );
      }

      return( this.Equals( ( BeltaraVendorExtendedMulticastRegister )other ) );
    }

    public override void Pack(BinaryWriter writer)
    {
      // After the base output comes a body of 1 + 2 + 2 bytes with the ushorts little-endian;
      // Flags 0x01, MulticastLlid 0x1234 and UnicastLlid 0x0002 give 01 34 12 02 00.
      base.Pack(writer);
      writer.Write(Flags);
      writer.Write(MulticastLlid);
      writer.Write(UnicastLlid);
    }

    public BeltaraVendorExtendedMulticastRegister CloneSpecific()
    {
      // The default constructor already fixes Op to MulticastRegister, so only the three body
      // fields need copying.
      BeltaraVendorExtendedMulticastRegister rValue = new BeltaraVendorExtendedMulticastRegister();
      rValue.Flags = Flags;
      rValue.MulticastLlid = MulticastLlid;
      rValue.UnicastLlid = UnicastLlid;
      return rValue;
    }
    #endregion // public methods

    #region protected methods
    protected override int GetSpecificByteLength()
    {
      int rValue = 0;
      // This counts 1 for Flags plus 2 for each LLID, 5 in all, which matches what Pack writes.
      rValue++;
      rValue += 2;
      rValue += 2;
      return rValue;
    }

    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
      // Each read has its own try block so the exception names the first field the stream could
      // not supply; with 3 bytes left, Flags and MulticastLlid are read and UnicastLlid fails.
      // Unlike the attribute value classes, nothing here collects the bytes left after
      // UnicastLlid.
      try
      {
        Flags = reader.ReadByte();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("Flags");
      }

      try
      {
        MulticastLlid = reader.ReadUInt16();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("MulticastLlid");
      }

      try
      {
        UnicastLlid = reader.ReadUInt16();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("UnicastLlid");
      }
    }

    public override object Clone()
    {
      return CloneSpecific();

    }
    #endregion // protected methods

    #region private data

    byte flags;
    ushort multicastLlid;
    ushort unicastLlid;
    #endregion // private data
  }

  class BeltaraVendorExtendedMulticastRegisterDescriptor : StructureDescriptor<BeltaraVendorExtendedMulticastRegister>
  {
    public BeltaraVendorExtendedMulticastRegisterDescriptor() : base(
      "BeltaraVendorExtendedMulticastRegister",
      "Beltara Vendor Extended Multicast Register",
      "",
      Categories.Misc,
      null
    )
    {
    }

    public override IEnumerable<IFieldDescriptor> GetFields() 
    {
      // The fields are listed in the same order as they are packed.
      IFieldDescriptor[] fields = new IFieldDescriptor[]
      {
        new BeltaraVendorExtendedMulticastRegister_FlagsFieldDescriptor(),
        new BeltaraVendorExtendedMulticastRegister_MulticastLlidFieldDescriptor(),
        new BeltaraVendorExtendedMulticastRegister_UnicastLlidFieldDescriptor(),
      };

      return fields;
    }
  }

  class BeltaraVendorExtendedMulticastRegister_FlagsFieldDescriptor
    : FieldDescriptor<byte, BeltaraVendorExtendedMulticastRegister>
  {
    public BeltaraVendorExtendedMulticastRegister_FlagsFieldDescriptor() :
      base("Flags", "Flags", "")
    {
    }

    public override byte GetValue( BeltaraVendorExtendedMulticastRegister parent )
    {
      return parent.Flags;
    }

    public override void SetValue( BeltaraVendorExtendedMulticastRegister parent, byte value )
    {
      parent.Flags = value;
    }
  }

  class BeltaraVendorExtendedMulticastRegister_MulticastLlidFieldDescriptor
    : FieldDescriptor<ushort, BeltaraVendorExtendedMulticastRegister>
  {
    public BeltaraVendorExtendedMulticastRegister_MulticastLlidFieldDescriptor() :
      base("MulticastLlid", "Multicast LLID", "")
    {
    }

    public override ushort GetValue( BeltaraVendorExtendedMulticastRegister parent )
    {
      return parent.MulticastLlid;
    }

    public override void SetValue( BeltaraVendorExtendedMulticastRegister parent, ushort value )
    {
      parent.MulticastLlid = value;
    }
  }

  class BeltaraVendorExtendedMulticastRegister_UnicastLlidFieldDescriptor
    : FieldDescriptor<ushort, BeltaraVendorExtendedMulticastRegister>
  {
    public BeltaraVendorExtendedMulticastRegister_UnicastLlidFieldDescriptor() :
      base("UnicastLlid", "Unicast LLID", "")
    {
    }

    public override ushort GetValue( BeltaraVendorExtendedMulticastRegister parent )
    {
      return parent.UnicastLlid;
    }

    public override void SetValue( BeltaraVendorExtendedMulticastRegister parent, ushort value )
    {
      parent.UnicastLlid = value;
    }
  }
}
