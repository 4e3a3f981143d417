/*
 * Holds the get request for message 411, whose only content is the port to query, and packs,
 * unpacks, clones and compares it through that port. Send passes the request and a new empty
 * GetDbaAggregateBandwidthResponse to OltCommunication.Send and wraps the outcome in SendResult.
 * On success, SendResult checks that the reply names the same port.
 */
#pragma warning disable

using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{
  public sealed class GetDbaAggregateBandwidthRequest : PackableBase, IMessageRequest, IEquatable<GetDbaAggregateBandwidthRequest>
  {
    /// <summary>
    /// Never null: the constructor assigns a default PortLabel and the setter rejects null.
    /// </summary>
    private PortLabel port;

    public GetDbaAggregateBandwidthRequest()
    {
        port = new PortLabel();
    }
    
    /// <summary>
    /// this() first creates a default port, which the Port setter then replaces, throwing
    /// ArgumentNullException on null.
    /// </summary>
    public GetDbaAggregateBandwidthRequest(PortLabel port)
       : this()
    {
        Port = port;
    }

    #region Properties

    public PortLabel Port
    {
      get { return port; }
      set 
      { if (value == null) throw new ArgumentNullException();
        port = value; 
      }
    }

    #endregion

    #region IMessagePart

    ushort IMessagePart.MessageID { get { return 411; } }
    
    #endregion

        #region Sending

        public SendResult Send(OltCommunication olt)
        {
            // The empty response object is handed to Send for the reply; the three overloads
            // differ only in the timeout they pass on.
            return new SendResult(olt.Send(this, new GetDbaAggregateBandwidthResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetDbaAggregateBandwidthResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetDbaAggregateBandwidthResponse(), timeoutMs));
        }      

    public sealed class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result)
        : base(result)
      {
        // Only a successful send is checked; if the reply's port differs from the request's, this
        // constructor throws IDFieldMismatchException and Send returns no result.
        if (IsSuccess)
        {
          if (!Request.Port.Equals(Response.Port)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
        }
      }

      public new GetDbaAggregateBandwidthRequest Request
      {
        // Casting through object lets the base value be cast to this concrete type, whatever type
        // the base property declares.
        get { return (GetDbaAggregateBandwidthRequest)(object)base.Request;  }
      }

      public new GetDbaAggregateBandwidthResponse Response
      {
        get { return (GetDbaAggregateBandwidthResponse)(object)base.Response;  }
      }
    }

    #endregion

    #region IEquatable<GetDbaAggregateBandwidthRequest>

    public bool Equals(GetDbaAggregateBandwidthRequest other)
    {
      if (other == null) return false;

      bool retval = this.Port.Equals(other.Port);
      return retval;
    }

    #endregion

    #region IPackable
    
    /// <summary>
    /// The wire form is just the port's bytes, and Unpack reads them back in place.
    /// </summary>
    public override void Pack(BinaryWriter writer)
    {
      this.Port.Pack(writer);
    }

    public override void Unpack(BinaryReader reader)
    {
      this.Port.Unpack(reader);
    }
    #endregion

    #region IHasByteLength

    public int GetByteLength()
    {
      int length = 0;
      length += this.Port.GetByteLength();
      return length;
    }

    #endregion

    #region ICloneable

    /// <summary>
    /// Creates a deep copy of this object
    /// </summary>
    /// <returns>the copy</returns>
    public GetDbaAggregateBandwidthRequest Clone()
    {
      // The copy gets a cloned port, so changes to either object don't reach the other's
      // PortLabel.
      var copy = new GetDbaAggregateBandwidthRequest();
      copy.Port = this.Port.Clone();
      return copy;
    }

    object ICloneable.Clone()
    { return Clone();  }

    #endregion

    #region Converters

      public SetDbaAggregateBandwidthResponse ToSetResponse()
      {
        var retval = new SetDbaAggregateBandwidthResponse();

        // Cloning keeps the new set response from sharing this request's PortLabel.
        retval.Port = this.Port.Clone();

        return retval;
      }


    #endregion
  }
}
