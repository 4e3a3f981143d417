/*
 * Defines message 0x0108 as a request and response pair sent over an OltCommunication link, plus a
 * descriptor that registers it with the message framework. The request carries only a link MAC,
 * and the length code counts 6 bytes for it. The response echoes that MAC and adds one boolean,
 * for 7 bytes. Send and TrySend pass the request with a fresh response object to olt.Send, and
 * SendResult then checks that the MAC came back unchanged. Each side can be turned into the
 * opposite message of ID 0x0109 by copying the shared fields, and the descriptor exposes those
 * converters and the field lists.
 */
using System; // IEquatable
using System.Collections.Generic; // IEnumerable
using System.ComponentModel; // INotifyPropertyChanged
using Utilities; // IPackable, IHasByteLength , MacAddress
using System.IO; // BinaryReader, BinaryWriter
using Ixnedex.Host.MessageFramework; // IMessageRequest, IMessageResponse

namespace Ixnedex.Host.Messages.Oam {

  public class GetHostOamDebugRequestBase : PackableNotifyBase, IEquatable<GetHostOamDebugRequestBase>
  {
    /// <summary>
    /// Never null: the constructor creates a MacAddress and the setter rejects null, so Pack,
    /// Unpack and Equals dereference it without checks.
    /// </summary>
    private MacAddress linkMac;

    public GetHostOamDebugRequestBase ()
    {
      // Unpack reads into this existing object instead of replacing it, so it has to exist before
      // Unpack is called.
      linkMac = new MacAddress();
    }

    /// <summary>Constructor with an initializer for every field.</summary>
    public GetHostOamDebugRequestBase (MacAddress linkMac) : this ()
    {
      // Goes through the setter, so a null argument throws ArgumentNullException instead of
      // leaving the field null.
      LinkMac = linkMac;
    }

    public MacAddress LinkMac
    {
      get { return linkMac; }
      set
        {
          // An equal value returns before anything is stored, so PropertyChanged is raised only
          // for a different, non-null MAC.
          if (value == LinkMac)
            return;
          else if (value == null)
            throw new ArgumentNullException();
          linkMac = value;
          OnPropertyChanged (new PropertyChangedEventArgs ("LinkMac"));
        }
    }

    public bool Equals (GetHostOamDebugRequestBase other)
    {
      if (ReferenceEquals (other, null)) return false;

      // Only the MAC takes part, because it is the request's only field.
      return LinkMac.Equals (other.LinkMac);
    }

    public override void Pack (BinaryWriter writer)
    {
      // The MAC is the whole body; GetByteLength must keep counting exactly what this writes.
      LinkMac.Pack (writer);
    }

    public override void Unpack (BinaryReader reader)
    {
      try
        {
          // Reads into the current MacAddress in place, so the LinkMac setter is not called and
          // this class raises no change event here.
          LinkMac.Unpack (reader);
        }
      catch (Exception)
        {
          // Any failure, such as a stream that ends early, becomes a MessageUnpackException naming
          // the field.
          throw new MessageUnpackException ("LinkMac");
        }
    }

    public virtual int GetByteLength()
    {
      int ret = 0;

      // 6 bytes for the MAC; a derived class adds its own fields on top of this total.
      ret += 6;

      return ret;
    }
  }

  public class GetHostOamDebugRequest : GetHostOamDebugRequestBase, IMessageRequest, ICloneable, IEquatable<GetHostOamDebugRequest>
  {
    public GetHostOamDebugRequest () : base ()
    {
    }

    public GetHostOamDebugRequest (MacAddress linkMac) : this ()
    {
      LinkMac = linkMac;
    }

    #region IMessagePart Members
    /// <summary>
    /// Explicit implementation, so the ID is visible only through IMessagePart; it must match the
    /// response's ID and the descriptor's 0x0108.
    /// </summary>
    ushort IMessagePart.MessageID 
    {
      get
        {
          return 0x0108;
        }
    }
    #endregion

    #region IMessageRequestBase

    public class SendResult : OltCommunicationLib.SendMessageResponse
    {
      internal SendResult (OltCommunicationLib.SendMessageResponse result) : base (result)
      {
        // Only successful exchanges are checked. If the response's LinkMac differs from the
        // request's, the constructor throws IDFieldMismatchException, so TrySend throws as well.
        if (IsSuccess && !Request.LinkMac.Equals (Response.LinkMac))
        {
          throw new IDFieldMismatchException (
              string.Format ("ID field mismatch! LinkMac value was {0}, is now {1}",
                             Request.LinkMac, Response.LinkMac));
        }
      }

      public new GetHostOamDebugRequest Request 
      {
        get
          {
            // The cast holds because TrySend passes this request type to olt.Send.
            return (GetHostOamDebugRequest) base.Request;
          }
      }

      public new GetHostOamDebugResponse Response
      {
        get
          {
            return (GetHostOamDebugResponse) base.Response;
          }
      }
    }

