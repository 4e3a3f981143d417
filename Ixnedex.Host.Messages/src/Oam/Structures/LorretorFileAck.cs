/*
 * Models the acknowledgment variant of LorretorFileBase, whose FileOp classifier is fixed at Ack.
 * It carries the acknowledged frame type, an error code and a received block number. The
 * constructor writes Ack into the base property directly, and the FileOp override then refuses any
 * other value. Pack appends the three 16-bit fields after the base part, and
 * UnpackClassifiedFields reads them back in the same order. GetSpecificByteLength counts their 6
 * bytes. The descriptor classes expose the three fields by name, going through the properties so
 * that change notifications fire.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Reflection;
using System.ComponentModel.Design;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
  public class LorretorFileAck
    : LorretorFileBase,
      IEquatable<LorretorFileAck>
  {
    /// <summary>
    /// The constructor defaults these three fields to Head, OK and 0.
    /// </summary>
    private LorretorFileOp frameTypeAck;
    private LorretorErrorCode errorCode;
    private ushort blockRx;

    public LorretorFileAck()
    {
      frameTypeAck = LorretorFileOp.Head;
      errorCode = LorretorErrorCode.OK;
      blockRx = 0;
      // Written on the base property because this class's FileOp setter only validates and never
      // stores a value.
      base.FileOp = LorretorFileOp.Ack;
    } //LorretorFileAck

    /// <summary>
    /// Runs the default constructor first so that FileOp is Ack. It then assigns through the
    /// properties, which raise PropertyChanged for each value that differs from the defaults.
    /// </summary>
    public LorretorFileAck(LorretorFileOp frameTypeAck, LorretorErrorCode errorCode, ushort blockRx)
      : this()
    {
      FrameTypeAck = frameTypeAck;
      ErrorCode = errorCode;
      BlockRx = blockRx;
    } //LorretorFileAck

    public LorretorFileOp FrameTypeAck
    {
      get { return this.frameTypeAck; }
      set
      {
        // Equal values return early, so listeners hear only of real changes.
        if (value == FrameTypeAck)
          return;
        this.frameTypeAck = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("FrameTypeAck"));
      } //set
    } //FrameTypeAck

    public LorretorErrorCode ErrorCode
    {
      get { return this.errorCode; }
      set
      {
        if (value == ErrorCode)
          return;
        this.errorCode = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("ErrorCode"));
      } //set
    } //ErrorCode

    public ushort BlockRx
    {
      get { return this.blockRx; }
      set
      {
        if (value == BlockRx)
          return;
        this.blockRx = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("BlockRx"));
      } //set
    } //BlockRx

    public override LorretorFileOp FileOp
    {
      get { return base.FileOp; }
      set
      {
        // Assigning Ack is accepted and does nothing; any other value throws. As a result, an
        // instance can never be reclassified.
        if (value != LorretorFileOp.Ack)
          throw new MessageFrameworkOperationException("Classifier value cannot be changed from Ack");
      } //set
    } //FileOp


    public bool Equals(LorretorFileAck other)
    {
      // A null argument is unequal. Otherwise the base fields are compared first, then the three
      // ack fields.
      if (other == null)
        return false;
      else if (base.Equals(other)
            && FrameTypeAck.Equals(other.FrameTypeAck)
            && ErrorCode.Equals(other.ErrorCode)
            && BlockRx.Equals(other.BlockRx))
        return true;
      else
        return false;
    } //Equals

    /// <summary>
    /// Type-checked override. It compares as a file ack only when the other instance is a
    /// LorretorFileAck or derives from one.
    /// </summary>
    public override bool Equals(LorretorFileBase other)
    {
      return (other != null) && typeof(LorretorFileAck).IsAssignableFrom(other.GetType()) && this.Equals((LorretorFileAck)other);
    } //Equals

    public override void Pack(BinaryWriter writer)
    {
      // Base fields come first. Each enum is cast to UInt16, so each of the three values takes 2
      // little-endian bytes, matching the 6 counted by GetSpecificByteLength.
      base.Pack(writer);
      writer.Write((UInt16)this.FrameTypeAck);
      writer.Write((UInt16)this.ErrorCode);
      writer.Write(this.BlockRx);
    } //Pack

    public LorretorFileAck CloneSpecific()
    {
      // The new instance's constructor already sets FileOp to Ack, so only the three ack-specific
      // fields are copied.
      LorretorFileAck ret = new LorretorFileAck();
      ret.FrameTypeAck = this.FrameTypeAck;
      ret.ErrorCode = this.ErrorCode;
      ret.BlockRx = this.BlockRx;
      return ret;
    } //Clone

    protected override int GetSpecificByteLength()
    {
      // The size is fixed at 2 + 2 + 2 = 6 bytes, whatever values are held.
      int length = 0;
      //FrameTypeAck
      length += 2;
      //ErrorCode
      length += 2;
      //BlockRx
      length += 2;
      return length;
    } //GetByteLength

    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
      #region FrameTypeAck - LorretorFileOp
      try
      {
        // Casting a ushort to an enum does not check that the number is a defined member, so an
        // unrecognised value is kept as read. Each failed read, such as a short stream, becomes a
        // MessageUnpackException naming the field.
        this.FrameTypeAck = (LorretorFileOp)reader.ReadUInt16();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("FrameTypeAck");
      } //try-catch
      #endregion FrameTypeAck - LorretorFileOp

      #region ErrorCode - LorretorErrorCode
      try
      {
        this.ErrorCode = (LorretorErrorCode)reader.ReadUInt16();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("ErrorCode");
      } //try-catch
      #endregion ErrorCode - LorretorErrorCode

      #region BlockRx - int
      try
      {
        this.BlockRx = reader.ReadUInt16();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("BlockRx");
      } //try-catch
      #endregion BlockRx - int
    } //ClassifiedUnpack

    public override object Clone()
    {
      // Returns the typed copy from CloneSpecific as object.
      return this.CloneSpecific();
    } //Clone
  } //class LorretorFileAck

  internal class LorretorFileAckDescriptor
    : StructureDescriptor<LorretorFileAck>
  {
    #region Constructors
    public LorretorFileAckDescriptor(): 
        base("LorretorFileAck", 
           "LORRETOR File Ack",
           "",
           Categories.Misc,
           null)
    {

    }
    #endregion

    #region Methods
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Lists only the three ack-specific fields, in the order Pack writes them.
      IFieldDescriptor[] fields = new IFieldDescriptor[3];
        fields[0] = new LorretorFileAck_FrameTypeAckFieldDescriptor();
        fields[1] = new LorretorFileAck_ErrorCodeFieldDescriptor();
        fields[2] = new LorretorFileAck_BlockRxFieldDescriptor();
      return fields;
    } //GetFields
    #endregion //Methods
  } //LorretorFileAckDescriptor

  #region Individual Field Descriptors
  internal class LorretorFileAck_FrameTypeAckFieldDescriptor
     : FieldDescriptor<LorretorFileOp, LorretorFileAck>
  {
    #region Constructors
    public LorretorFileAck_FrameTypeAckFieldDescriptor()
      : base("FrameTypeAck",
             "Frame Type Ack",
             "")
    {
    }
    #endregion
    #region Methods
    public override LorretorFileOp GetValue(LorretorFileAck parent)
    {
      return parent.FrameTypeAck;
    }
    public override void SetValue(LorretorFileAck parent, LorretorFileOp value)
    {
      // Setting through the property keeps the equality check and change notification.
      parent.FrameTypeAck = value;
    }
    #endregion //Methods
  } //LorretorFileAck_FrameTypeAckFieldDescriptor

  internal class LorretorFileAck_ErrorCodeFieldDescriptor
     : FieldDescriptor<LorretorErrorCode, LorretorFileAck>
  {
    #region Constructors
    public LorretorFileAck_ErrorCodeFieldDescriptor()
      : base("ErrorCode",
             "Error Code",
             "")
    {
    }
    #endregion
    #region Methods
    public override LorretorErrorCode GetValue(LorretorFileAck parent)
    {
      return parent.ErrorCode;
    }
    public override void SetValue(LorretorFileAck parent, LorretorErrorCode value)
    {
      parent.ErrorCode = value;
    }
    #endregion //Methods
  } //LorretorFileAck_ErrorCodeFieldDescriptor

  internal class LorretorFileAck_BlockRxFieldDescriptor
     : FieldDescriptor<ushort, LorretorFileAck>
  {
    #region Constructors
    public LorretorFileAck_BlockRxFieldDescriptor()
      : base("BlockRx",
             "Block Rx",
             "")
    {
    }
    #endregion
    #region Methods
    public override ushort GetValue(LorretorFileAck parent)
    {
      return parent.BlockRx;
    }
    public override void SetValue(LorretorFileAck parent, ushort value)
    {
      parent.BlockRx = value;
    }
    #endregion //Methods
  } //LorretorFileAck_BlockRxFieldDescriptor
  #endregion
} //Ixnedex.Host.Messages.Oam.Structures
