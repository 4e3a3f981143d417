using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// The set request reuses the get response's body: target, three addresses, two VLANs and a
  /// priority.
  /// </summary>
  public class SetTelbezo21OnuMxuGlobalParametersRequest : GetTelbezo21OnuMxuGlobalParametersResponseBase, IMessageRequest, ICloneable, IEquatable<SetTelbezo21OnuMxuGlobalParametersRequest>
  {
    #region Constructors
    public SetTelbezo21OnuMxuGlobalParametersRequest() { }

    public SetTelbezo21OnuMxuGlobalParametersRequest(MacAddress targetOnu, IpAddress onuIPAddress, IpAddress onuNetworkMask, IpAddress onuDefaultGW, ushort dataCVlan, ushort dataSVlan, byte dataPriority)
      : this()
    {
      TargetOnu = targetOnu;
      OnuIPAddress = onuIPAddress;
      OnuNetworkMask = onuNetworkMask;
      OnuDefaultGW = onuDefaultGW;
      DataCVlan = dataCVlan;
      DataSVlan = dataSVlan;
      DataPriority = dataPriority;
    }
    #endregion

    #region Sending
    /// <summary>
    /// Must match the response's ID and the descriptor's 0x253.
    /// </summary>
    ushort IMessagePart.MessageID { get { return 0x253; } }

    public new class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result)
        : base(result)
      {
        // A successful reply naming a different ONU is raised as an ID mismatch, so a reply is
        // never attributed to the wrong unit.
        if (IsSuccess && !Request.TargetOnu.Equals(Response.TargetOnu))
        {
          throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}",
           Request.TargetOnu, Response.TargetOnu));
        }
      }

      public new SetTelbezo21OnuMxuGlobalParametersRequest Request { get { return (SetTelbezo21OnuMxuGlobalParametersRequest)base.Request; } }
      public new SetTelbezo21OnuMxuGlobalParametersResponse Response { get { return (SetTelbezo21OnuMxuGlobalParametersResponse)base.Response; } }
    }

    /// <summary>
    /// Send and return a result into which request data was inserted.
    /// </summary>
    /// <param name="olt">The olt communication manager.</param>
    /// <exception cref="ArgumentNullException">Thrown when olt is null</exception>
    public new SendResult TrySend(OltCommunication olt)
    {
      // The framework fills this empty response from the device reply.
      return new SendResult(olt.Send(this, new SetTelbezo21OnuMxuGlobalParametersResponse()));
    }

    /// <summary>
    /// Same as TrySend, but any error recorded in the result is thrown.
    /// </summary>
    public new SendResult Send(OltCommunication olt)
    {
      SendResult result = TrySend(olt);
      result.ThrowErrorExceptions();
      return result;
    }

    /// <summary>
    /// Send and return a result into which request data was inserted.
    /// </summary>
    /// <param name="olt">The olt communication manager.</param>
    /// <param name="timeout">The length of time which should elapse between sending a request and the response timing out.</param>
    /// <exception cref="ArgumentNullException">Thrown when olt is null</exception>
    public new SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new SetTelbezo21OnuMxuGlobalParametersResponse(), timeout));
    }

    public new SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      SendResult result = TrySend(olt, timeout);
      result.ThrowErrorExceptions();
      return result;
    }

    /// <summary>
    /// Send and return a result into which request data was inserted.
    /// </summary>
    /// <param name="olt">The olt communication manager.</param>
    /// <param name="timeoutMs">The length of time, in milliseconds, which should elapse between sending a request and the response timing out.</param>
    /// <exception cref="ArgumentNullException">Thrown when olt is null</exception>
    public new SendResult TrySend(OltCommunication olt, int timeoutMs)
    {
      return new SendResult(olt.Send(this, new SetTelbezo21OnuMxuGlobalParametersResponse(), timeoutMs));
    }

    public new SendResult Send(OltCommunication olt, int timeoutMs)
    {
      SendResult result = TrySend(olt, timeoutMs);
      result.ThrowErrorExceptions();
      return result;
    }
    #endregion

    #region Equals
    public bool Equals(SetTelbezo21OnuMxuGlobalParametersRequest other)
    {
      if (other == null)
        return false;

      // Equality rests on the base fields, all seven of them.
      return base.Equals(other);
    }
    #endregion

    #region Pack
    /// <summary>
    /// Writes the object to a BinaryWriter.
    /// </summary>
    /// <param name="writer">The BinaryWriter to put the data to.</param>
    /// <exception cref="ArgumentNullException">Thrown when <paramref name="writer"/> is null.</exception>
    /// <exception cref="EndOfStreamException">
    /// Thrown when the end of the stream writer is currently writing to is reached before
    /// the object has been fully written., OR
    /// when the Response bit is set, but the Result bit is not, and the response message is too
    /// short to complete.
    /// </exception>
    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);
    }
    #endregion

    #region Unpack
    /// <summary>
    /// Populates an object by reading from a BinaryReader.
    /// </summary>
    /// <param name="reader">The BinaryReader to read from.</param>
    /// <exception cref="ArgumentNullException">Thrown when <paramref name="reader"/> is null.</exception>
    /// <exception cref="MessageUnpackException">Thrown when a problem occurs while unpacking the object.</exception>
    /// <exception cref="EndOfStreamException">Thrown when the stream denoted by the BinaryReader has ended prior to the completion of the data.</exception>
    public override void Unpack(BinaryReader reader)
    {
      base.Unpack(reader);
    }
    #endregion

    #region GetByteLength
    /// <summary>
    /// Returns the number of bytes required by this object.
    /// </summary>
    /// <returns>The number of bytes this object will occupy when packed.</returns>
    public override int GetByteLength()
    {
      int byteLength = base.GetByteLength();
      return byteLength;
    }
    #endregion

    #region Cloning
    public new SetTelbezo21OnuMxuGlobalParametersRequest Clone()
    {
      // The address objects are cloned so later edits to the clone do not change the original; the
      // number fields are copied by value.
      var clone = new SetTelbezo21OnuMxuGlobalParametersRequest();
      
      clone.TargetOnu = TargetOnu.Clone();
      clone.OnuIPAddress = OnuIPAddress.Clone();
      clone.OnuNetworkMask = OnuNetworkMask.Clone();
      clone.OnuDefaultGW = OnuDefaultGW.Clone();
      clone.DataCVlan = DataCVlan;
      clone.DataSVlan = DataSVlan;
      clone.DataPriority = DataPriority;
      return clone;
    }

    [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "This is most appropriate here.")]
    object ICloneable.Clone() { return Clone(); }
    #endregion

    #region Convert
    /// <summary>
    /// Builds the get response this set implies, as if the parameters had been read back through
    /// message 0x252.
    /// </summary>
    public GetTelbezo21OnuMxuGlobalParametersResponse ToGetResponse()
    {
      var clone = new GetTelbezo21OnuMxuGlobalParametersResponse();

      clone.TargetOnu = TargetOnu.Clone();
      clone.OnuIPAddress = OnuIPAddress.Clone();
      clone.OnuNetworkMask = OnuNetworkMask.Clone();
      clone.OnuDefaultGW = OnuDefaultGW.Clone();
      clone.DataCVlan = DataCVlan;
      clone.DataSVlan = DataSVlan;
      clone.DataPriority = DataPriority;
      return clone;
    }
    #endregion
  }
}
