using System;
using System.IO;
using System.ComponentModel;
using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  /// <summary>One clause of an ONU classification rule with classified field ipFlowLabel</summary>
  /// <remarks>
  /// Generated TelbezoOnuClassifClauseBase class for field Ip Flow Label, base class TelbezoOnuClassifClauseBase
  /// HandWritten: No
  /// Code Modified: Derived from TelbezoOnuClassifClauseBase to enforce read only
  /// </remarks>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1642:ConstructorSummaryDocumentationMustBeginWithStandardText")]
  public class TelbezoOnuClassifClauseIpFlowLabel: TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseIpFlowLabel>
  {
    // Storage variables
    /// <summary>Reserved bytes (set to 0)</summary>
    private BoundedList<byte> reserved;
    /// <summary>The value to match</summary>
    private uint val;
    /// <summary>The operation to perform if matched</summary>
    private TelbezoOnuClassifOperator op;
    /// <summary>Constructor for TelbezoOnuClassifClauseIpFlowLabel</summary>
    public TelbezoOnuClassifClauseIpFlowLabel()
    {
      // Minimum and maximum are both 12, so the list always holds exactly 12 bytes.
      reserved = new BoundedList<byte>(12,
        12);
      val = 0;
      op = TelbezoOnuClassifOperator.NeverMatch;
      // Written to the base because this class's Field setter only validates and never stores.
      base.Field = TelbezoOnuClassifField.IpFlowLabel;
    } 

    /// <summary>Constructs a TelbezoOnuClassifClauseIpFlowLabel and sets the properties</summary>
    /// <param name="val">The value to match</param>
    /// <param name="op">The operation to perform if matched</param>
    public TelbezoOnuClassifClauseIpFlowLabel(uint val,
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
        // Reference comparison, so assigning the same instance raises no event.
        if (value == Reserved)
          return;
        if (value == null)
          throw new ArgumentNullException();
        // The replacement must keep the 12..12 bounds so the packed size stays fixed.
        if (value.MinimumEntries != reserved.MinimumEntries || value.MaximumEntries != reserved.MaximumEntries)
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        reserved = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
      }
    }
    /// <summary>The value to match</summary>
    public uint Val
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
        // The setter stores nothing: IpFlowLabel is accepted as a no-op and any other field
        // throws.
        if (value != TelbezoOnuClassifField.IpFlowLabel)
        {
          throw new MessageFrameworkOperationException(
            "Classifier value cannot be changed from IpFlowLabel");
        }
      }
    }

    /// <summary>
    /// Determines whether the TelbezoOnuClassifClauseIpFlowLabel is equal
    /// to the specified object.
    /// </summary>
    /// <param name="other">
    /// The TelbezoOnuClassifClauseIpFlowLabel to compare with the current
    /// TelbezoOnuClassifClauseIpFlowLabel.
    /// </param>
    /// <returns>
    /// true if the specified object  is equal to the current object;
    /// otherwise, false.
    /// </returns>
    public bool Equals(TelbezoOnuClassifClauseIpFlowLabel other)
    {
      if (other == null)
        return false;

      // Reserved bytes are compared by content, not by list identity.
      return base.Equals(other) && Reserved.EntriesEqual(other.Reserved) && 
        (Val == other.Val) && (Op == other.Op);
    }

    #region IEquatable<TelbezoOnuClassifClauseBase> Members

    /// <summary>Determines a equal</summary>
    /// <param name="other">Other TelbezoOnuClassifClauseBase</param>
    /// <returns>True if equal</returns>
    public override bool Equals(TelbezoOnuClassifClauseBase other)
    {
      // Returns false for a clause of another field type instead of throwing on the cast.
      return (other != null) && typeof(TelbezoOnuClassifClauseIpFlowLabel).IsAssignableFrom(other.GetType()) &&
        Equals((TelbezoOnuClassifClauseIpFlowLabel)other);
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
      // Val is written as a 4-byte uint in BinaryWriter's little-endian order, and unpacking reads
      // it back with ReadUInt32.
      writer.Write(Val);
      // Op takes one byte on the wire.
      writer.Write((byte)Op);
    }
    #endregion

    /// <summary>Specific clone method</summary>
    /// <returns>cloned object</returns>
    public TelbezoOnuClassifClauseIpFlowLabel CloneSpecific()
    {
      TelbezoOnuClassifClauseIpFlowLabel retVal = new TelbezoOnuClassifClauseIpFlowLabel();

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
      // Worked size: 12 reserved + 4 for the uint Val + 1 for Op = 17 bytes on top of the base.
      retVal += 12;
      retVal += 4;
      retVal ++;

      return retVal;
    }
    /// <summary>Unpacks the specific values for a Unpack call</summary>
    /// <param name="reader">The reader</param>
    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
      try
      {
        // Relies on the list already holding its fixed 12 entries.
        for (int index = 0; index < Reserved.Count; index++)
          Reserved[index] = reader.ReadByte();
      }
      catch (Exception)
      {
        // The inner exception is dropped and only the field name is reported.
        throw new MessageUnpackException("Reserved");
      }

      try
      {
        // The full 32 bits are kept here; no range check is applied to Val.
        Val = reader.ReadUInt32();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("Val");
      }

      try
      {
        // The byte is cast without checking that it is a defined enum value.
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
