using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>Clear ONU classification</summary>
  public class TelbezoClearClassificationRequest: PackableNotifyBase, IMessageRequest, IEquatable<TelbezoClearClassificationRequest>
  {
    /// <summary>Constructor for class TelbezoClearClassificationRequest</summary>
    public TelbezoClearClassificationRequest()
    {
      // The default port is a TelbezoOnuPortLabel21, so TargetPort is never null after construction.
      targetPort = new Structures.TelbezoOnuPortLabel21();
    } 

    /// <summary>Constructs a TelbezoClearClassificationRequest and sets the properties</summary>
    /// <param name="targetPort">Target ONU port</param>
    public TelbezoClearClassificationRequest(Structures.TelbezoOnuPortLabelBase targetPort): this()
    {
      // Goes through the setter, so passing a null port throws ArgumentNullException.
      TargetPort = targetPort;
    } 

    // Fields
    /// <summary>Target ONU port</summary>
    private Structures.TelbezoOnuPortLabelBase targetPort;

    // Properties:
    /// <summary>Target ONU port</summary>
    public Structures.TelbezoOnuPortLabelBase TargetPort
    {
      get
        {
          return targetPort;
        }

      set
      {
        // Reference comparison, so assigning the same instance raises no change event.
        if (value == TargetPort)
          return;
        if (value == null)
          throw new ArgumentNullException();
        targetPort = value;
        OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
      }
    }

    /// <summary> Sends the request</summary>
    /// <returns>Send result - True if response received and valid, false if something not valid</returns>
    public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
    {
      TelbezoClearClassificationResponse response = new TelbezoClearClassificationResponse();
      
      // A fresh response object is filled by the send; the SendResult constructor then checks the
      // echoed port.
      return new SendResult(olt.Send(this, response));
      
    }

    /// <summary> Sends the request</summary>
    /// <exception cref="ResponseException">If success is false</exception>
    /// <returns>Send result</returns>
    public SendResult Send(OltCommunicationLib.OltCommunication olt)
    {
      SendResult retVal = TrySend(olt);
      // Send differs from TrySend only in turning a failed result into an exception.
      retVal.ThrowErrorExceptions();
      return retVal;
    }

    /// <summary> Sends the request with an overriden timeout</summary>
    /// <returns>Send result - True if response received and valid, false if something not valid</returns>
    public SendResult TrySend(OltCommunicationLib.OltCommunication olt,
      TimeSpan timeout)
    {
      TelbezoClearClassificationResponse response = new TelbezoClearClassificationResponse();
      return new SendResult(olt.Send(this, response, timeout));
    }

    /// <summary> Sends the request with an overriden timeout</summary>
    /// <returns>Send result</returns>
    /// <exception cref="ResponseException">If success is false</exception>
    public SendResult Send(OltCommunicationLib.OltCommunication olt,
      TimeSpan timeout)
    {
      SendResult retVal = TrySend(olt, timeout);
      retVal.ThrowErrorExceptions();
      return retVal;
    }

    /// <summary> Sends the request with an overriden timeout</summary>
    /// <returns>Send result - True if response received and valid, false if something not valid</returns>
    public SendResult TrySend(
      OltCommunicationLib.OltCommunication olt,
      int timeoutMs)
    {
      TelbezoClearClassificationResponse response = new TelbezoClearClassificationResponse();
      return new SendResult(olt.Send(this, response, timeoutMs));
    }

    /// <summary> Sends the request with an overriden timeout</summary>
    /// <returns>Send result</returns>
    /// <exception cref="ResponseException">If success is false</exception>
    public SendResult Send(
      OltCommunicationLib.OltCommunication olt,
      int timeoutMs)
    {
      SendResult retVal = TrySend(olt, timeoutMs);
      retVal.ThrowErrorExceptions();
      return retVal;
    }

    /// <summary>Class containing success result and properly typed request and response</summary>
    public class SendResult: SendMessageResponse
    {
      internal SendResult(SendMessageResponse result): base(result)
      {
        // The response must echo the requested port; on success a mismatch throws instead of
        // returning a result for the wrong port.
        if (IsSuccess && !Request.TargetPort.Equals(Response.TargetPort))
        {
          throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}",
            Request.TargetPort, Response.TargetPort));
        }
      }

      /// <summary>Properly typed request</summary>
      public TelbezoClearClassificationRequest Request
      {
        get
        {
          // The cast holds as long as the result was built from a request of this type.
          return ((TelbezoClearClassificationRequest)base.Request);
        }
      }
      /// <summary>Properly typed response</summary>
      public TelbezoClearClassificationResponse Response
      {
        get
        {
          return ((TelbezoClearClassificationResponse)base.Response);
        }
      }
    }
    #region IEquatable<TelbezoClearClassificationRequest> Members

    /// <summary>Determines a equal</summary>
    /// <param name="other">Other TelbezoClearClassificationRequest</param>
    /// <returns>True if equal</returns>
    public bool Equals(TelbezoClearClassificationRequest other)
    {
      if (other == null)
        return false;

      // Only TargetPort is compared, since it is the message's only field.
      return TargetPort.Equals(other.TargetPort);
    }

    #endregion

    #region IMessageRequest Members

    /// <summary>ID of the message in numeric form</summary>
    ushort IMessagePart.MessageID
    {
      get
      {
        // This ID must match the response and the descriptor, which both use 0x136.
        return 0x136;
      }
    }

    #endregion

    #region Packing & Unpacking
    /// <summary>
    /// Packs the message into the given stream.
    /// </summary>
    /// <param name="writer">Message stream to pack into</param>
    public override void Pack(BinaryWriter writer)    {
      // Only the port is packed, and its own Pack decides the width.
      TargetPort.Pack(writer);
    }

    /// <summary>
    /// Unpacks a message from the given stream
    /// </summary>
    /// <param name="reader">Message stream to unpack from</param>
    public override void Unpack(BinaryReader reader) 
    {

      try
      {
        // StaticUnpack is called on the base type, so the concrete port subclass is taken from the
        // stream rather than from the default set in the constructor.
        TargetPort = Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase.StaticUnpack(reader);
      }
      catch (MessageUnpackException ex)
      {
        // The field name is prefixed onto the inner failure path so the error points to the nested
        // location.
        throw new MessageUnpackException("TargetPort", ex.FailurePath);
      }
    }

    /// <summary>Returns the size of the packed buffer in bytes.</summary>
    /// <returns>byte size of the packed representation for this object</returns>
    public virtual int GetByteLength()
    {
      int requestLengthInBytes = 0;
      // The size depends entirely on the concrete port type.
      requestLengthInBytes += ((IHasByteLength)this.TargetPort).GetByteLength();

      return requestLengthInBytes;
    }
    #endregion

    #region ICloneable Members

    /// <summary>Clones this object</summary>
    /// <returns>Generic clone</returns>
    public TelbezoClearClassificationRequest Clone()
    {
      TelbezoClearClassificationRequest returnMessage = new TelbezoClearClassificationRequest();
      // The port is cloned so the copy does not share it with the original.
      returnMessage.TargetPort = (Structures.TelbezoOnuPortLabelBase)TargetPort.Clone();

      return returnMessage;
    }

    /// <summary>Clone method for ICloneable</summary>
    /// <returns>cloned object</returns>
    object ICloneable.Clone()
    {
      return Clone();
    }
    #endregion
  }
}
