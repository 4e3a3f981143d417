using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Oam.Structures
{
  #region Structures

#if NEVER_DEFINED_DUPLICATE
  /// <summary>
  /// Exposes the pause-receive attribute's Value to the message framework so a generic editor can
  /// read and write it; GetHasValue lets the framework hide or skip the field whenever the owning
  /// attribute reports it has no value.
  /// </summary>
  internal class BeltaraAttributeValueStdMacCtrlPauseRx_ValueFieldDescriptor : FieldDescriptor
    <UInt64, BeltaraAttributeValueStdMacCtrlPauseRx>
  {
    public BeltaraAttributeValueStdMacCtrlPauseRx_ValueFieldDescriptor () : base
      ("Value", "Value", "")
      {
      }

    public override UInt64 GetValue (BeltaraAttributeValueStdMacCtrlPauseRx parent)
    {
      return parent.Value;
    }

    public override void SetValue (BeltaraAttributeValueStdMacCtrlPauseRx parent,
                                   UInt64 value)
    {
      parent.Value = value;
    }

    /// <summary>
    /// Reports presence from the attribute itself, so the descriptor and the packing code agree on
    /// when the 8-byte field exists.
    /// </summary>
    public override bool GetHasValue (BeltaraAttributeValueStdMacCtrlPauseRx parent)
    {
      return parent.HasValue;
    }
  }
#endif

  // ========================================================================================

  public class BeltaraAttributeValueRxFrame256To511 : BeltaraAttributeValueBase,
                                                  IEquatable
                                                  <BeltaraAttributeValueRxFrame256To511>
  {
    UInt64 value;

    public BeltaraAttributeValueRxFrame256To511 ()
    {
      value = 0;
      // Sets the leaf through the base property, because the override below accepts only this same
      // leaf and ignores the value it is given.
      base.Leaf = BeltaraLeafAttribute.RxFrame256To511;
    }

    public BeltaraAttributeValueRxFrame256To511 (UInt64 value) : this ()
    {
      Value = value;
    }

    ///<summary>
    /// Get/Set Value
    ///<para>Constraints: Only valid when Width is less than 128</para>
    ///</summary>
    public UInt64 Value
    {
      get
      {
        return value;
      }
      set
      {
        // Returns early on an unchanged value so that PropertyChanged fires only on a real change;
        // for example, assigning 5 twice raises the event once.
        if (value == Value)
          {
            return;
          }

        this.value = value;
        OnPropertyChanged (new PropertyChangedEventArgs ("Value"));
      }
    }

    public bool HasValue
    {
      get
      {
        // A width of 128 or more means the field is absent, so Pack writes nothing, the length
        // adds 0 bytes, and Unpack reads nothing for it.
        if (widthCache >= 128L)
          {
            return false;
          }
        return true;
      }
    }

    public override BeltaraLeafAttribute Leaf
    {
      get
      {
        return base.Leaf;
      }
      // The setter never stores anything. Assigning the same leaf is a no-op, and any other leaf
      // throws, which keeps the subclass and its leaf in step.
      set
      {
        if (value != BeltaraLeafAttribute.RxFrame256To511)
          {
            throw new MessageFrameworkOperationException
              ("Classifier value cannot be changed from RxFrame256To511");
          }
      }
    }

    public bool Equals (BeltaraAttributeValueRxFrame256To511 other)
    {
      if (ReferenceEquals (other, null))
        {
          return false;
        }
      if (base.Equals (other))
        {
          if (Value.Equals (other.Value))
            {
              // Value is compared before presence, so two objects with equal counters still differ
              // when only one of them is above the width limit.
              return HasValue == other.HasValue;
            }
        }
      return false;
    }

    public override bool Equals (BeltaraAttributeValueBase other)
    {
      // Accepts only this type or a derived one, so comparing against a different leaf's value
      // class returns false and never throws on the cast.
      return ((!ReferenceEquals (other, null)) &&
              typeof (BeltaraAttributeValueRxFrame256To511).IsAssignableFrom
                (other.GetType ()) &&
              Equals ((BeltaraAttributeValueRxFrame256To511) other));
    }

    public override void Pack (BinaryWriter writer)
    {
      // The base header must be written first; the 8-byte counter follows it only when HasValue is
      // true, matching GetSpecificByteLength.
      base.Pack (writer);
      if (HasValue)
        {
          writer.Write (Value);
        }
    }

    public BeltaraAttributeValueRxFrame256To511 CloneSpecific ()
    {
      // The copy gets only Value. Its presence depends on widthCache in the new object, not on the
      // source's width.
      var ret = new BeltaraAttributeValueRxFrame256To511 ();
      ret.Value = this.Value;
      return ret;
    }

    #region Length Handling

    protected override int GetSpecificByteLength ()
    {
      var ret = 0;
      if (HasValue)
        {
          // A UInt64 is written as 8 bytes by BinaryWriter, so the body length is either 8 or 0.
          ret += 8;
        }
      return ret;
    }

    protected override void UnpackClassifiedFields (BinaryReader reader)
    {
      try
        {
          // Presence has to be known before reading, so widthCache must already be set from the
          // header when this runs.
          if (HasValue)
            {
              Value = reader.ReadUInt64 ();
            }
        }
      catch (Exception)
        {
          // Any read failure, including a short stream, is reported as an unpack error naming the
          // field instead of passing up the raw exception.
          throw new MessageUnpackException ("Value");
        }

      // Whatever is left after the known field is kept as unparsedBytes rather than thrown away.
      // An empty remainder gives an empty collection. The cast to int assumes the remainder fits
      // in 2 GB.
      unparsedBytes = new ReadOnlyCollection<byte> (reader.ReadBytes
                                                      ((int)
                                                       (reader.BaseStream.
                                                          Length -
                                                        reader.BaseStream.
                                                          Position)));
    }

    #endregion

    public override object Clone ()
    {
      return CloneSpecific ();
    }
  }

  /// <summary>
  /// Registers the RxFrame256To511 structure with the framework under the Misc category and lists
  /// its single Value field.
  /// </summary>
  internal class BeltaraAttributeValueRxFrame256To511Descriptor : StructureDescriptor
    <BeltaraAttributeValueRxFrame256To511>
  {
    public BeltaraAttributeValueRxFrame256To511Descriptor () : base
      ("BeltaraAttributeValueRxFrame256To511", "Beltara Attribute Value Rx Frame 256 To 511", "",
      Categories.Misc, null)
      {
      }

    public override IEnumerable<IFieldDescriptor> GetFields ()
    {
      return new IFieldDescriptor[] { new BeltaraAttributeValueRxFrame256To511_ValueFieldDescriptor () };
    }
  }

  /// <summary>
  /// Field accessor for RxFrame256To511.Value; GetHasValue follows the attribute's width rule.
  /// </summary>
  internal class BeltaraAttributeValueRxFrame256To511_ValueFieldDescriptor : FieldDescriptor
    <UInt64, BeltaraAttributeValueRxFrame256To511>
  {
    public BeltaraAttributeValueRxFrame256To511_ValueFieldDescriptor () : base
      ("Value", "Value", "")
      {
      }

    public override UInt64 GetValue (BeltaraAttributeValueRxFrame256To511 parent)
    {
      return parent.Value;
    }

    public override void SetValue (BeltaraAttributeValueRxFrame256To511 parent,
                                   UInt64 value)
    {
      parent.Value = value;
    }

    public override bool GetHasValue (BeltaraAttributeValueRxFrame256To511 parent)
    {
      return parent.HasValue;
    }
  }
  // ========================================================================================

  public class BeltaraAttributeValueRxBytesDropped : BeltaraAttributeValueBase, IEquatable
                                                 <BeltaraAttributeValueRxBytesDropped>
  {
    UInt64 value;

    public BeltaraAttributeValueRxBytesDropped ()
    {
      value = 0;
      // Set through the base property because the override setter only checks the leaf and does
      // not store it.
      base.Leaf = BeltaraLeafAttribute.RxBytesDropped;
    }

    public BeltaraAttributeValueRxBytesDropped (UInt64 value) : this ()
    {
      Value = value;
    }

    ///<summary>
    /// Get/Set Value
    ///<para>Constraints: Only valid when Width is less than 128</para>
    ///</summary>
    public UInt64 Value
    {
      get
      {
        return value;
      }
      set
      {
        if (value == Value)
          {
            return;
          }

        this.value = value;
        OnPropertyChanged (new PropertyChangedEventArgs ("Value"));
      }
    }

    public bool HasValue
    {
      get
      {
        // At 128 or above the counter is left out of packing, length and unpacking alike.
        if (widthCache >= 128L)
          {
            return false;
          }
        return true;
      }
    }

    public override BeltaraLeafAttribute Leaf
    {
      get
      {
        return base.Leaf;
      }
      // Only the existing leaf is accepted, and it is not stored again; any other leaf throws.
      set
      {
        if (value != BeltaraLeafAttribute.RxBytesDropped)
          {
            throw new MessageFrameworkOperationException
              ("Classifier value cannot be changed from RxBytesDropped");
          }
      }
    }

    public bool Equals (BeltaraAttributeValueRxBytesDropped other)
    {
      if (ReferenceEquals (other, null))
        {
          return false;
        }
      if (base.Equals (other))
        {
          if (Value.Equals (other.Value))
            {
              return HasValue == other.HasValue;
            }
        }
      return false;
    }

    public override bool Equals (BeltaraAttributeValueBase other)
    {
      return ((!ReferenceEquals (other, null)) &&
              typeof (BeltaraAttributeValueRxBytesDropped).IsAssignableFrom
                (other.GetType ()) &&
              Equals ((BeltaraAttributeValueRxBytesDropped) other));
    }

    public override void Pack (BinaryWriter writer)
    {
      base.Pack (writer);
      // Must stay in step with GetSpecificByteLength: 8 bytes after the header, or nothing.
      if (HasValue)
        {
          writer.Write (Value);
        }
    }

    public BeltaraAttributeValueRxBytesDropped CloneSpecific ()
    {
      var ret = new BeltaraAttributeValueRxBytesDropped ();
      ret.Value = this.Value;
      return ret;
    }

    #region Length Handling

    protected override int GetSpecificByteLength ()
    {
      var ret = 0;
      if (HasValue)
        {
          ret += 8;
        }
      return ret;
    }

    protected override void UnpackClassifiedFields (BinaryReader reader)
    {
      try
        {
          // Depends on widthCache having been filled in by the base unpack before this method
          // runs.
          if (HasValue)
            {
              Value = reader.ReadUInt64 ();
            }
        }
      catch (Exception)
        {
          throw new MessageUnpackException ("Value");
        }

      // Trailing bytes beyond the known field are kept rather than rejected.
      unparsedBytes = new ReadOnlyCollection<byte> (reader.ReadBytes
                                                      ((int)
                                                       (reader.BaseStream.
                                                          Length -
                                                        reader.BaseStream.
                                                          Position)));
    }

    #endregion

    public override object Clone ()
    {
      return CloneSpecific ();
    }
  }

  internal class BeltaraAttributeValueRxBytesDroppedDescriptor : StructureDescriptor
    <BeltaraAttributeValueRxBytesDropped>
  {
    public BeltaraAttributeValueRxBytesDroppedDescriptor () : base
      ("BeltaraAttributeValueRxBytesDropped", "Beltara Attribute Value Rx Bytes Dropped", "",
      Categories.Misc, null)
      {
      }

    public override IEnumerable<IFieldDescriptor> GetFields ()
    {
      return new IFieldDescriptor[] { new BeltaraAttributeValueRxBytesDropped_ValueFieldDescriptor () };
    }
  }

  internal class BeltaraAttributeValueRxBytesDropped_ValueFieldDescriptor : FieldDescriptor
    <UInt64, BeltaraAttributeValueRxBytesDropped>
  {
    public BeltaraAttributeValueRxBytesDropped_ValueFieldDescriptor () : base
      ("Value", "Value", "")
      {
      }

    public override UInt64 GetValue (BeltaraAttributeValueRxBytesDropped parent)
    {
      return parent.Value;
    }

    public override void SetValue (BeltaraAttributeValueRxBytesDropped parent,
                                   UInt64 value)
    {
      parent.Value = value;
    }

    public override bool GetHasValue (BeltaraAttributeValueRxBytesDropped parent)
    {
      return parent.HasValue;
    }
  }

  // ========================================================================================

  public class BeltaraAttributeValueEncryptKeyExpiryTime : BeltaraAttributeValueBase,
                                                       IEquatable
                                                       <BeltaraAttributeValueEncryptKeyExpiryTime>
  {
    UInt64 time;

    public BeltaraAttributeValueEncryptKeyExpiryTime ()
    {
      time = 0;
      base.Leaf = BeltaraLeafAttribute.EncryptKeyExpiryTime;
    }

    public BeltaraAttributeValueEncryptKeyExpiryTime (UInt64 time) : this ()
    {
      Time = time;
    }

    ///<summary>
    /// Get/Set Time
    ///<para>Constraints: Only valid when Width is less than 128</para>
    ///</summary>
    public UInt64 Time
    {
      get
      {
        return time;
      }
      set
      {
        // Skips the change notification when Time is unchanged.
        if (value == Time)
          {
            return;
          }

        time = value;
        OnPropertyChanged (new PropertyChangedEventArgs ("Time"));
      }
    }

    public bool HasTime
    {
      get
      {
        // At 128 or above Time is absent, and Pack writes only the base part.
        if (widthCache >= 128L)
          {
            return false;
          }
        return true;
      }
    }

    public override BeltaraLeafAttribute Leaf
    {
      get
      {
        return base.Leaf;
      }
      set
      {
        if (value != BeltaraLeafAttribute.EncryptKeyExpiryTime)
          {
            throw new MessageFrameworkOperationException
              ("Classifier value cannot be changed from EncryptKeyExpiryTime");
          }
      }
    }

    public bool Equals (BeltaraAttributeValueEncryptKeyExpiryTime other)
    {
      if (ReferenceEquals (other, null))
        {
          return false;
        }
      if (base.Equals (other))
        {
          if (Time.Equals (other.Time))
            {
              return HasTime == other.HasTime;
            }
        }
      return false;
    }

    public override bool Equals (BeltaraAttributeValueBase other)
    {
      return ((!ReferenceEquals (other, null)) &&
              typeof (BeltaraAttributeValueEncryptKeyExpiryTime).IsAssignableFrom
                (other.GetType ()) &&
              Equals ((BeltaraAttributeValueEncryptKeyExpiryTime) other));
    }

    public override void Pack (BinaryWriter writer)
    {
      base.Pack (writer);
      // The header comes first and the 8-byte Time follows only when HasTime is true; the order
      // must match UnpackClassifiedFields.
      if (HasTime)
        {
          writer.Write (Time);
        }
    }

    public BeltaraAttributeValueEncryptKeyExpiryTime CloneSpecific ()
    {
      var ret = new BeltaraAttributeValueEncryptKeyExpiryTime ();
      ret.Time = this.Time;
      return ret;
    }

    #region Length Handling

    protected override int GetSpecificByteLength ()
    {
      var ret = 0;
      if (HasTime)
        {
          ret += 8;
        }
      return ret;
    }

    protected override void UnpackClassifiedFields (BinaryReader reader)
    {
      try
        {
          // Presence depends on widthCache already having been decoded.
          if (HasTime)
            {
              Time = reader.ReadUInt64 ();
            }
        }
      catch (Exception)
        {
          throw new MessageUnpackException ("Time");
        }

      unparsedBytes = new ReadOnlyCollection<byte> (reader.ReadBytes
                                                      ((int)
                                                       (reader.BaseStream.
                                                          Length -
                                                        reader.BaseStream.
                                                          Position)));
    }

    #endregion

    public override object Clone ()
    {
      return CloneSpecific ();
    }
  }

  internal class BeltaraAttributeValueEncryptKeyExpiryTimeDescriptor : StructureDescriptor
    <BeltaraAttributeValueEncryptKeyExpiryTime>
  {
    public BeltaraAttributeValueEncryptKeyExpiryTimeDescriptor () : base
      ("BeltaraAttributeValueEncryptKeyExpiryTime", "Beltara Attribute Value Encrypt Key Expiry Time", "",
      Categories.Misc, null)
      {
      }

    public override IEnumerable<IFieldDescriptor> GetFields ()
    {
      return new IFieldDescriptor[] { new BeltaraAttributeValueEncryptKeyExpiryTime_TimeFieldDescriptor () };
    }
  }

  internal class BeltaraAttributeValueEncryptKeyExpiryTime_TimeFieldDescriptor :
    FieldDescriptor<UInt64, BeltaraAttributeValueEncryptKeyExpiryTime>
  {
    public BeltaraAttributeValueEncryptKeyExpiryTime_TimeFieldDescriptor () : base
      ("Time", "Time", "")
      {
      }

    public override UInt64 GetValue (BeltaraAttributeValueEncryptKeyExpiryTime parent)
    {
      return parent.Time;
    }

    public override void SetValue (BeltaraAttributeValueEncryptKeyExpiryTime parent,
                                   UInt64 value)
    {
      parent.Time = value;
    }

    public override bool GetHasValue (BeltaraAttributeValueEncryptKeyExpiryTime parent)
    {
      return parent.HasTime;
    }
  }

  // ========================================================================================

  public class BeltaraAttributeValueDownBurstToll : BeltaraAttributeValueBase, IEquatable
                                                <BeltaraAttributeValueDownBurstToll>
  {
    Byte downBurstTollOpt;

    public BeltaraAttributeValueDownBurstToll ()
    {
      downBurstTollOpt = 0;
      base.Leaf = BeltaraLeafAttribute.DownBurstToll;
    }

    public BeltaraAttributeValueDownBurstToll (Byte downBurstTollOpt) : this ()
    {
      DownBurstTollOpt = downBurstTollOpt;
    }

    ///<summary>
    /// Get/Set DownBurstTollOpt
    ///<para>Constraints: Only valid when Width is less than 128</para>
    ///</summary>
    public Byte DownBurstTollOpt
    {
      get
      {
        return downBurstTollOpt;
      }
      set
      {
        if (value == DownBurstTollOpt)
          {
            return;
          }

        downBurstTollOpt = value;
        OnPropertyChanged (new PropertyChangedEventArgs ("DownBurstTollOpt"));
      }
    }

    public bool HasDownBurstTollOpt
    {
      get
      {
        if (widthCache >= 128L)
          {
            return false;
          }
        return true;
      }
    }

    public override BeltaraLeafAttribute Leaf
    {
      get
      {
        return base.Leaf;
      }
      set
      {
        if (value != BeltaraLeafAttribute.DownBurstToll)
          {
            throw new MessageFrameworkOperationException
              ("Classifier value cannot be changed from DownBurstToll");
          }
      }
    }

    public bool Equals (BeltaraAttributeValueDownBurstToll other)
    {
      if (ReferenceEquals (other, null))
        {
          return false;
        }
      if (base.Equals (other))
        {
          if (DownBurstTollOpt.Equals (other.DownBurstTollOpt))
            {
              return HasDownBurstTollOpt == other.HasDownBurstTollOpt;
            }
        }
      return false;
    }

    public override bool Equals (BeltaraAttributeValueBase other)
    {
      return ((!ReferenceEquals (other, null)) &&
              typeof (BeltaraAttributeValueDownBurstToll).IsAssignableFrom
                (other.GetType ()) &&
              Equals ((BeltaraAttributeValueDownBurstToll) other));
    }

    public override void Pack (BinaryWriter writer)
    {
      base.Pack (writer);
      if (HasDownBurstTollOpt)
        {
          // Writes exactly one byte, since the field is a Byte and not a wider integer.
          writer.Write (DownBurstTollOpt);
        }
    }

    public BeltaraAttributeValueDownBurstToll CloneSpecific ()
    {
      var ret = new BeltaraAttributeValueDownBurstToll ();
      ret.DownBurstTollOpt = this.DownBurstTollOpt;
      return ret;
    }

    #region Length Handling

    protected override int GetSpecificByteLength ()
    {
      var ret = 0;
      if (HasDownBurstTollOpt)
        {
          // The body is 1 byte when the option is present and 0 otherwise.
          ret++;
        }
      return ret;
    }

    protected override void UnpackClassifiedFields (BinaryReader reader)
    {
      try
        {
          if (HasDownBurstTollOpt)
            {
              // Reads one byte, which must match the width that Pack writes.
              DownBurstTollOpt = reader.ReadByte ();
            }
        }
      catch (Exception)
        {
          throw new MessageUnpackException ("DownBurstTollOpt");
        }

      unparsedBytes = new ReadOnlyCollection<byte> (reader.ReadBytes
                                                      ((int)
                                                       (reader.BaseStream.
                                                          Length -
                                                        reader.BaseStream.
                                                          Position)));
    }

    #endregion

    public override object Clone ()
    {
      return CloneSpecific ();
    }
  }

  internal class BeltaraAttributeValueDownBurstTollDescriptor : StructureDescriptor
    <BeltaraAttributeValueDownBurstToll>
  {
    public BeltaraAttributeValueDownBurstTollDescriptor () : base
      ("BeltaraAttributeValueDownBurstToll", "Beltara Attribute Value Down Burst Toll", "",
      Categories.Misc, null)
      {
      }

    public override IEnumerable<IFieldDescriptor> GetFields ()
    {
      return new IFieldDescriptor[] { new BeltaraAttributeValueDownBurstToll_DownBurstTollOptFieldDescriptor () };
    }
  }

  internal class BeltaraAttributeValueDownBurstToll_DownBurstTollOptFieldDescriptor :
    FieldDescriptor<Byte, BeltaraAttributeValueDownBurstToll>
  {
    public BeltaraAttributeValueDownBurstToll_DownBurstTollOptFieldDescriptor () : base
      ("DownBurstTollOpt", "Down Burst Toll Opt", "")
      {
      }

    public override Byte GetValue (BeltaraAttributeValueDownBurstToll parent)
    {
      return parent.DownBurstTollOpt;
    }

    public override void SetValue (BeltaraAttributeValueDownBurstToll parent,
                                   Byte value)
    {
      parent.DownBurstTollOpt = value;
    }

    public override bool GetHasValue (BeltaraAttributeValueDownBurstToll parent)
    {
      return parent.HasDownBurstTollOpt;
    }
  }

  #endregion
}
