#region
using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
#endregion

/* Generated code, do not modify! */
namespace Ixnedex.Host.Messages.Tip 
{
 /// <summary>FEC Configuration</summary>
 /// <remarks>
 /// Send a GetFecConfigurationRequest with itself through an OltCommunication object, and waits for the response.
 /// You can optionally specify a timeout. If a timeout is not specified, the OltCommunication object 
 /// defaults to a 1000ms timeout. If you find that the command
 /// needs to wait longer than 1000ms, set that as the timeout on the OltCommunication object.<p/>
 /// 
 /// Before sending the request, it sets the TargetLink property and throws an OltCommunicationLib.SendFailedException
 /// if it does not receive the correct response.
 /// 
 /// When the response is received, this object's properties are automatically updated and no exceptions are thrown.
 /// 
 /// It does not catch any other exceptions that may be thrown by .Net framework methods.
 /// </remarks>
  public class GetFecConfigurationRequest : GetFecConfigurationRequestBase, IMessageRequest, System.ICloneable, IEquatable<GetFecConfigurationRequest>
  {
    /// <summary>
    /// Creates a new GetFecConfigurationRequest object
    /// </summary>
    public GetFecConfigurationRequest(PortLabel eponPort)
    : this()
    {
      // The port sent here must come back unchanged in the response; SendResult checks this.
      this.EponPort = (eponPort);
    }
    /// <summary>
    /// Creates a new GetFecConfigurationRequest object
    /// </summary>
    public GetFecConfigurationRequest()
    : base()
    {
    }

    /// <summary>
    /// The FEC request and its response both use ID 0x242.
    /// </summary>
    ushort IMessagePart.MessageID { get { return 0x242; } }

    /// <summary>
    /// Sends a GetFecConfigurationRequest request. Waits for a response or until the timeout is exceeded.
    /// Does not require the client to check for nor catch any exceptions that are common to
    /// all requests.
    /// </summary>
    /// <param name="olt">The OltCommunication object to send the message through.</param>
    /// <returns>GetFecConfigurationRequest.SendResult which has the possible values:
    /// 0) SendSuceess (The request was sent succesfully and the appropriate response was received),
    /// 1) NoResponse (The OLT did not respond),
    /// 2) Nack (The OLT send a Nack response. This means the OLT rejected the request.
    /// Inspect SendResult.Response to determine the hardware error code),
    /// 3) SendFailed (Sending the command failed),
    /// </returns>
    public SendResult TrySend(OltCommunication olt)
    {
      // Throws NullReferenceException if olt is null. A failed send comes back as a status in the
      // result.
      return new SendResult(olt.Send(this, new GetFecConfigurationResponse()));
    }

    /// <summary>
    /// Sends a GetFecConfigurationRequest request. Waits for a response or until the timeout is exceeded.
    /// </summary>
    /// <param name="olt">The OltCommunication object to send the message through.</param>
    /// <returns>GetFecConfigurationRequest.SendResult which has the possible values:
    /// 0) SendSuceess (The request was sent succesfully and the appropriate response was received),
    /// 1) NoResponse (The OLT did not respond),
    /// 2) Nack (The OLT send a Nack response. This means the OLT rejected the request.
    /// Inspect SendResult.Response to determine the hardware error code),
    /// 3) SendFailed (Sending the command failed),
    /// 4) UnhandledException (An unhandled exception occurred). You should catch Exception explicitly to
    /// handle this.
    ///</returns>
    public SendResult Send(OltCommunication olt)
    {
      var ret = TrySend(olt);
      // Throws for NoResponse, Nack and SendFailed, but only after SendResult has already checked
      // the port.
      ret.ThrowErrorExceptions();
      return ret;
    }

    /// <summary>
    /// Sends a GetFecConfigurationRequest request. Waits for a response or until the timeout is exceeded.
    /// Does not require the client to check for nor catch any exceptions that are common to
    /// all requests.
    /// </summary>
    /// <param name="olt">The OltCommunication object to send the message through.</param>
    /// <param name="timeout">The amount of time to wait for a response.</param>
    /// <returns>GetFecConfigurationRequest.SendResult which has the possible values:
    /// 0) SendSuceess (The request was sent succesfully and the appropriate response was received),
    /// 1) NoResponse (The OLT did not respond),
    /// 2) Nack (The OLT send a Nack response. This means the OLT rejected the request.
    /// Inspect SendResult.Response to determine the hardware error code),
    /// 3) SendFailed (Sending the command failed),
    /// </returns>
    public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
      // This timeout applies only to this call and does not change the connection's default.
      return new SendResult(olt.Send(this, new GetFecConfigurationResponse(), timeout));
    }

