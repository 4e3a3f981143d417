#region
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip.Persistent
{
  /// <summary>
  /// Enables or disables certain command set for the host to use"<p/>Implements a
  /// persistent, pack/unpackable version of the
  /// GetHostCli and SetHostCli messages."
  /// </summary>
  public class HostCliUtil : PackableNotifyBase, System.ICloneable, IEquatable<HostCliUtil>
  {
    /// <summary>
    /// May be null; it is passed on to TrySend unchanged.
    /// </summary>
    OltCommunication olt;
    Boolean enable;

    /// <summary>
    /// Create a HostCliUtil object
    /// </summary>
    /// <param name="olt">An OltCommunication object to send commands through</param>
    public HostCliUtil(OltCommunication olt)
    {
      ReInitializeOltConnection(olt);
      // Starts as false, so Set sends false unless Enable is changed first.
      enable = false;
    }

    /// <summary>
    /// Create a HostCliUtil object with a default OltCommunication object
    /// </summary>
    public HostCliUtil()
    : this(null)
    {
    }

    ///<summary>Set true to enable CLI, false otherwise</summary>
    public Boolean Enable
    {
      get
      {
        return enable;
      }
      set
      {
        // Writing the same value again raises no PropertyChanged event.
        if (value == Enable)
          return;
        enable = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Enable"));
      }
    }

    ///<summary>Reinitialize this object to use a new OltCommuncication</summary>
    /// <param name="olt">the OltCommunication object to use</param>
    public void ReInitializeOltConnection(OltCommunication olt)
    {
      this.olt = olt;
    }

    ///<summary>Send a GetHostCliRequest message through this.OltCommunication and sets this object's
    ///properties based on the GetHostCliResponse response.</summary>
    /// <remarks>This method will block until the response is received. You must set the values in this object 
    /// for whichever parameters don't already have default values as specified by the TIP protocol.</remarks>
    /// <exception cref="OltCommunicationLib.NoResponseException">No response message received.</exception>
    /// <exception cref="OltCommunicationLib.NackResponseException">A Nack response message was received.
    /// </exception>
    /// <exception cref="OltCommunicationLib.SendFailedException">The send did not receive the appropriate 
    /// response. The request was not sent.</exception>
    public void Get()
    {
      TryGet().ThrowErrorExceptions();
    }

    ///<summary>Send a GetHostCliRequest message through this.OltCommunication and sets this object's
    ///properties based on the GetHostCliResponse response.</summary>
    /// <remarks>This method will block until the response is received. Does not require the client to check for
    /// or catch any exceptions that are common to
    /// all requests.You must set the values in this object for whichever parameters don't already have default 
    /// values as specified by the TIP protocol.</remarks>
    /// <returns>GetHostCliRequest.SendResult which has the possible values:
    /// 0) SendSuceess (The request was sent successfully and the proper response from the ONU was received),
    /// 1) NoResponse (The ONU did not respond),
    /// 2) Nack (The ONU sent a Nack response. This means the OLT rejected the request.
    /// Inspect SendResult.Response to determine the hardware error code),
    /// 3) SendFailed (Sending the command failed),
    /// 4) UnhandledException (An unhandled exception occurred).
    /// </returns>
    public GetHostCliRequest.SendResult TryGet()
    {
      // The request carries no fields, so the response alone decides the result.
      var request = new GetHostCliRequest();
      var result = request.TrySend(olt);
      // On failure Enable keeps its current value.
      if (result.IsSuccess)
      {
        this.Enable = result.Response.Enable;
      }
      return result;
    }

    ///<summary>Send a SetHostCliRequest message containing this object's properties through this.OltCommunication</summary>
    /// <remarks>This method will block until the response is received.</remarks>
    /// <exception cref="OltCommunicationLib.NoResponseException">No response message received.</exception>
    /// <exception cref="OltCommunicationLib.NackResponseException">A Nack response message was received.
    /// </exception>
    /// <exception cref="OltCommunicationLib.SendFailedException">The send did not receive the appropriate 
    /// response. The request was not sent.</exception>
    public void Set()
    {
      TrySet().ThrowErrorExceptions();
    }

    ///<summary>Send a SetHostCliRequest message containing this object's properties through this.OltCommunication.</summary>
    /// <remarks>Does not require the client to check for
    /// or catch any exceptions that are common to
    /// all requests.This method will block until the response is received.</remarks>
    /// <returns>SetHostCliRequest.SendResult which has the possible values:
    /// 0) SendSuceess (The request was sent successfully and the proper response from the ONU was received),
    /// 1) NoResponse (The ONU did not respond),
    /// 2) Nack (The ONU sent a Nack response. This means the OLT rejected the request.
    /// Inspect SendResult.Response to determine the hardware error code),
    /// 3) SendFailed (Sending the command failed),
    /// 4) UnhandledException (An unhandled exception occurred).
    /// </returns>
    public SetHostCliRequest.SendResult TrySet()
    {
      var request = new SetHostCliRequest();
      request.Enable = Enable;
      var result = request.TrySend(olt);
      // Unlike TryGet, nothing on this object is updated from the response.
      return result;
    }

    /// <summary>
    /// Creates a deep copy of this object
    /// </summary>
    /// <returns>A copy of this object</returns>
    public HostCliUtil Clone()
    {
      // The copy shares the same olt connection as this object.
      var ret = new HostCliUtil(olt);
      ret.Enable = this.Enable;
      return ret;
    }

    /// <summary>
    /// Creates a deep copy of this object
    /// </summary>
    /// <returns>A copy of this object</returns>
    object System.ICloneable.Clone()
    {
      return Clone();
    }

    /// <summary>
    /// Indicates whether this object is equal to another HostCliUtil object
    /// </summary>
    /// <param name="other">Another HostCliUtil object to compare to</param>
    /// <returns>True if the objects are equal, false otherwise</returns>
    public bool Equals(HostCliUtil other)
    {
      if (other == null)
        return false;
      // Equality compares Enable only; the connection is ignored.
      return (this.Enable.Equals(other.Enable));
    }

    /// <summary>
    /// Serialize to bytes
    /// </summary>
    /// <param name="writer">A BinaryWriter object to write serialized bytes to</param>
    public override void Pack(BinaryWriter writer)
    {
      // Enable is packed as a single byte, 0 or 1.
      writer.Write(Enable);
    }

    /// <summary>
    /// Deserialize from bytes
    /// </summary>
    /// <param name="reader">A BinaryReader object to read bytes from</param>
    public override void Unpack(BinaryReader reader)
    {
      try
      {
        // BinaryReader treats any nonzero byte as true.
        Enable = (reader.ReadBoolean());
      }
      catch (Exception)
      {
        // Reports the field name in place of the underlying read error, such as the stream ending.
        throw new MessageUnpackException("Enable");
      }
    }
  }
}
