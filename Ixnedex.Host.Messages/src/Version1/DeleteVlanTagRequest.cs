using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
  using Ixnedex.Host.MessageFramework;

  /// <summary>
  /// Deletes a previously set VLAN tag, if none exists OLT returns error.
  /// 
  /// </summary>
  public class DeleteVlanTagRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<DeleteVlanTagRequest>
  {
    /// <summary>
    /// Link identifies the target and must be echoed by the response; SendResult checks this.
    /// </summary>
    private Ixnedex.Host.Messages.Version1.Structures.LogLink link;
    private Utilities.VlanTag networkVlan;

    /// <summary>
    /// Initializes a new instance of the <see cref="DeleteVlanTagRequest"/> class.
    /// </summary>
    public DeleteVlanTagRequest()
      
    {
            // Both fields start non-null because Pack, Unpack and Equals dereference them without
            // checks.
            link = new Ixnedex.Host.Messages.Version1.Structures.LogLink();
      networkVlan = new Utilities.VlanTag();
    }
        
    /// <summary>
    /// Initializes a new instance of the <see cref="DeleteVlanTagRequest"/> class.
    /// </summary>
    /// <param name="link">
    /// Link to set VLAN tag for.
    /// </param>
    /// <param name="networkVlan">
    /// Tag to delete.
    /// </param>
    public DeleteVlanTagRequest(Ixnedex.Host.Messages.Version1.Structures.LogLink link, Utilities.VlanTag networkVlan)
      : this()
    {
      Link = link;
      NetworkVlan = networkVlan;
    }

        /// <summary>
    /// Gets or sets Link to set VLAN tag for.
    /// </summary>
    public Ixnedex.Host.Messages.Version1.Structures.LogLink Link
    {
      get
      {
        return this.link;
      }
      set
      {
        // The reference check comes first, so re-assigning the same instance neither throws nor
        // raises an event.
        if(ReferenceEquals(value, this.Link))  return;

        // Null is rejected so Pack, Unpack and Equals can always dereference Link.
        if (ReferenceEquals(value, null)) throw new ArgumentNullException();

                this.link = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Link"));
      }
    }

    /// <summary>
    /// Gets or sets Tag to delete.
    /// </summary>
    public Utilities.VlanTag NetworkVlan
    {
      get
      {
        return this.networkVlan;
      }
      set
      {
        // This uses VlanTag's == operator, not a reference check, so a value that compares equal
        // is ignored without firing an event.
        if (value == this.NetworkVlan) return;

        // The null check follows the equality test, so null is only rejected when it differs from
        // the current tag.
        if (value == null) throw new ArgumentNullException();

                this.networkVlan = value;
        OnPropertyChanged(new PropertyChangedEventArgs("NetworkVlan"));
      }
    }

        ///<summary>
    /// Gets the MessageID of this message.
    /// </summary>
    ushort IMessagePart.MessageID
    {
      get
            {
                // Request and response share ID 0x2C, which the descriptor also registers.
                return ((ushort)0x2C);
      }
    }

    public class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result)
        : base(result)
      {
        // On success the response must echo the request's Link; a mismatch means the reply is for
        // another link, so the constructor throws.
        if (this.IsSuccess && Request.Link.Equals(Response.Link) == false)
        {
          // Thrown from the constructor, so TrySend throws here too, not only Send.
          throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link)); 
        }
      }
      
      public new DeleteVlanTagRequest Request
      {
        get
        {
          return (DeleteVlanTagRequest)base.Request;
        }
      }

      public new DeleteVlanTagResponse Response
      {
        get
        {
          return (DeleteVlanTagResponse)base.Response;
        }
      }
    }

    /// <summary>
    /// Trys to send a request to the OLT using the default timeout for the <paramref name="olt"/>.
    /// </summary>
    /// <param name="olt"></param>
    /// <returns></returns>
    public SendResult TrySend(OltCommunication olt)
    {
      return new SendResult(olt.Send(this, new DeleteVlanTagResponse()));
    }

    /// <summary>
    /// Sends a request to the OLT using the default timeout for the <paramref name="olt"/>.
    /// </summary>
    /// <param name="olt"></param>
    /// <returns></returns>
    public SendResult Send(OltCommunication olt)
    {
      SendResult retval = TrySend(olt);
      retval.ThrowErrorExceptions();
      return retval;
    }

    /// <summary>
    /// Trys to send a request to the OLT using the specified <paramref name="timeout"/>.
    /// <para>Note: When\If a response is received the <paramref name="timeout"/> is reused (it is not scaled for large messages).
    /// That could cause successive messages (that are large) a problem.  To scale the timeout pass
    /// the TimeSpan timeout overload to Send.</para>
    /// </summary>
    /// <param name="olt"></param>
    /// <param name="timeout"></param>
    /// <returns></returns>
    public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new DeleteVlanTagResponse(), timeout));
    }

    /// <summary>
    /// Sends a request to the OLT using the specified <paramref name="timeout"/>.
    /// <para>Note: When\If a response is received the <paramref name="timeout"/> is reused (it is not scaled for large messages).
    /// That could cause successive messages (that are large) a problem.  To scale the timeout pass
    /// the TimeSpan timeout overload to Send.</para>
    /// </summary>
    /// <param name="olt"></param>
    /// <param name="timeout"></param>
    /// <returns></returns>
    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      SendResult retval = TrySend(olt, timeout);
      retval.ThrowErrorExceptions();
      return retval;
    }

    /// <summary>
    /// Trys to send a request to the OLT using the specified <paramref name="timeoutMs"/>.
    /// <para>Note: When\If a response is received the <paramref name="timeoutMs"/> is reused (it is not scaled for large messages).
    /// That could cause successive messages (that are large) a problem.  To scale the timeout pass
    /// the TimeSpan timeout overload to Send.</para>
    /// </summary>
    /// <param name="olt"></param>
    /// <param name="timeoutMs"></param>
    /// <returns></returns>
    public SendResult TrySend(OltCommunication olt, int timeoutMs)
    {
      return new SendResult(olt.Send(this, new DeleteVlanTagResponse(), timeoutMs));
    }

    /// <summary>
    /// Sends a request to the OLT using the specified <paramref name="timeoutMs"/>.
    /// <para>Note: When\If a response is received the <paramref name="timeoutMs"/> is reused (it is not scaled for large messages).
    /// That could cause successive messages (that are large) a problem.  To scale the timeout pass
    /// the TimeSpan timeout overload to Send.</para>
    /// </summary>
    /// <param name="olt"></param>
    /// <param name="timeoutMs"></param>
    /// <returns></returns>
    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
      SendResult retval = TrySend(olt, timeoutMs);
      retval.ThrowErrorExceptions();
      return retval;
    }

    #region IEquatable Members

    public bool Equals(DeleteVlanTagRequest other)
    {
      if (object.ReferenceEquals(other, null)) return false;
      // The cast to object calls VlanTag's Equals(object) override.
      return (this.Link.Equals(other.Link)) && (this.NetworkVlan.Equals((object)other.NetworkVlan));
    }

    #endregion

    #region IBinaryPackable Members

    /// <summary>
    /// Packs the type into the given BinaryWriter.
    /// </summary>
    /// <param name="writer"></param>
    public override void Pack(BinaryWriter writer)
    {
      // Link comes first and then the tag, 10 + 2 bytes; Unpack and GetByteLength follow this
      // order.
      this.Link.Pack(writer);
      this.NetworkVlan.Pack(writer);
    }

    /// <summary>
    /// Unpacks this type from the givern BinaryReader.
    /// </summary>
    /// <param name="reader"></param>
    public override void Unpack(BinaryReader reader)
    {
      try
      {
        this.Link.Unpack(reader);
      }
      catch (MessageUnpackException child)
      {
        throw new MessageUnpackException("Link", child.FailurePath);
      }
      try
      {
        this.NetworkVlan.Unpack(reader);
      }
      catch (Exception)
      {
        throw new MessageUnpackException("NetworkVlan");
      }
    }

    #endregion

    #region IPackable Members

    /// <summary>
    /// Gets the length of the packed form of this object, in bytes.  
    /// </summary>
    public virtual int GetByteLength()
    {
      int retval = 0;
      // 10 bytes for the LogLink and 2 for the VLAN tag, 12 in all; this must match the sizes the
      // two Pack calls write.
      retval = retval + 10;
      retval = retval + 2;
      return retval;
    }
    #endregion

    #region ICloneable Members

    public DeleteVlanTagRequest Clone()
    {
      DeleteVlanTagRequest retval = new DeleteVlanTagRequest();
      // Both parts are cloned so the copy shares no mutable object with the original.
      retval.Link = this.Link.Clone();
      retval.NetworkVlan = this.NetworkVlan.Clone();
      return retval;
    }

    Object ICloneable.Clone()
    {
      return Clone();
    }
    #endregion
  }
}
