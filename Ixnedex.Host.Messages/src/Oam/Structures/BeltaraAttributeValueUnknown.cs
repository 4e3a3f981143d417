/*
 * Holds an attribute value whose payload is kept as a raw list of bytes, so it can be carried
 * through without interpretation. The constructor starts with an empty BoundedList and leaf 0.
 * Unlike the fixed-leaf value classes, it does not override Leaf, so any leaf can be assigned and
 * CloneSpecific copies the leaf explicitly. Pack, GetSpecificByteLength and UnpackClassifiedFields
 * all decide on the bytes through HasUnknown, which reads the inherited widthCache. The descriptor
 * and field descriptor expose the list to the framework as a byte-list field with a presence
 * check.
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
  public class BeltaraAttributeValueUnknown :
    BeltaraAttributeValueBase, IEquatable<BeltaraAttributeValueUnknown>
  {
    #region Constructor

    public BeltaraAttributeValueUnknown() :
      base()
    {
      unknown = new BoundedList<byte>();

      // Leaf starts at 0; because this class has no Leaf override, callers can later assign any
      // value through the base setter.
      base.Leaf = (BeltaraLeafAttribute)0;
    }

    public BeltaraAttributeValueUnknown(
      IEnumerable<byte> unknown) :
      this()
    {
      // The collection constructors append to the list created by this() rather than replacing it,
      // so that list's bounds stay in place.
      Unknown.AddRange(unknown);

    }

    public BeltaraAttributeValueUnknown(params byte[] unknown) :
      this()
    {
      Unknown.AddRange(unknown);

    }
    #endregion // Constructor

    #region public properties

    public BoundedList<byte> Unknown
    {
      get
      {
        return unknown;
      }

      set
      {
      // The equality test comes before the null test, so re-assigning the current list is a no-op,
      // and a null is rejected only after that.
      if (value == Unknown)
      {
        return;
      }

      if (value == null)
      {
        throw new ArgumentNullException();
      }

      // A replacement list must have the same MinimumEntries and MaximumEntries as the current
      // one, so the bounds of the list created in the constructor carry over to every later
      // assignment.
      if ((value.MinimumEntries != unknown.MinimumEntries) ||
            (value.MaximumEntries != unknown.MaximumEntries))
      {
        throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
      }

      unknown = value;

      OnPropertyChanged( new PropertyChangedEventArgs( "Unknown" ) );
      }
    }

    public bool HasUnknown
    {
      get
      {
        return ( (widthCache < 0x80) );
      }
    }
    #endregion // public properties

    #region public methods
    public bool Equals(BeltaraAttributeValueUnknown other)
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

      if (!Unknown.EntriesEqual(other.Unknown))
      {
        return (false);
      }

      // Presence is compared as well, so equal byte lists still differ when only one side has
      // widthCache below 0x80.
      if (HasUnknown != other.HasUnknown)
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
      if( !(typeof( BeltaraAttributeValueUnknown ).IsAssignableFrom( (other.GetType() ) )) )
      {
        return( false );
      }

      return( this.Equals( ( BeltaraAttributeValueUnknown )other ) );
    }

    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);

      if (HasUnknown)
      {
        // Each byte is written as-is, so the packed length equals Unknown.Count, which is the
        // figure GetSpecificByteLength returns.
        for (int i = 0; i < Unknown.Count; i++ )
        {
          writer.Write(Unknown[i]);
        }
      }
    }

    public BeltaraAttributeValueUnknown CloneSpecific()
    {
      BeltaraAttributeValueUnknown rValue = new BeltaraAttributeValueUnknown();
      // The setter accepts the cloned list only if its bounds match those of the new instance's
      // default list. Leaf is copied because the default constructor leaves it at 0.
      rValue.Unknown = Unknown.Clone();
      rValue.Leaf = Leaf;
      return rValue;
    }
    #endregion // public methods

    #region protected methods
    protected override int GetSpecificByteLength()
    {
      int rValue = 0;

      if (HasUnknown)
      {
        rValue += Unknown.Count;
      }

      return rValue;
    }

    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
      try
      {
        if (HasUnknown)
        {
          // The list is cleared first so that a repeated unpack replaces the old contents rather
          // than appending to them; the loop then consumes every remaining byte.
          Unknown.Clear();

          while (reader.BaseStream.Position < reader.BaseStream.Length)
          {
            byte unknownElement = reader.ReadByte();
            Unknown.Add(unknownElement);
          }
        }
      }
      catch (Exception)
      {
        // Any read or add failure is reported as a MessageUnpackException naming the Unknown
        // field.
        throw new MessageUnpackException("Unknown");
      }

      // When HasUnknown is true, the loop has already drained the stream and this captures an
      // empty collection; otherwise the whole remainder is kept here.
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

    BoundedList<byte> unknown;
    #endregion // private data
  }

  class BeltaraAttributeValueUnknownDescriptor : StructureDescriptor<BeltaraAttributeValueUnknown>
  {
    public BeltaraAttributeValueUnknownDescriptor() : base(
      "BeltaraAttributeValueUnknown",
      "Beltara Attribute Value Unknown",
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
        new BeltaraAttributeValueUnknown_UnknownFieldDescriptor(),
      };

      return fields;
    }
  }

  class BeltaraAttributeValueUnknown_UnknownFieldDescriptor
    : FieldDescriptor<BoundedList<byte>, BeltaraAttributeValueUnknown>
  {
    public BeltaraAttributeValueUnknown_UnknownFieldDescriptor() :
      base("Unknown", "Unknown", "")
    {
    }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>();
    }

    public override BoundedList<byte> GetValue( BeltaraAttributeValueUnknown parent )
    {
      return parent.Unknown;
    }

    public override void SetValue( BeltaraAttributeValueUnknown parent, BoundedList<byte> value )
    {
      parent.Unknown = value;
    }

    public override bool GetHasValue( BeltaraAttributeValueUnknown parent )
    {
      // Presence reported to the framework follows the parent's widthCache test.
      return parent.HasUnknown;
    }
  }
}
