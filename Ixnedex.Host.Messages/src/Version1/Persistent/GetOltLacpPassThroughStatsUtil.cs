using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

using Ixnedex.Host.Messages.Version1;

using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
  /// <summary>
  /// To access a dynamic/volatile value you must use these classes. These are created to handle inputs from the user without
  /// 	altering the dynamic value in the middle of a request. To actually interact with the olt and get/set values this is the
  /// 	class you must use.
  /// </summary>
  public class GetOltLacpPassThroughStatsUtil : PackableNotifyBase, ICloneable, IEquatable<GetOltLacpPassThroughStatsUtil>
  {
    /// <summary>
    /// Holds editable input and the last successful reply. The connection may be null until
    /// ReInitializeOltConnection is called.
    /// </summary>
    private OltCommunication olt;
    private PortLabel target;
    private bool resetOnRead;
    private PassThroughStatsParams param;
    public GetOltLacpPassThroughStatsUtil(OltCommunication olt)
    {
      ReInitializeOltConnection(olt);
      this.target = new PortLabel();
      this.resetOnRead = false;
      this.param = new PassThroughStatsParams();
    }
    public GetOltLacpPassThroughStatsUtil() : this(null)
    {
    }
    /// <summary>
    /// Target OLT port
    /// </summary>
    public PortLabel Target
    {
      get
      {
        return this.target;
      }
      set
      {
        if (value == this.Target) return;
        if (value == null) throw new ArgumentNullException();
        this.target = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Target"));
      }
    }
    /// <summary>
    /// Set to reset stats after read
    /// </summary>
    public Boolean ResetOnRead
    {
      get
      {
        return this.resetOnRead;
      }
      set
      {
        if (value == this.ResetOnRead) return;
	      this.resetOnRead = value;
        OnPropertyChanged(new PropertyChangedEventArgs("ResetOnRead"));
      }
    }
    /// <summary>
    /// LACP statistics body
    /// </summary>
    public PassThroughStatsParams Param
    {
      get
      {
        return this.param;
      }
      set
      {
        if (value == this.Param) return;
        if (value == null) throw new ArgumentNullException();
        this.param = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Param"));
      }
    }

    /// <summary>
    /// Only changes where later TryGet calls are sent.
    /// </summary>
    public void ReInitializeOltConnection(OltCommunication olt)
    {
      this.olt = olt;
    }

    /// <summary>
    /// Sends the command and throws a relevant exception on error.
    /// </summary>
    public void Get()
    {
      TryGet().ThrowErrorExceptions();
    }
    /// <summary>
    /// Reads data from the OLT if there is a response. The result object contains error details.
    /// </summary>
    public GetOltLacpPassThroughStatsRequest.SendResult TryGet()
    {
      // The request takes Target and ResetOnRead as they stand now.
      GetOltLacpPassThroughStatsRequest request = new GetOltLacpPassThroughStatsRequest();
      request.Target = this.Target;
      request.ResetOnRead = this.ResetOnRead;

      // A mismatched Target throws here rather than returning a failed result.
      GetOltLacpPassThroughStatsRequest.SendResult result = request.TrySend(this.olt);
      // Param is replaced only on success, so a failed read keeps the previous statistics.
      if (result.IsSuccess)
      {
        // The reply's objects are stored as they come, not cloned.
        this.Target = result.Response.Target;
        this.Param = result.Response.Param;
      }
      return result;
    }

    #region ICloneable Implementation
    object ICloneable.Clone()
    {
      return this.Clone();
    }

    /// <summary>
    /// The clone shares the connection and gets copies of Target and Param.
    /// </summary>
    public GetOltLacpPassThroughStatsUtil Clone()
    {
      GetOltLacpPassThroughStatsUtil item = new GetOltLacpPassThroughStatsUtil(this.olt);
      item.Target = this.Target.Clone();
      item.ResetOnRead = this.ResetOnRead;
      item.Param = this.Param.Clone();
      return item;
    }
    #endregion

    #region IEquatable Implementation
    public bool Equals(GetOltLacpPassThroughStatsUtil other)
    {
      if (((object)other) == null) return false;
      if (!this.Target.Equals(other.Target)) return false;
      if (!this.ResetOnRead.Equals(other.ResetOnRead)) return false;
      if (!this.Param.Equals(other.Param)) return false;
      return true;
    }
    #endregion

    #region Byte Packing Functions
    /// <summary>
    /// Target, bool, then Param. Unpack reads in the same order.
    /// </summary>
    public override void Pack(BinaryWriter writer)
    {
      this.Target.Pack(writer);
      writer.Write(this.ResetOnRead);
      this.Param.Pack(writer);
    }

    public override void Unpack(BinaryReader reader)
    {
      try
      {
        this.Target.Unpack(reader);
      }
      catch (MessageUnpackException ex)
      {
        throw new MessageUnpackException("Target", ex.FailurePath);
      }

      try
      {
        this.ResetOnRead = reader.ReadBoolean();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("ResetOnRead");
      }

      try
      {
        this.Param.Unpack(reader);
      }
      catch (MessageUnpackException ex)
      {
        throw new MessageUnpackException("Param", ex.FailurePath);
      }

    }
  #endregion
  }
}
