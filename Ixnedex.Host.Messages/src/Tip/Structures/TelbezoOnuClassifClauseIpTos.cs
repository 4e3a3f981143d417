using System;
using System.IO;
using System.ComponentModel;
using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  /// <summary>One clause of an ONU classification rule with classified field ipTos</summary>
  /// <remarks>
  /// Generated TelbezoOnuClassifClauseBase class for field Ip Tos, base class TelbezoOnuClassifClauseBase
  /// HandWritten: No
  /// Code Modified: Derived from TelbezoOnuClassifClauseBase to enforce read only
  /// </remarks>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1642:ConstructorSummaryDocumentationMustBeginWithStandardText")]
  public class TelbezoOnuClassifClauseIpTos: TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseIpTos>
  {
    // Storage variables
    /// <summary>Reserved bytes (set to 0)</summary>
    private BoundedList<byte> reserved;
    /// <summary>The value to match</summary>
    private byte val;
    /// <summary>The operation to perform if matched</summary>
    private TelbezoOnuClassifOperator op;
    /// <summary>Constructor for TelbezoOnuClassifClauseIpTos</summary>
    public TelbezoOnuClassifClauseIpTos()
    {
      // Minimum and maximum are both 5, so the list always holds exactly 5 bytes and packs to a
      // fixed width.
      reserved = new BoundedList<byte>(5,
        5);
      val = 0;
      op = TelbezoOnuClassifOperator.NeverMatch;
      // Written to the base because this class's Field setter only validates and never stores.
      base.Field = TelbezoOnuClassifField.IpTos;
    } 

    /// <summary>Constructs a TelbezoOnuClassifClauseIpTos and sets the properties</summary>
    /// <param name="val">The value to match</param>
    /// <param name="op">The operation to perform if matched</param>
    public TelbezoOnuClassifClauseIpTos(byte val,
      TelbezoOnuClassifOperator op): this()
    {
      Val = val;
      Op = op;
    } 

    // Properties:
    /// <summary>Reserved bytes (set to 0)</summary>
    public BoundedList<byte> Reserved
    {
      get
        {
          return reserved;
        }

      set
      {
        // Reference comparison, so assigning the same list instance raises no change event.
        if (value == Reserved)
          return;
        if (value == null)
          throw new ArgumentNullException();
        // The replacement must keep the 5..5 bounds, or Pack and GetSpecificByteLength would
        // disagree on the size.
        if (value.MinimumEntries != reserved.MinimumEntries || value.MaximumEntries != reserved.MaximumEntries)
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        reserved = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
      }
    }
    /// <summary>The value to match</summary>
    public byte Val
    {
      get
      {
        return val;
      }

      set
      {
        if (value == Val)
          return;
        val = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Val"));
      }
    }
    /// <summary>The operation to perform if matched</summary>
    public TelbezoOnuClassifOperator Op
    {
      get
      {
        return op;
      }

      set
      {
        if (value == Op)
          return;
        op = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Op"));
      }
    }

    // Methods:
    /// <summary>Classified field</summary>
    public override TelbezoOnuClassifField Field
    {
      get
      {
        return base.Field;
      }

      set
      {
        // The setter stores nothing: IpTos is accepted as a no-op and any other field throws,
        // which keeps the clause type and its field in step.
        if (value != TelbezoOnuClassifField.IpTos)
        {
          throw new MessageFrameworkOperationException(
            "Classifier value cannot be changed from IpTos");
        }
      }
    }

    /// <summary>
    /// Determines whether the TelbezoOnuClassifClauseIpTos is equal
    /// to the specified object.
    /// </summary>
    /// <param name="other">
    /// The TelbezoOnuClassifClauseIpTos to compare with the current
    /// TelbezoOnuClassifClauseIpTos.
    /// </param>
    /// <returns>
    /// true if the specified object  is equal to the current object;
    /// otherwise, false.
    /// </returns>
    public bool Equals(TelbezoOnuClassifClauseIpTos other)
    {
      if (other == null)
        return false;

      // Reserved bytes are compared by content through EntriesEqual, so two separate lists holding
      // the same bytes count as equal.
      return base.Equals(other) && Reserved.EntriesEqual(other.Reserved) && 
        (Val == other.Val) && (Op == other.Op);
    }

    #region IEquatable<TelbezoOnuClassifClauseBase> Members

    /// <summary>Determines a equal</summary>
    /// <param name="other">Other TelbezoOnuClassifClauseBase</param>
    /// <returns>True if equal</returns>
    public override bool Equals(TelbezoOnuClassifClauseBase other)
    {
      // Returns false for a clause of any other field type instead of throwing on the cast.
      return (other != null) && typeof(TelbezoOnuClassifClauseIpTos).IsAssignableFrom(other.GetType()) &&
        Equals((TelbezoOnuClassifClauseIpTos)other);
    }

    #endregion

    #region Packing
    /// <summary>
    /// Packs the message into the given stream.
    /// </summary>
    /// <param name="writer">Message stream to pack into</param>
    public override void Pack(BinaryWriter writer)    {
      // Call base class to pack its members into the buffer.
      base.Pack(writer);

      // Pack each value by type:
      for (int index = 0; index < Reserved.Count; index++)          writer.Write(Reserved[index]);
      // The order Reserved, Val, Op must match UnpackClassifiedFields and GetSpecificByteLength.
      writer.Write(Val);
      // Op goes on the wire as a single byte, so its enum values must fit in 0..255.
      writer.Write((byte)Op);
    }
    #endregion

    /// <summary>Specific clone method</summary>
    /// <returns>cloned object</returns>
    public TelbezoOnuClassifClauseIpTos CloneSpecific()
    {
      TelbezoOnuClassifClauseIpTos retVal = new TelbezoOnuClassifClauseIpTos();

      // Clone the list so the copy does not share its reserved bytes with the original.
      retVal.Reserved = Reserved.Clone();
      retVal.Val = Val;
      retVal.Op = Op;

      return retVal;
    }

    #region Helper Methods
    /// <summary>Gets the message length</summary>
    /// <returns>Length in bytes</returns>
    protected override int GetSpecificByteLength()
    {
      int retVal = 0;
      // Worked size: 5 reserved bytes + 1 for Val + 1 for Op = 7 bytes on top of the base.
      retVal += 5;
      retVal ++;
      retVal ++;

      return retVal;
    }
    /// <summary>Unpacks the specific values for a Unpack call</summary>
    /// <param name="reader">The reader</param>
    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
      try
      {
        // The loop runs to the current Count, so it relies on the list already holding its fixed 5
        // entries.
        for (int index = 0; index < Reserved.Count; index++)
          Reserved[index] = reader.ReadByte();
      }
      catch (Exception)
      {
        // Any read failure, such as a truncated stream, is reported by field name; the original
        // exception is dropped.
        throw new MessageUnpackException("Reserved");
      }

      try
      {
        Val = reader.ReadByte();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("Val");
      }

      try
      {
        // The byte is cast without a range check, so a value with no named enum member still
        // unpacks without error.
        Op = (TelbezoOnuClassifOperator)reader.ReadByte();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("Op");
      }
    }
    #endregion

    #region ICloneable Members
    /// <summary>Clone method for ICloneable</summary>
    /// <returns>cloned object</returns>
    public override object Clone()
    {
      return CloneSpecific();
    }
    #endregion
  }
}
