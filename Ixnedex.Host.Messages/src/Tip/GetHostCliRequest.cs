#region
using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
#endregion

/* Generated code, do not modify! */
namespace Ixnedex.Host.Messages.Tip 
{
 /// <summary>Host CLI</summary>
 /// <remarks>
 /// Send a GetHostCliRequest with itself through an OltCommunication object, and waits for the response.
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
  public class GetHostCliRequest : GetHostCliRequestBase, IMessageRequest, System.ICloneable, IEquatable<GetHostCliRequest>
  {
    
    /// <summary>
    /// Creates a new GetHostCliRequest object
    /// </summary>
    public GetHostCliRequest()
    : base()
    {
    }

    /// <summary>
    /// The request and the response both use ID 0x282; the set pair uses 0x283.
    /// </summary>
    ushort IMessagePart.MessageID { get { return 0x282; } }

    /// <summary>
    /// Sends a GetHostCliRequest request. Waits for a response or until the timeout is exceeded.
    /// Does not require the client to check for nor catch any exceptions that are common to
    /// all requests.
    /// </summary>
    /// <param name="olt">The OltCommunication object to send the message through.</param>
    /// <returns>GetHostCliRequest.SendResult which has the possible values:
    /// 0) SendSuceess (The request was sent succesfully and the appropriate response was received),
    /// 1) NoResponse (The OLT did not respond),
    /// 2) Nack (The OLT send a Nack response. This means the OLT rejected the request.
    /// Inspect SendResult.Response to determine the hardware error code),
    /// 3) SendFailed (Sending the command failed),
    /// </returns>
    public SendResult TrySend(OltCommunication olt)
    {
      // Throws NullReferenceException if olt is null. Network failures come back in the result and
      // are not thrown.
      return new SendResult(olt.Send(this, new GetHostCliResponse()));
    }

    /// <summary>
    /// Sends a GetHostCliRequest request. Waits for a response or until the timeout is exceeded.
    /// </summary>
    /// <param name="olt">The OltCommunication object to send the message through.</param>
    /// <returns>GetHostCliRequest.SendResult which has the possible values:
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
      // Throws for NoResponse, Nack and SendFailed; on success it returns the same result that
      // TrySend gives.
      ret.ThrowErrorExceptions();
      return ret;
    }

    /// <summary>
    /// Sends a GetHostCliRequest request. Waits for a response or until the timeout is exceeded.
    /// Does not require the client to check for nor catch any exceptions that are common to
    /// all requests.
    /// </summary>
    /// <param name="olt">The OltCommunication object to send the message through.</param>
    /// <param name="timeout">The amount of time to wait for a response.</param>
    /// <returns>GetHostCliRequest.SendResult which has the possible values:
    /// 0) SendSuceess (The request was sent succesfully and the appropriate response was received),
    /// 1) NoResponse (The OLT did not respond),
    /// 2) Nack (The OLT send a Nack response. This means the OLT rejected the request.
    /// Inspect SendResult.Response to determine the hardware error code),
    /// 3) SendFailed (Sending the command failed),
    /// </returns>
    public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
      // Same as TrySend(olt), but this timeout replaces the connection's default for this one
      // call.
      return new SendResult(olt.Send(this, new GetHostCliResponse(), timeout));
    }

    /// <summary>
    /// Sends a GetHostCliRequest request. Waits for a response or until the timeout is exceeded.
    /// </summary>
    /// <param name="olt">The OltCommunication object to send the message through.</param>
    /// <param name="timeout">The amount of time to wait for a response.</param>
    /// <returns>GetHostCliRequest.SendResult which has the possible values:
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
    /// Sends a GetHostCliRequest request. Waits for a response or until the timeout is exceeded.
    /// Does not require the client to check for nor catch any exceptions that are common to
    /// all requests.
    /// </summary>
    /// <param name="olt">The OltCommunication object to send the message through.</param>
    /// <param name="timeoutMs">The number of miliseconds to wait for a response.</param>
    /// <returns>GetHostCliRequest.SendResult which has the possible values:
    /// 0) SendSuceess (The request was sent succesfully and the appropriate response was received),
    /// 1) NoResponse (The OLT did not respond),
    /// 2) Nack (The OLT send a Nack response. This means the OLT rejected the request.
    /// Inspect SendResult.Response to determine the hardware error code),
    /// 3) SendFailed (Sending the command failed),
    /// </returns>
    public SendResult TrySend(OltCommunication olt, int timeoutMs)
    {
      // Same as TrySend(olt), but the wait is given in milliseconds.
      return new SendResult(olt.Send(this, new GetHostCliResponse(), timeoutMs));
    }

    /// <summary>
    /// Sends a GetHostCliRequest request. Waits for a response or until the timeout is exceeded.
    /// </summary>
    /// <param name="olt">The OltCommunication object to send the message through.</param>
    /// <param name="timeoutMs">The number of miliseconds to wait for a response.</param>
    /// <returns>GetHostCliRequest.SendResult which has the possible values:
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
    /// A SendRawMessageResponse object that holds a reference to the GetHostCliRequest 
    /// and GetHostCliResponse
    /// objects used in the command.
    /// </summary>
    public new class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result)
      : base(result)
      {
      }
      /// <summary>
      /// The request object used to send the command
      /// </summary>
      public new GetHostCliRequest Request
      {
        get
        {
          // This cast holds because TrySend always passes this type of request.
          return (GetHostCliRequest)base.Request;
        }
      }

      /// <summary>
      /// The response object that was received from the OLT. If the SendStatus is NoResponse,
      /// this is set to null. If the SendStatus is Success or Nack, this parameter contains the 
      /// full response object.
      /// </summary>
      public new GetHostCliResponse Response
      {
        get
        {
          // Null when there was no response; otherwise the GetHostCliResponse that was passed to
          // Send.
          return (GetHostCliResponse)base.Response;
        }
      }
    }

    /// <summary>
    /// Indicates whether this object is equal to another GetHostCliRequest object
    /// </summary>
    /// <param name="other">Another GetHostCliRequest object to compare to</param>
    /// <returns>True if the objects are equal, false otherwise</returns>
    public bool Equals(GetHostCliRequest other)
    {
      // The request carries no fields of its own, so equality rests entirely on the base class.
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
      // Adds no bytes of its own; the length comes entirely from the base class.
      var len = base.GetByteLength();
      return len;
    }

    /// <summary>
    /// Creates a deep copy of this object
    /// </summary>
    /// <returns>A copy of this object</returns>
    public GetHostCliRequest Clone()
    {
      // No state is copied because the request has no fields of its own.
      var ret = new GetHostCliRequest();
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
    /// <returns>A SetHostCliResponse object with the same parameters as this object</returns>
    public SetHostCliResponse ToSetResponse()
    {
      // The set response is left with its defaults, since the request has nothing to copy into it.
      var ret = new SetHostCliResponse();
      return ret;
    }
  }
}
