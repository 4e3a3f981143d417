/*
 * Defines the shared base for a family of records that are told apart by a 16-bit op value. Pack
 * writes that op, and each subclass then appends its own fields. StaticUnpack reads the op first
 * and builds the matching subclass, which then reads the rest of the stream. Unpack instead fills
 * in an existing instance: the op goes into FileOp, then the subclass reads its own fields. The
 * byte length is always the 2-byte op plus whatever length the subclass reports.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
  /// <summary>
  /// Classifier for custom data implementations of LorretorFile
  /// </summary>
  public abstract class  LorretorFileBase : PackableNotifyBase, ICustomType, IBytePackable, ICloneable, IEquatable<LorretorFileBase>
  {
    public LorretorFileBase()
    {
      
      // A new instance starts as Head; StaticUnpack overwrites this with the op it reads from the
      // stream.
      fileOp = LorretorFileOp.Head;
    }

    private LorretorFileOp fileOp;
    public virtual LorretorFileOp FileOp
    {
      get
      {
        return fileOp;

      }
      set
      {
        // Returns early on the same value, so PropertyChanged fires only when the op actually
        // changes.
        if (value == FileOp) return;
        fileOp = value;
        OnPropertyChanged(new PropertyChangedEventArgs("FileOp"));
      }
    }

    #region IEquatable members
    public virtual bool Equals(LorretorFileBase other)
    {
      // Only FileOp is compared here; overrides such as LorretorFileUnknown's also check the type
      // and their own fields.
      if (ReferenceEquals(other, null)) return false;

      return FileOp.Equals(other.FileOp);

    }
    #endregion

    #region Unpacking
    protected abstract void UnpackClassifiedFields(BinaryReader reader);
    #endregion

    #region Cloning
    public abstract object Clone();
    #endregion

    #region Packing
    public override void Pack(BinaryWriter writer)
    {
      // Writes the op as two bytes, and subclass Pack overrides call this first so the op leads
      // the record, matching the read order in both unpack paths.
      writer.Write((ushort)(FileOp));

    }
    #endregion

    #region Unpacking
    public override void Unpack(BinaryReader reader)
    {
      // Does not choose a type: the op is stored through the FileOp setter on this instance,
      // whatever subclass it is.
      UnpackCommonFields(ref reader);
      UnpackClassifiedFields(reader);
    }

    protected void UnpackCommonFields(ref BinaryReader reader)
    {

      // Any read failure, such as the stream ending early, is rethrown as MessageUnpackException
      // naming FileOp.
      try
      {
        /* ****************** Start of FileOp ****************** */

        FileOp = (LorretorFileOp)reader.ReadUInt16();
        /* ****************** End of FileOp ****************** */
      }
      catch (Exception)
      {
        throw new MessageUnpackException("FileOp");
      }
    }

    /// <summary>
    /// Reads the op first and chooses the subclass from it; values matching no known op fall
    /// through to LorretorFileUnknown, which keeps the raw remaining bytes.
    /// </summary>
    public static LorretorFileBase StaticUnpack(BinaryReader reader)
    {
      // This initial value is never used, because a failed read throws before it is checked.
      LorretorFileOp peekFileOp = LorretorFileOp.Head;
      try
      {
        /* ****************** Start of FileOp ****************** */

        peekFileOp = (LorretorFileOp)reader.ReadUInt16();
        /* ****************** End of FileOp ****************** */
      }
      catch (Exception)
      {
        throw new MessageUnpackException("FileOp");
      }

      // Checked by its numeric value 0 rather than by name, and it runs first, so op 0 always
      // yields LorretorFileHead.
      if ((ushort)peekFileOp == 0)
      {
        LorretorFileHead result0 = new LorretorFileHead();
        result0.FileOp = peekFileOp;
        result0.UnpackClassifiedFields(reader);

        return result0;
      }


      if (peekFileOp == LorretorFileOp.Data)
      {
        LorretorFileData result0 = new LorretorFileData();
        result0.FileOp = peekFileOp;
        result0.UnpackClassifiedFields(reader);

        return result0;
      }


      if (peekFileOp == LorretorFileOp.End)
      {
        LorretorFileEnd result0 = new LorretorFileEnd();
        result0.FileOp = peekFileOp;
        result0.UnpackClassifiedFields(reader);

        return result0;
      }


      if (peekFileOp == LorretorFileOp.Index)
      {
        LorretorFileIndex result0 = new LorretorFileIndex();
        result0.FileOp = peekFileOp;
        result0.UnpackClassifiedFields(reader);

        return result0;
      }


      if (peekFileOp == LorretorFileOp.Ack)
      {
        LorretorFileAck result0 = new LorretorFileAck();
        result0.FileOp = peekFileOp;
        result0.UnpackClassifiedFields(reader);

        return result0;
      }


      // Any other op value ends up here and keeps its numeric op in FileOp, so Pack writes the
      // same op back out.
      LorretorFileUnknown result = new LorretorFileUnknown();
      result.FileOp = peekFileOp;
      result.UnpackClassifiedFields(reader);

      return result;

    }
    #endregion

    #region ByteLength
    protected abstract int GetSpecificByteLength();

    protected int GetCommonByteLength()
    {
      // The op field has no condition, so it always counts 2 bytes.
      int result = 0;

      // Always Present
      result += 2;

      return result;

    }

    public int GetByteLength()
    {
      // For example, a LorretorFileUnknown holding 3 raw bytes gives 2 + 3 = 5, which is exactly
      // what its Pack writes.
      return GetCommonByteLength() + GetSpecificByteLength();
    }

    #endregion
  }
}
