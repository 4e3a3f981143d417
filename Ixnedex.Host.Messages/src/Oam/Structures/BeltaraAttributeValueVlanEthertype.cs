/*
 * Models an attribute value whose leaf is fixed to VlanEthertype and which carries a 16-bit
 * EtherType and two direction flags, with one field descriptor for each field. All three presence
 * properties use the same inherited widthCache test, so the three fields are either all present or
 * all absent. When present, Pack writes them as 2 + 1 + 1 bytes in the order EtherType, upstream
 * flag, downstream flag, and GetSpecificByteLength reports 4. UnpackClassifiedFields reads them
 * back in the same order before keeping any trailing bytes as unparsedBytes.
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
  public class BeltaraAttributeValueVlanEthertype :
    BeltaraAttributeValueBase, IEquatable<BeltaraAttributeValueVlanEthertype>
  {
    #region Constructor

    public BeltaraAttributeValueVlanEthertype() :
      base()
    {
      // The fields are assigned directly here, so default construction raises no PropertyChanged.
      vlanEtherType = 0;
      useForUpstream = false;
      useForDownstream = false;

      // Writing base.Leaf bypasses the overriding setter below, which only validates and never
      // stores.
      base.Leaf = BeltaraLeafAttribute.VlanEthertype;
    }

    public BeltaraAttributeValueVlanEthertype(
      ushort vlanEtherType,
      bool useForUpstream,
      bool useForDownstream) :
      this()
    {
      // The parameterized constructor goes through the setters, so an argument equal to the
      // default of 0 or false raises no PropertyChanged.
      VlanEtherType = vlanEtherType;
      UseForUpstream = useForUpstream;
      UseForDownstream = useForDownstream;
    }
    #endregion // Constructor

    #region public properties

    public ushort VlanEtherType
    {
      get
      {
        return vlanEtherType;
      }

      set
      {
        if (value == VlanEtherType)
        {
          return;
        }

        vlanEtherType = value;

        OnPropertyChanged( new PropertyChangedEventArgs( "VlanEtherType" ) );
      }
    }

    public bool HasVlanEtherType
    {
      get
      {
        // A widthCache below 0x80 means present; HasUseForUpstream and HasUseForDownstream use the
        // identical test.
        return ( (widthCache < 0x80) );
      }
    }

    public bool UseForUpstream
    {
      get
      {
        return useForUpstream;
      }

      set
      {
        if (value == UseForUpstream)
        {
          return;
        }

        useForUpstream = value;

        OnPropertyChanged( new PropertyChangedEventArgs( "UseForUpstream" ) );
      }
    }

    public bool HasUseForUpstream
    {
      get
      {
        return ( (widthCache < 0x80) );
      }
    }

    public bool UseForDownstream
    {
      get
      {
        return useForDownstream;
      }

      set
      {
        if (value == UseForDownstream)
        {
          return;
        }

        useForDownstream = value;

        OnPropertyChanged( new PropertyChangedEventArgs( "UseForDownstream" ) );
      }
    }

    public bool HasUseForDownstream
    {
      get
      {
        return ( (widthCache < 0x80) );
      }
    }
    #endregion // public properties

    #region public override properties

    public override BeltaraLeafAttribute Leaf
    {
      get
      {
        return base.Leaf;
      }

      set
      {
        // Assigning VlanEthertype is accepted and ignored, while any other leaf throws, which
        // keeps the classifier fixed.
        if( value != BeltaraLeafAttribute.VlanEthertype )
        {
          throw new MessageFrameworkOperationException( "Classifier value cannot be changed from VlanEthertype" );
        }
      }
    }
    #endregion // public override properties

    #region public methods
    public bool Equals(BeltaraAttributeValueVlanEthertype other)
    {
      // Check that the passed message isn't null
      if (other == null)
      {
        return (false);
      }

      // Make sure the base classes are the same
      if (!base.Equals(other))
      {
        return (false);
      }

      // Check the properties of this class.
      if (!VlanEtherType.Equals(other.VlanEtherType))
      {
        return (false);
      }

      // Each value is compared together with its presence flag; because the three flags share one
      // test, a presence mismatch here also means a mismatch on the other two.
      if (HasVlanEtherType != other.HasVlanEtherType)
      {
        return (false);
      }

      if (!UseForUpstream.Equals(other.UseForUpstream))
      {
        return (false);
      }

      if (HasUseForUpstream != other.HasUseForUpstream)
      {
        return (false);
      }

      if (!UseForDownstream.Equals(other.UseForDownstream))
      {
        return (false);
      }

      if (HasUseForDownstream != other.HasUseForDownstream)
      {
        return (false);
      }

      // All properties must have have passed in order to get here.
      // The messages must be the same.
      return (true);
    }

    public override bool Equals(BeltaraAttributeValueBase other)
    {
      if( other == null )
      {
        return( false );
      }

      // Verify other is an acceptable type
      if( !(typeof( BeltaraAttributeValueVlanEthertype ).IsAssignableFrom( (other.GetType() ) )) )
      {
        return( false );
      }

      return( this.Equals( ( BeltaraAttributeValueVlanEthertype )other ) );
    }

    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);

      // The write order must match UnpackClassifiedFields: the ushort goes out as 2 little-endian
      // bytes, then each bool as one byte, 1 for true and 0 for false. For 0x1234, true, false the
      // payload is 34 12 01 00.
      if (HasVlanEtherType)
      {
        writer.Write(VlanEtherType);
      }
      if (HasUseForUpstream)
      {
        writer.Write(UseForUpstream);
      }
      if (HasUseForDownstream)
      {
        writer.Write(UseForDownstream);
      }
    }

    /// <summary>
    /// The values and widthCache are copied, so presence on the clone matches the original.
    /// </summary>
    public BeltaraAttributeValueVlanEthertype CloneSpecific()
    {
      BeltaraAttributeValueVlanEthertype rValue = new BeltaraAttributeValueVlanEthertype();
      rValue.widthCache = widthCache;
      rValue.VlanEtherType = VlanEtherType;
      rValue.UseForUpstream = UseForUpstream;
      rValue.UseForDownstream = UseForDownstream;
      return rValue;
    }
    #endregion // public methods

    #region protected methods
    protected override int GetSpecificByteLength()
    {
      int rValue = 0;

      // This counts 2 for the ushort and 1 for each bool, giving 4 when present and 0 when absent,
      // which matches Pack byte for byte.
      if (HasVlanEtherType)
      {
        rValue += 2;
      }
      if (HasUseForUpstream)
      {
        rValue++;
      }
      if (HasUseForDownstream)
      {
        rValue++;
      }

      return rValue;
    }

    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
      // Each field is read in its own try block so that a short stream reports which field failed;
      // with only 2 bytes left, VlanEtherType succeeds and the exception names UseForUpstream.
      try
      {
        if (HasVlanEtherType)
        {
          VlanEtherType = reader.ReadUInt16();
        }
      }
      catch (Exception)
      {
        throw new MessageUnpackException("VlanEtherType");
      }

      try
      {
        if (HasUseForUpstream)
        {
          // ReadBoolean treats any nonzero byte as true, so a received 0x02 unpacks as true and
          // packs back out as 0x01.
          UseForUpstream = reader.ReadBoolean();
        }
      }
      catch (Exception)
      {
        throw new MessageUnpackException("UseForUpstream");
      }

      try
      {
        if (HasUseForDownstream)
        {
          UseForDownstream = reader.ReadBoolean();
        }
      }
      catch (Exception)
      {
        throw new MessageUnpackException("UseForDownstream");
      }

      // Any bytes after the downstream flag, or the whole remainder when the fields are absent,
      // are kept here.
      unparsedBytes =
        new System.Collections.ObjectModel.ReadOnlyCollection<byte>(
          reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position))
        );
    }

    public override object Clone()
    {
      return CloneSpecific();

    }
    #endregion // protected methods

    #region private data

    ushort vlanEtherType;
    bool useForUpstream;
    bool useForDownstream;
    #endregion // private data
  }

  class BeltaraAttributeValueVlanEthertypeDescriptor : StructureDescriptor<BeltaraAttributeValueVlanEthertype>
  {
    public BeltaraAttributeValueVlanEthertypeDescriptor() : base(
      "BeltaraAttributeValueVlanEthertype",
      "Beltara Attribute Value Vlan Ethertype",
      "",
      Categories.Misc,
      null
    )
    {
    }

    public override IEnumerable<IFieldDescriptor> GetFields() 
    {
      // The descriptors are listed in the same order in which Pack writes the fields.
      IFieldDescriptor[] fields = new IFieldDescriptor[]
      {
        new BeltaraAttributeValueVlanEthertype_VlanEtherTypeFieldDescriptor(),
        new BeltaraAttributeValueVlanEthertype_UseForUpstreamFieldDescriptor(),
        new BeltaraAttributeValueVlanEthertype_UseForDownstreamFieldDescriptor()
      };

      return fields;
    }
  }

  class BeltaraAttributeValueVlanEthertype_VlanEtherTypeFieldDescriptor
    : FieldDescriptor<ushort, BeltaraAttributeValueVlanEthertype>
  {
    public BeltaraAttributeValueVlanEthertype_VlanEtherTypeFieldDescriptor() :
      base("VlanEtherType", "Vlan EtherType", "")
    {
    }

    public override ushort GetValue( BeltaraAttributeValueVlanEthertype parent )
    {
      return parent.VlanEtherType;
    }

    public override void SetValue( BeltaraAttributeValueVlanEthertype parent, ushort value )
    {
      parent.VlanEtherType = value;
    }

    public override bool GetHasValue( BeltaraAttributeValueVlanEthertype parent )
    {
      // Presence reported to the framework comes from the parent's shared widthCache test.
      return parent.HasVlanEtherType;
    }
  }

  class BeltaraAttributeValueVlanEthertype_UseForUpstreamFieldDescriptor
    : FieldDescriptor<bool, BeltaraAttributeValueVlanEthertype>
  {
    public BeltaraAttributeValueVlanEthertype_UseForUpstreamFieldDescriptor() :
      base("UseForUpstream", "Use For Upstream", "")
    {
    }

    public override bool GetValue( BeltaraAttributeValueVlanEthertype parent )
    {
      return parent.UseForUpstream;
    }

    public override void SetValue( BeltaraAttributeValueVlanEthertype parent, bool value )
    {
      parent.UseForUpstream = value;
    }

    public override bool GetHasValue( BeltaraAttributeValueVlanEthertype parent )
    {
      return parent.HasUseForUpstream;
    }
  }

  class BeltaraAttributeValueVlanEthertype_UseForDownstreamFieldDescriptor
    : FieldDescriptor<bool, BeltaraAttributeValueVlanEthertype>
  {
    public BeltaraAttributeValueVlanEthertype_UseForDownstreamFieldDescriptor() :
      base("UseForDownstream", "Use For Downstream", "")
    {
    }

    public override bool GetValue( BeltaraAttributeValueVlanEthertype parent )
    {
      return parent.UseForDownstream;
    }

    public override void SetValue( BeltaraAttributeValueVlanEthertype parent, bool value )
    {
      parent.UseForDownstream = value;
    }

    public override bool GetHasValue( BeltaraAttributeValueVlanEthertype parent )
    {
      return parent.HasUseForDownstream;
    }
  }
}