    /// <summary>
    /// Returns without raising the errors recorded in the result; Send is this plus
    /// ThrowErrorExceptions.
    /// </summary>
    public SendResult TrySend (OltCommunicationLib.OltCommunication olt)
    {
      return new SendResult (olt.Send (this, new GetHostOamDebugResponse()));
    }

    public SendResult Send (OltCommunicationLib.OltCommunication olt)
    {
      SendResult ret = TrySend (olt);
      // Turns any error recorded in the result into an exception; TrySend leaves that check to the
      // caller.
      ret.ThrowErrorExceptions();
      return ret;
    }

    public SendResult TrySend (OltCommunicationLib.OltCommunication olt,
                               TimeSpan timeout)
    {
      // Same as the first TrySend, with the TimeSpan timeout passed through to olt.Send.
      return new SendResult (olt.Send (this, new GetHostOamDebugResponse(), timeout));
    }

    public SendResult Send (OltCommunicationLib.OltCommunication olt,
                            TimeSpan timeout)
    {
      SendResult ret = TrySend (olt, timeout);
      ret.ThrowErrorExceptions();
      return ret;
    }

    public SendResult TrySend (OltCommunicationLib.OltCommunication olt,
                               int timeoutMs)
    {
      // Same again, with the timeout given in milliseconds.
      return new SendResult (olt.Send (this, new GetHostOamDebugResponse(), timeoutMs));
    }

    public SendResult Send (OltCommunicationLib.OltCommunication olt,
                            int timeoutMs)
    {
      SendResult ret = TrySend (olt, timeoutMs);
      ret.ThrowErrorExceptions();
      return ret;
    }

    #endregion

    public bool Equals (GetHostOamDebugRequest other)
    {
      if (ReferenceEquals (other, null)) return false;

      // Adds no fields, so equality is the base comparison of LinkMac.
      return base.Equals (other);
    }

    public override void Pack (BinaryWriter writer)
    {
      base.Pack (writer);
    }

    public override void Unpack (BinaryReader reader)
    {
      base.Unpack (reader);
    }

    public override int GetByteLength()
    {
      int ret = base.GetByteLength();

      return ret;
    }

    public GetHostOamDebugRequest Clone()
    {
      GetHostOamDebugRequest ret = new GetHostOamDebugRequest();
      // Clones the MAC so that the copy and the original do not share the object that Unpack
      // changes in place.
      ret.LinkMac = this.LinkMac.Clone();
      return ret;
    }

    object ICloneable.Clone()
    {
      return Clone();
    }

    public SetHostOamDebugResponse ToSetResponse()
    {
      SetHostOamDebugResponse msg = new SetHostOamDebugResponse();
      // Only LinkMac is copied into the set response, and it is cloned for the same reason as in
      // Clone.
      msg.LinkMac = this.LinkMac.Clone();
      return msg;
    }
  }

  public class GetHostOamDebugResponseBase : PackableNotifyBase, IEquatable<GetHostOamDebugResponseBase>
  {
    private MacAddress linkMac;
    /// <summary>
    /// Written as one byte by BinaryWriter.Write(bool).
    /// </summary>
    private Boolean debugActive;

    public GetHostOamDebugResponseBase ()
    {
      linkMac = new MacAddress();
      debugActive = false;
    }

    /// <summary>Constructor with an initializer for every field.</summary>
    public GetHostOamDebugResponseBase (MacAddress linkMac, Boolean debugActive) : this ()
    {
      LinkMac = linkMac;
      DebugActive = debugActive;
    }

    public MacAddress LinkMac
    {
      get { return linkMac; }
      set
        {
          if (value == LinkMac)
            return;
          else if (value == null)
            throw new ArgumentNullException();
          linkMac = value;
          OnPropertyChanged (new PropertyChangedEventArgs ("LinkMac"));
        }
    }

    /// <summary>
    /// Debug Active
    /// </summary>
    public Boolean DebugActive
    {
      get { return debugActive; }
      set
        {
          if (value == DebugActive)
            return;
          debugActive = value;
          OnPropertyChanged (new PropertyChangedEventArgs ("DebugActive"));
        }
    }

    public bool Equals (GetHostOamDebugResponseBase other)
    {
      if (ReferenceEquals (other, null)) return false;

      // Both the MAC and the flag must match; a differing MAC returns false before the flag is
      // looked at.
      if (!LinkMac.Equals (other.LinkMac)) return false;
      return DebugActive.Equals (other.DebugActive);
    }

    public override void Pack (BinaryWriter writer)
    {
      LinkMac.Pack (writer);
      // The MAC comes first and the flag second; Unpack reads them in the same order.
      writer.Write (DebugActive);
    }

    public override void Unpack (BinaryReader reader)
    {
      try
        {
          LinkMac.Unpack (reader);
        }
      catch (Exception)
        {
          throw new MessageUnpackException ("LinkMac");
        }

      try
        {
          // ReadBoolean treats any nonzero byte as true. Assigning through the setter raises
          // PropertyChanged only if the value changes.
          DebugActive = reader.ReadBoolean();
        }
      catch (Exception)
        {
          // A separate try block lets the error name DebugActive instead of LinkMac.
          throw new MessageUnpackException ("DebugActive");
        }
    }

