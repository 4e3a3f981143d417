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
  public class TelbezoClearClassificationResponse: PackableNotifyBase, IMessageResponse, IEquatable<TelbezoClearClassificationResponse>
  {
    /// <summary>Constructor for class TelbezoClearClassificationResponse</summary>
    public TelbezoClearClassificationResponse()
    {
      // Defaults to a TelbezoOnuPortLabel21 so TargetPort is never null.
      targetPort = new Structures.TelbezoOnuPortLabel21();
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
        if (value == TargetPort)
          return;
        // Null is rejected so Pack and Equals can call the port without a null check.
        if (value == null)
          throw new ArgumentNullException();
        targetPort = value;
        OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
      }
    }
    #region IEquatable<TelbezoClearClassificationResponse> Members

    /// <summary>Determines a equal</summary>
    /// <param name="other">Other TelbezoClearClassificationResponse</param>
    /// <returns>True if equal</returns>
    public bool Equals(TelbezoClearClassificationResponse other)
    {
      if (other == null)
        return false;

      // This equality is what the request's SendResult relies on when it checks the echoed port.
      return TargetPort.Equals(other.TargetPort);
    }

    #endregion

    #region IMessageResponse Members

    /// <summary>ID of the message in numeric form</summary>
    ushort IMessagePart.MessageID
    {
      get
      {
        // This ID must equal the request's, since the descriptor pairs the two under 0x136.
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
        // The concrete port subclass is taken from the stream, so it can differ from the
        // constructor default.
        TargetPort = Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase.StaticUnpack(reader);
      }
      catch (MessageUnpackException ex)
      {
        throw new MessageUnpackException("TargetPort", ex.FailurePath);
      }
    }

    /// <summary>Returns the size of the packed buffer in bytes.</summary>
    /// <returns>byte size of the packed representation for this object</returns>
    public virtual int GetByteLength()
    {
      int requestLengthInBytes = 0;
      // The size is whatever the concrete port type reports.
      requestLengthInBytes += ((IHasByteLength)this.TargetPort).GetByteLength();

      return requestLengthInBytes;
    }
    #endregion

    #region ICloneable Members

    /// <summary>Clones this object</summary>
    /// <returns>Generic clone</returns>
    public TelbezoClearClassificationResponse Clone()
    {
      TelbezoClearClassificationResponse returnMessage = new TelbezoClearClassificationResponse();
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
