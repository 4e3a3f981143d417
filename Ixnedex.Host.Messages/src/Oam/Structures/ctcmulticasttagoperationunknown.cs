/*
 * Models a multicast tag operation whose content this code does not interpret, keeping the raw
 * bytes in a bounded list so they can be written back unchanged. Unpacking clears the list and
 * reads bytes until the stream ends. Packing writes the base fields and then each byte in order. A
 * descriptor with no length field info and a list field descriptor expose the bytes to the
 * framework.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Oam.Structures
{
  ///<summary>TELBEZO Multicast Tag Operation Unknown</summary>
  ///<remarks>Internal structure.  Do not use, implicit inclusion may change at any time.</remarks>
  public class TelbezoMulticastTagOperationUnknown : TelbezoMulticastTagOperationBase, IEquatable<TelbezoMulticastTagOperationUnknown>
  {
  
    #region Private Member Variables
    /// <summary>
    /// Holds the raw bytes; never null, because the setter rejects null.
    /// </summary>
    private BoundedList<byte> unknown;
    #endregion

    #region Constructors

    /// <summary>Constructor</summary>
    public TelbezoMulticastTagOperationUnknown()
    {
      unknown = new BoundedList<byte>();
      // Default tag mode for a newly built instance.
      TagMode = TelbezoMulticastTagMode.DoNotStrip;
    }

    ///<summary>Custom constructor</summary>
    public TelbezoMulticastTagOperationUnknown(IEnumerable<byte> unknown) : this()
    {
      // Appends to the empty list that the parameterless constructor creates.
      Unknown.AddRange(unknown);
    }

    ///<summary>Custom constructor</summary>
    public TelbezoMulticastTagOperationUnknown(params byte[] unknown) : this()
    {
      Unknown.AddRange(unknown);
    }

    #endregion

    #region Public Properties

    ///<summary>Unknown</summary>
    ///<remarks>Undocumented Extension, Must pass to OLT</remarks>
    public BoundedList<byte> Unknown
    {
      get { return unknown; }
      set
      {
        if (value == Unknown) return;
        if (value == null) throw new ArgumentNullException();
        // A replacement list must have the same entry bounds as the current one, so the limits set
        // at construction cannot be swapped out.
        if ((value.MinimumEntries != unknown.MinimumEntries) ||
            (value.MaximumEntries != unknown.MaximumEntries))
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        unknown = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
      }
    }
    
    #endregion

    #region Public Methods
    ///<summary>Tests for equality</summary>
    public bool Equals(TelbezoMulticastTagOperationUnknown other)
    {
      if ((object)other == null) return false;
      if (!base.Equals(other))
        return false;
      if (!Unknown.EntriesEqual(other.Unknown))
        return false;
      return true;
    }

    ///<summary>Tests for equality</summary>
    public override bool Equals(TelbezoMulticastTagOperationBase other)
    {
      if ((object)other == null) return false;
      // IsAssignableFrom also accepts subclasses of this type.
      if (!typeof (TelbezoMulticastTagOperationUnknown).IsAssignableFrom(other.GetType())) return false;
      return Equals((TelbezoMulticastTagOperationUnknown) other);
    }
    
    ///<summary>Packs the current state into an array of bytes</summary>
    public override void Pack(System.IO.BinaryWriter writer)
    {
      base.Pack(writer);
      // The bytes are written in list order after the base fields, with no length prefix.
      for (int i = 0; i < Unknown.Count; i++)
        writer.Write(Unknown[i]);
    }

    ///<summary>Creates a deep copy</summary>
    public TelbezoMulticastTagOperationUnknown CloneSpecific()
    {
      TelbezoMulticastTagOperationUnknown clone = new TelbezoMulticastTagOperationUnknown();
      // Goes through the setter, so Unknown.Clone must keep the default list's bounds or the
      // bounds check throws.
      clone.Unknown = Unknown.Clone();
      return clone;
    }

    ///<summary>Returns the current object's byte length</summary>
    protected override int GetSpecificByteLength()
    {
      int length = 0;
      // One byte per entry, matching what Pack writes after the base fields.
      length += Unknown.Count;
      return length;
    }

    ///<summary>Unpacks the classified fields from the binary stream</summary>
    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
      try
      {
        // Cleared first, so unpacking into a used instance replaces the bytes rather than
        // appending to them.
        Unknown.Clear();
        // Reads up to the end of whatever stream is passed in, so the caller decides how many
        // bytes belong to this structure.
        while (reader.BaseStream.Position < reader.BaseStream.Length)
        {
          byte item;
          item = reader.ReadByte();
          Unknown.Add(item);
        }
      }
      catch (Exception)
      {
        // Any failure while reading or adding a byte is reported as an Unknown unpack error.
        throw new MessageUnpackException("Unknown");
      }

    }

    ///<summary>Clones the current object with its current state</summary>
    public override object Clone()
    {
      return CloneSpecific();
    }


    #endregion
    #region Member access proxies 
    #endregion
  }

  internal class TelbezoMulticastTagOperationUnknownDescriptor : StructureDescriptor<TelbezoMulticastTagOperationUnknown>
  {
    /// <summary>
    /// Passes null as the length field info, unlike the attribute value structures, which name
    /// their Width field.
    /// </summary>
    public TelbezoMulticastTagOperationUnknownDescriptor()
      : base("TelbezoMulticastTagOperationUnknown", "TELBEZO Multicast Tag Operation Unknown", "", Categories.Misc,null ) 
    {}
    
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[] {new TelbezoMulticastTagOperationUnknown_UnknownFieldDescriptor(),};
    }
  }


  internal class TelbezoMulticastTagOperationUnknown_UnknownFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoMulticastTagOperationUnknown> 
  {
    public TelbezoMulticastTagOperationUnknown_UnknownFieldDescriptor() : base("Unknown", "Unknown", "")
    {
    }
    
    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(null, null, null, null);
    }
    
    public override BoundedList<byte> GetValue(TelbezoMulticastTagOperationUnknown parent)
    {
      return parent.Unknown;
    }
    
    public override void SetValue(TelbezoMulticastTagOperationUnknown parent, BoundedList<byte> value)
    {
      parent.Unknown = value;
    }
  }
}