    public virtual int GetByteLength()
    {
      int ret = 0;

      ret += 6;
      // One byte for the flag, so 6 + 1 = 7.
      ret++;

      return ret;
    }
  }

  public class GetHostOamDebugResponse : GetHostOamDebugResponseBase, IMessageResponse, ICloneable, IEquatable<GetHostOamDebugResponse>
  {
    public GetHostOamDebugResponse () : base ()
    {
    }

    #region IMessagePart Members
    ushort IMessagePart.MessageID 
    {
      get
        {
          return 0x0108;
        }
    }
    #endregion

    public bool Equals (GetHostOamDebugResponse other)
    {
      if (ReferenceEquals (other, null)) return false;

      return base.Equals (other);
    }

    public override void Pack (BinaryWriter writer)
    {
      base.Pack (writer);
    }

    public override void Unpack (BinaryReader reader)
    {
      base.Unpack (reader);
    }

    public override int GetByteLength()
    {
      int ret = base.GetByteLength();

      return ret;
    }

    public GetHostOamDebugResponse Clone()
    {
      GetHostOamDebugResponse ret = new GetHostOamDebugResponse();
      // Cloned so that the copy does not share the MacAddress object with this response.
      ret.LinkMac = this.LinkMac.Clone();
      ret.DebugActive = this.DebugActive;
      return ret;
    }

    object ICloneable.Clone()
    {
      return Clone();
    }

    public SetHostOamDebugRequest ToSetRequest()
    {
      SetHostOamDebugRequest msg = new SetHostOamDebugRequest();
      msg.LinkMac = this.LinkMac.Clone();
      // Copies both the MAC and the flag, so the set request carries the state this response
      // reported.
      msg.DebugActive = this.DebugActive;
      return msg;
    }
  }


  /// <summary>
  /// Causes OLT to forward OAM frames on a particular link to the host for
  /// debugging purposes.
  /// </summary>
  internal class GetHostOamDebugDescriptor : MessageDescriptor
  {
    public GetHostOamDebugDescriptor () : base (typeof(GetHostOamDebugRequest),
                                                typeof(GetHostOamDebugResponse),
                                                0x0108,
                                                "GetHostOamDebug",
                                                "Get Host OAM Debug",
                                                "Causes OLT to forward OAM frames on a particular link to the host for debugging purposes.",
                                                Categories.Misc)
    {
    }

    public override Ixnedex.Host.MessageFramework.MessageOptions Options
    {
      get
        {
          // Every message of this type is flagged as needing an OLT id.
          return MessageOptions.OltIdRequired;
        }
    }

    #region Convertable

    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get 
      {
        // Lets a get request be turned into a set response with ID 0x0109 through the static
        // helper below.
        return new IMessageConverter[] { new MessageConverter<GetHostOamDebugRequest, SetHostOamDebugResponse>
                                           ("Set Host OAM Debug Response",
                                            0x0109,
                                            ToSetResponse) };
      }
    }

    static SetHostOamDebugResponse ToSetResponse (GetHostOamDebugRequest source)
    {
      return source.ToSetResponse();
    }

    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get 
      {
        // The reverse pairing: a get response becomes a set request with ID 0x0109.
        return new IMessageConverter[] { new MessageConverter<GetHostOamDebugResponse, SetHostOamDebugRequest>
                                           ("Set Host OAM Debug Request",
                                            0x0109,
                                            ToSetRequest) };
      }
    }

    static SetHostOamDebugRequest ToSetRequest (GetHostOamDebugResponse source)
    {
      return source.ToSetRequest();
    }

    #endregion
    #region Fields

    public override IEnumerable<IFieldDescriptor> GetAllFields ()
    {
      // Lists both fields. LinkMac is also the only ID field, the same field that SendResult
      // compares between request and response.
      return new IFieldDescriptor[] { new GetHostOamDebug_IDField_LinkMacFieldDescriptor(),
                                      new GetHostOamDebug_Response_DebugActiveFieldDescriptor(),
                                      };
    }

    public override IEnumerable<IFieldDescriptor> GetIDFields ()
    {
      return new IFieldDescriptor[] { new GetHostOamDebug_IDField_LinkMacFieldDescriptor(),
                                      };
    }

    public override IEnumerable<IFieldDescriptor> GetRequestFields ()
    {
      // The request exposes only LinkMac; DebugActive appears only in the response field list.
      return new IFieldDescriptor[] { new GetHostOamDebug_IDField_LinkMacFieldDescriptor(),
                                      };
    }

    public override IEnumerable<IFieldDescriptor> GetResponseFields ()
    {
      return new IFieldDescriptor[] { new GetHostOamDebug_IDField_LinkMacFieldDescriptor(),
                                      new GetHostOamDebug_Response_DebugActiveFieldDescriptor(),
                                      };
    }

    #endregion
  }
}
