using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

using Ixnedex.Host.Messages.Version1;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
  /// <summary>
  /// To access a dynamic/volatile value you must use these classes. These are created to handle inputs from the user without
  /// 	altering the dynamic value in the middle of a request. To actually interact with the olt and get/set values this is the
  /// 	class you must use.
  /// </summary>
  public class OnuGpioDataUtil : PackableNotifyBase, ICloneable, IEquatable<OnuGpioDataUtil>
  {
    private OltCommunication olt;
    private MacAddress onu;
    private uint requestPorts;
    private uint reqPortsStatus;
    /// <summary>
    /// Onu starts as a new MacAddress and is never null. Its setter rejects null, so Clone, Equals
    /// and Pack can dereference it without a check.
    /// </summary>
    public OnuGpioDataUtil(OltCommunication olt)
    {
      // A null connection is accepted here, so TryGet and TrySet work only after a real connection
      // is supplied.
      ReInitializeOltConnection(olt);
      onu = new MacAddress();
      this.requestPorts = 0;
      this.reqPortsStatus = 0;
    }
    public OnuGpioDataUtil() : this(null)
    {
    }
    public MacAddress Onu
    {
      get
      {
        return this.onu;
      }
      set
      {
        // An equal value returns before the null check, so assigning null while Onu is null would
        // pass silently. Onu never starts null, so this does not arise.
        if (value == this.Onu) return;
        if (value == null) throw new ArgumentNullException();
        this.onu = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
      }
    }
    public uint RequestPorts
    {
      get
      {
        return this.requestPorts;
      }
      set
      {
        if (value == this.RequestPorts) return;
        this.requestPorts = value;
        OnPropertyChanged(new PropertyChangedEventArgs("RequestPorts"));
      }
    }
    public uint ReqPortsStatus
    {
      get
      {
        return this.reqPortsStatus;
      }
      set
      {
        if (value == this.ReqPortsStatus) return;
        this.reqPortsStatus = value;
        OnPropertyChanged(new PropertyChangedEventArgs("ReqPortsStatus"));
      }
    }

    /// <summary>
    /// Replaces the connection used by later TryGet and TrySet calls. Values already held stay as
    /// they are.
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
    public GetOnuGpioDataRequest.SendResult TryGet()
    {
      // A new request is built from a snapshot of the current values. Edits made while the send is
      // in flight do not change what goes out.
      GetOnuGpioDataRequest request = new GetOnuGpioDataRequest();
      request.Onu = this.Onu;
      request.RequestPorts = this.RequestPorts;

      GetOnuGpioDataRequest.SendResult result = request.TrySend(this.olt);
      // On failure the held values stay untouched, so the caller keeps the input and can retry.
      if (result.IsSuccess)
      {
        this.Onu = result.Response.Onu;
        this.RequestPorts = result.Response.RequestPorts;
        this.ReqPortsStatus = result.Response.ReqPortsStatus;
      }
      return result;
    }

    /// <summary>
    /// Sends the command and throws a relevant exception on error.
    /// </summary>
    public void Set()
    {
      TrySet().ThrowErrorExceptions();
    }
    /// <summary>
    /// Writes data to the OLT if there is a response. The result object contains error details.
    /// </summary>
    public SetOnuGpioDataRequest.SendResult TrySet()
    {
      // All three fields are sent, so ReqPortsStatus holds the status value to write.
      SetOnuGpioDataRequest request = new SetOnuGpioDataRequest();
      request.Onu = this.Onu;
      request.RequestPorts = this.RequestPorts;
      request.ReqPortsStatus = this.ReqPortsStatus;

      SetOnuGpioDataRequest.SendResult result = request.TrySend(this.olt);
      // Only the ID fields are copied back. ReqPortsStatus keeps the value the caller set.
      if (result.IsSuccess)
      {
        this.Onu = result.Response.Onu;
        this.RequestPorts = result.Response.RequestPorts;
      }
      return result;
    }

    #region ICloneable Implementation
    object ICloneable.Clone()
    {
      return this.Clone();
    }

    /// <summary>
    /// The clone shares the connection but gets its own Onu copy, so editing one MAC leaves the
    /// other unchanged.
    /// </summary>
    public OnuGpioDataUtil Clone()
    {
      OnuGpioDataUtil item = new OnuGpioDataUtil(this.olt);
      item.Onu = this.Onu.Clone();
      item.RequestPorts = this.RequestPorts;
      item.ReqPortsStatus = this.ReqPortsStatus;
      return item;
    }
    #endregion

    #region IEquatable Implementation
    /// <summary>
    /// The connection is excluded, so two utils bound to different OLTs compare equal when their
    /// values match.
    /// </summary>
    public bool Equals(OnuGpioDataUtil other)
    {
      if (((object)other) == null) return false;
      if (!this.Onu.Equals(other.Onu)) return false;
      if (!this.RequestPorts.Equals(other.RequestPorts)) return false;
      if (!this.ReqPortsStatus.Equals(other.ReqPortsStatus)) return false;
      return true;
    }
    #endregion

    #region Byte Packing Functions
    /// <summary>
    /// Field order here must match Unpack: Onu, then RequestPorts, then ReqPortsStatus.
    /// </summary>
    public override void Pack(BinaryWriter writer)
    {
      this.Onu.Pack(writer);
      writer.Write(this.RequestPorts);
      writer.Write(this.ReqPortsStatus);
    }

    /// <summary>
    /// Each step wraps any failure with the field name, so an error report names which field was
    /// short or bad. Fields read before the failure keep their new values.
    /// </summary>
    public override void Unpack(BinaryReader reader)
    {
      try
      {
        this.Onu.Unpack(reader);
      }
      catch (Exception)
      {
        throw new MessageUnpackException("Onu");
      }

      try
      {
        this.RequestPorts = reader.ReadUInt32();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("RequestPorts");
      }

      try
      {
        this.ReqPortsStatus = reader.ReadUInt32();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("ReqPortsStatus");
      }

    }
  #endregion
  }
}
