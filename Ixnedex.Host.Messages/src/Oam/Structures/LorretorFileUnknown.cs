/*
 * Holds the fallback record for ops that StaticUnpack does not recognise. After the 2-byte op,
 * every byte left in the stream is kept as-is in the Unknown list, and Pack writes those bytes
 * straight back, so an unrecognised record round-trips. Equality needs the same op and the same
 * bytes in order. The descriptor classes expose the Unknown list as the structure's single field,
 * with reads and writes going through the property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
  /// <summary>
  ///  LorretorFileUnknown with FileOp = 
  /// </summary>
  /// <remarks> 
  /// LORRETOR file implementation for unknown FileOp strings.
  /// 
  /// </remarks>
  public class  LorretorFileUnknown : LorretorFileBase, IEquatable<LorretorFileUnknown>
  {
    public LorretorFileUnknown()
    {
      unknown = new BoundedList<byte>();

      // The constructor always sets Head; StaticUnpack and CloneSpecific assign the real op after
      // construction.
      base.FileOp = LorretorFileOp.Head;

    }

    public LorretorFileUnknown(IEnumerable<byte> unknown)
      : this()
    {
      // Appends onto the empty list created by this(), while FileOp stays Head.
      Unknown.AddRange(unknown);

    }

    public LorretorFileUnknown(params byte[] unknown)
      : this()
    {
      Unknown.AddRange(unknown);

    }

    private BoundedList<byte> unknown;
    public BoundedList<byte> Unknown
    {
      get
      {
        return unknown;

      }
      set
      {
        if (ReferenceEquals(value, Unknown)) return;
        if (ReferenceEquals(value, null)) throw new ArgumentNullException();
        // A replacement list must carry the same MinimumEntries and MaximumEntries bounds as the
        // current one, so the bounds set in the constructor persist.
        if ((value.MinimumEntries != unknown.MinimumEntries) || (value.MaximumEntries != unknown.MaximumEntries))
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        unknown = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
      }
    }

    #region IEquatable members
    public bool Equals(LorretorFileUnknown other)
    {
      if (ReferenceEquals(other, null)) return false;
      // EntriesEqual compares contents, so two separate lists holding the same bytes count as
      // equal.
      return base.Equals(other) && Unknown.EntriesEqual(other.Unknown);

    }

    public override bool Equals(LorretorFileBase other)
    {
      // The IsAssignableFrom check means a LorretorFileUnknown never equals any other
      // LorretorFileBase subclass, even one with the same op.
      return !ReferenceEquals(other, null) && typeof(LorretorFileUnknown).IsAssignableFrom(other.GetType()) && Equals((LorretorFileUnknown)other);
    }
    #endregion

    #region Packing
    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);

      // No length prefix is written, so on the read side only the end of the stream marks where
      // these bytes stop.
      for (int repeatIndex0 = 0; repeatIndex0 < Unknown.Count; repeatIndex0++)
        writer.Write((byte)(Unknown[repeatIndex0]));

    }
    #endregion

    #region Cloning
    public LorretorFileUnknown CloneSpecific()
    {
      LorretorFileUnknown result = new LorretorFileUnknown();
      result.Unknown = Unknown.Clone();
      // FileOp has to be copied explicitly, because the constructor just reset it to Head.
      result.FileOp = FileOp;

      return result;

    }
    #endregion

    #region ByteLength

    protected override int GetSpecificByteLength()
    {
      int result = 0;

      // One byte per entry; for example, 4 raw bytes report 4, or 6 in total with the op.
      result += Unknown.Count;

      return result;
    }
    #endregion

    #region Unpacking

    /// <summary>
    /// Reads from the current position to the end of BaseStream, so this record has to come last in
    /// its stream; if Length or Position is unsupported, that error is rethrown as
    /// MessageUnpackException naming Unknown.
    /// </summary>
    protected override void UnpackClassifiedFields(BinaryReader reader)
    {

      try
      {
        /* ****************** Start of Unknown ****************** */

        Unknown.Clear();
        // If the reader is already at the end, the list is left empty.
        while (reader.BaseStream.Position < reader.BaseStream.Length)
        {
          byte item0 = reader.ReadByte();
          Unknown.Add(item0);
        }
        /* ****************** End of Unknown ****************** */
      }
      catch (Exception)
      {
        throw new MessageUnpackException("Unknown");
      }

    }
    #endregion

    #region ICloneable Members

    public override object Clone()
    {
      return CloneSpecific();
    }
    #endregion
  }

  /// <summary>
  /// Structure description for LorretorFileUnknown
  /// </summary>
  /// <remarks>
  /// LORRETOR file implementation for unknown FileOp strings.
  /// 
  /// </remarks>
  internal class LorretorFileUnknownDescriptor : StructureDescriptor<LorretorFileUnknown>
  {
    public LorretorFileUnknownDescriptor()
      : base("LorretorFileUnknown", "LORRETOR File Unknown", "", Categories.Misc)
    {
    }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[1] { new LorretorFileUnknown_UnknownFieldDescriptor() };
    }
  }

  /// <summary>
  /// Field description for Unknown
  /// </summary>
  internal class LorretorFileUnknown_UnknownFieldDescriptor : FieldDescriptor<BoundedList<byte>, LorretorFileUnknown>
  {
    public LorretorFileUnknown_UnknownFieldDescriptor()
      : base("Unknown", "Unknown", "")
    {
    }

    public override IListFieldInfo GetListInfo()
    {
      // Passes null as the third argument, where counted lists elsewhere pass their count field
      // descriptor, because Unknown has no count field.
      return new ListFieldInfo<byte>(null, null, null);
    }

    public override BoundedList<byte> GetValue(LorretorFileUnknown parent)
    {
      return parent.Unknown;
    }

    public override void SetValue(LorretorFileUnknown parent, BoundedList<byte> value)
    {
      // Assigns through the Unknown property, so the null and bounds checks and the change
      // notification still apply.
      parent.Unknown = value;
    }

  }
}
