/*
 * Models one attribute value whose leaf is fixed to StdMpcpTxReport and whose payload is a single
 * unsigned 64-bit number, and describes it to the message framework through a structure
 * descriptor. Pack, GetSpecificByteLength and UnpackClassifiedFields all decide on the payload
 * through HasValue, which reads the inherited widthCache. When the payload is present it is 8
 * bytes; when absent nothing is written or read. Bytes left in the reader after the payload are
 * kept as unparsedBytes.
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
  public class BeltaraAttributeValueStdMpcpTxReport :
    BeltaraAttributeValueBase, IEquatable<BeltaraAttributeValueStdMpcpTxReport>
  {
    #region Constructor

    public BeltaraAttributeValueStdMpcpTxReport() :
      base()
    {
      value = 0;

      // The constructor writes base.Leaf directly because the overriding Leaf setter below only
      // validates and never stores a value.
      base.Leaf = BeltaraLeafAttribute.StdMpcpTxReport;
    }

    public BeltaraAttributeValueStdMpcpTxReport(
      ulong value) :
      this()
    {
      Value = value;
    }
    #endregion // Constructor

    #region public properties

    public ulong Value
    {
      get
      {
        return value;
      }

      set
      {
        // Setting an equal value returns early, so PropertyChanged is raised only on a real
        // change.
        if (value == Value)
        {
          return;
        }

        this.value = value;

        OnPropertyChanged( new PropertyChangedEventArgs( "Value" ) );
      }
    }

    public bool HasValue
    {
      get
      {
        // Presence depends only on the inherited widthCache: a value below 0x80 means the 8-byte
        // payload is present, and 0x80 or more means it is absent.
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
        // Assigning StdMpcpTxReport is accepted and does nothing, while any other leaf throws, so
        // the classifier stays fixed after construction.
        if( value != BeltaraLeafAttribute.StdMpcpTxReport )
        {
          throw new MessageFrameworkOperationException( "Classifier value cannot be changed from StdMpcpTxReport" );
        }
      }
    }
    #endregion // public override properties

    #region public methods
    public bool Equals(BeltaraAttributeValueStdMpcpTxReport other)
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
      if (!Value.Equals(other.Value))
      {
        return (false);
      }

      // Presence is compared as well, so two instances with equal Value still differ when one has
      // widthCache below 0x80 and the other does not.
      if (HasValue != other.HasValue)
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
      if( !(typeof( BeltaraAttributeValueStdMpcpTxReport ).IsAssignableFrom( (other.GetType() ) )) )
      {
        return( false );
      }

      return( this.Equals( ( BeltaraAttributeValueStdMpcpTxReport )other ) );
    }

    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);

      // BinaryWriter writes the ulong as 8 little-endian bytes, which matches the 8 counted in
      // GetSpecificByteLength.
      if (HasValue)
      {
        writer.Write(Value);
      }
    }

    public BeltaraAttributeValueStdMpcpTxReport CloneSpecific()
    {
      // The clone is built with the default constructor, so its leaf is already StdMpcpTxReport
      // and only Value is copied over.
      BeltaraAttributeValueStdMpcpTxReport rValue = new BeltaraAttributeValueStdMpcpTxReport();
      rValue.Value = Value;
      return rValue;
    }
    #endregion // public methods

    #region protected methods
    protected override int GetSpecificByteLength()
    {
      int rValue = 0;

      if (HasValue)
      {
        rValue += 8;
      }

      return rValue;
    }

    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
      try
      {
        if (HasValue)
        {
          Value = reader.ReadUInt64();
        }
      }
      catch (Exception)
      {
        // Any read failure is reported as a MessageUnpackException naming the Value field, for
        // example when fewer than 8 bytes remain.
        throw new MessageUnpackException("Value");
      }

      // Everything after the payload is captured here; for a 10-byte remainder with HasValue true,
      // 8 bytes go to Value and 2 land here.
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

    ulong value;
    #endregion // private data
  }

  class BeltaraAttributeValueStdMpcpTxReportDescriptor : StructureDescriptor<BeltaraAttributeValueStdMpcpTxReport>
  {
    public BeltaraAttributeValueStdMpcpTxReportDescriptor() : base(
      "BeltaraAttributeValueStdMpcpTxReport",
      "Beltara Attribute Value Std Mpcp Tx Report",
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
        new BeltaraAttributeValueStdMpcpTxReport_ValueFieldDescriptor(),
      };

      return fields;
    }
  }
}
