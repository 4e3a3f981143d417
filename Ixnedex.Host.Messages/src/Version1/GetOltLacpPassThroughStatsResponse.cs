/*
 * Holds the response to message 0x00F8: the target port label and a PassThroughStatsParams body.
 * The connection fills it through Unpack, which reads the target and then the parameters, the same
 * order Pack writes them. Both properties reject null and raise PropertyChanged only when the
 * value changes. Clone copies both parts deeply.
 */
using System;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
  public class GetOltLacpPassThroughStatsResponse :
    PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetOltLacpPassThroughStatsResponse>
  {
    /// <summary>
    /// Never null: the constructor creates both objects and the setters reject null.
    /// </summary>
    private PortLabel target;
    private PassThroughStatsParams param;

    public GetOltLacpPassThroughStatsResponse()
    {
      this.target = new PortLabel();
      this.param = new PassThroughStatsParams();
    }

    #region PackableBase overrides
    public PortLabel Target
    {
      get
      {
        return target;
      }
      set
      {
        if (value == this.Target) return;
        if (value == null) throw new System.ArgumentNullException();
        target = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Target"));
      }
    }
    public PassThroughStatsParams Param
    {
      get
      {
        return param;
      }
      set
      {
        if (value == this.Param) return;
        if (value == null) throw new System.ArgumentNullException();
        param = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Param"));
      }
    }
    #endregion

    #region IMessagePart Implementation
    UInt16 IMessagePart.MessageID
    {
      get
      {
        return 0x00F8;
      }
    }
    #endregion

    #region IEquatable Implementation
    public bool Equals(GetOltLacpPassThroughStatsResponse other)
    {
      if (((object)other) == null) return false;
      if (!this.Target.Equals(other.Target)) return false;
      if (!this.Param.Equals(other.Param)) return false;
      return true;
    }
    #endregion

    #region Byte Packing Functions
    public override void Pack(BinaryWriter writer)
    {
      this.target.Pack(writer);
      // The wire order is target, then parameters; Unpack relies on this order.
      this.param.Pack(writer);
    }

    public override void Unpack(BinaryReader reader)
    {
      try
      {
        // Fills the existing object in place, so no PropertyChanged is raised for the parts that
        // are read.
        this.target.Unpack(reader);
      }
      catch (MessageUnpackException ex)
      {
        throw new MessageUnpackException("Target", ex.FailurePath);
      }

      try
      {
        // As with Target, only MessageUnpackException is rewrapped, here with the name Param ahead
        // of the inner failure path.
        this.param.Unpack(reader);
      }
      catch (MessageUnpackException ex)
      {
        throw new MessageUnpackException("Param", ex.FailurePath);
      }

    }

    public virtual Int32 GetByteLength()
    {
      Int32 length = 0;
      length += 8; //target
      // The parameter size is asked of the object itself; for example, if it reports 40, the total
      // is 8 + 40 = 48.
      length += this.param.GetByteLength(); //Param
      return length;
    }
    #endregion

    #region ICloneable Implementation
    object ICloneable.Clone()
    {
      return this.Clone();
    }
    public GetOltLacpPassThroughStatsResponse Clone()
    {
      GetOltLacpPassThroughStatsResponse message = new GetOltLacpPassThroughStatsResponse();
      // Both parts are cloned, so changing the copy in place leaves this response untouched.
      message.Target = this.Target.Clone();
      message.Param = this.Param.Clone();
      return message;
    }
    #endregion

  }
}