    /// <summary>
    /// Sends a GetFecConfigurationRequest request. Waits for a response or until the timeout is exceeded.
    /// </summary>
    /// <param name="olt">The OltCommunication object to send the message through.</param>
    /// <param name="timeout">The amount of time to wait for a response.</param>
    /// <returns>GetFecConfigurationRequest.SendResult which has the possible values:
    /// 0) SendSuceess (The request was sent succesfully and the appropriate response was received),
    /// 1) NoResponse (The OLT did not respond),
    /// 2) Nack (The OLT send a Nack response. This means the OLT rejected the request.
    /// Inspect SendResult.Response to determine the hardware error code),
    /// 3) SendFailed (Sending the command failed),
    /// 4) UnhandledException (An unhandled exception occurred). You should catch Exception explicitly to
    /// handle this.</returns>
    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      var ret = TrySend(olt, timeout);
      ret.ThrowErrorExceptions();
      return ret;
    }

    /// <summary>
    /// Sends a GetFecConfigurationRequest request. Waits for a response or until the timeout is exceeded.
    /// Does not require the client to check for nor catch any exceptions that are common to
    /// all requests.
    /// </summary>
    /// <param name="olt">The OltCommunication object to send the message through.</param>
    /// <param name="timeoutMs">The number of miliseconds to wait for a response.</param>
    /// <returns>GetFecConfigurationRequest.SendResult which has the possible values:
    /// 0) SendSuceess (The request was sent succesfully and the appropriate response was received),
    /// 1) NoResponse (The OLT did not respond),
    /// 2) Nack (The OLT send a Nack response. This means the OLT rejected the request.
    /// Inspect SendResult.Response to determine the hardware error code),
    /// 3) SendFailed (Sending the command failed),
    /// </returns>
    public SendResult TrySend(OltCommunication olt, int timeoutMs)
    {
      // Same as TrySend(olt), but the wait is given in milliseconds.
      return new SendResult(olt.Send(this, new GetFecConfigurationResponse(), timeoutMs));
    }

    /// <summary>
    /// Sends a GetFecConfigurationRequest request. Waits for a response or until the timeout is exceeded.
    /// </summary>
    /// <param name="olt">The OltCommunication object to send the message through.</param>
    /// <param name="timeoutMs">The number of miliseconds to wait for a response.</param>
    /// <returns>GetFecConfigurationRequest.SendResult which has the possible values:
    /// 0) SendSuceess (The request was sent succesfully and the appropriate response was received),
    /// 1) NoResponse (The OLT did not respond),
    /// 2) Nack (The OLT send a Nack response. This means the OLT rejected the request.
    /// Inspect SendResult.Response to determine the hardware error code),
    /// 3) SendFailed (Sending the command failed),
    /// 4) UnhandledException (An unhandled exception occurred). You should catch Exception explicitly to
    /// handle this.</returns>
    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
      var ret = TrySend(olt,timeoutMs);
      ret.ThrowErrorExceptions();
      return ret;
    }

    /// <summary>
    /// A SendRawMessageResponse object that holds a reference to the GetFecConfigurationRequest 
    /// and GetFecConfigurationResponse
    /// objects used in the command.
    /// </summary>
    public new class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result)
      : base(result)
      {
        // Only runs on success, because Response is null when there was no response. A reply for a
        // different port throws here, so the Try methods can throw IDFieldMismatchException too.
        if(IsSuccess && !Request.EponPort.Equals(Response.EponPort)) throw new IDFieldMismatchException(
          string.Format("ID field mismatch! EponPort value was {0}, is now {1}",Request.EponPort,Response.EponPort));
      }
      /// <summary>
      /// The request object used to send the command
      /// </summary>
      public new GetFecConfigurationRequest Request
      {
        get
        {
          // This cast holds because TrySend passes this request.
          return (GetFecConfigurationRequest)base.Request;
        }
      }

      /// <summary>
      /// The response object that was received from the OLT. If the SendStatus is NoResponse,
      /// this is set to null. If the SendStatus is Success or Nack, this parameter contains the 
      /// full response object.
      /// </summary>
      public new GetFecConfigurationResponse Response
      {
        get
        {
          return (GetFecConfigurationResponse)base.Response;
        }
      }
    }

    /// <summary>
    /// Indicates whether this object is equal to another GetFecConfigurationRequest object
    /// </summary>
    /// <param name="other">Another GetFecConfigurationRequest object to compare to</param>
    /// <returns>True if the objects are equal, false otherwise</returns>
    public bool Equals(GetFecConfigurationRequest other)
    {
      // Compares the port through the base class, since this type adds no fields.
      if (other == null)
        return false;
      return (
        base.Equals(other)
        );
    }

    /// <summary>
    /// Serialize to bytes
    /// </summary>
    /// <param name="writer">A BinaryWriter object to write serialized bytes to</param>
    public override void Pack(System.IO.BinaryWriter writer)
    {
      base.Pack(writer);
    }

    /// <summary>
    /// Deserialize from bytes
    /// </summary>
    /// <param name="reader">A BinaryReader object to read bytes from</param>
    public override void Unpack(System.IO.BinaryReader reader)
    {
      base.Unpack(reader);
    }

    /// <summary>
    /// Get the number of bytes required to serialize this object. Does not Base 64 encode the text.
    /// </summary>
    /// <returns>The number of bytes to serialize the object</returns>
    public override int GetByteLength()
    {
      // The size is fixed by the base fields; this type adds none.
      var len = base.GetByteLength();
      return len;
    }

    /// <summary>
    /// Creates a deep copy of this object
    /// </summary>
    /// <returns>A copy of this object</returns>
    public GetFecConfigurationRequest Clone()
    {
      var ret = new GetFecConfigurationRequest();
      // The port is cloned so the copy does not share a mutable PortLabel.
      ret.EponPort = this.EponPort.Clone();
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
    /// Serializes the parameters of this object into a corresponding set response object
    /// </summary>
    /// <returns>A SetFecConfigurationResponse object with the same parameters as this object</returns>
    public SetFecConfigurationResponse ToSetResponse()
    {
      var ret = new SetFecConfigurationResponse();
      // Only the port is known from the request; the SFEC and TFEC error limits keep their
      // defaults.
      ret.EponPort = EponPort.Clone();
      return ret;
    }
  }
}
