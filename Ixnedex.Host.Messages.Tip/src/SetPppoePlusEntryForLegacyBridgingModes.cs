using System;
using System.IO;

using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
  #region Messages

  /// <summary>
  /// Request (CLI -> ODM).
  /// </summary>
  [CLSCompliant(false)]
  public sealed class SetPppoePlusEntryForLegacyBridgingModesRequest : PackableBase, IMessageRequest, IEquatable<SetPppoePlusEntryForLegacyBridgingModesRequest>
  {
    private MacAddress _oltLink;
    private BoundedList<byte> _tagValue;

    /// <summary>
    /// Creates a new SetPppoePlusEntryForLegacyBridgingModes instance with all fields set to default values.
    /// </summary>
    public SetPppoePlusEntryForLegacyBridgingModesRequest()
    {
      _oltLink = new MacAddress();
      _tagValue = new BoundedList<byte>();
    }

    /// <summary>
    /// Creates a new SetPppoePlusEntryForLegacyBridgingModes instance with the given field values
    /// </summary>
    /// <param name="oltLink">Target OLT link</param>
    /// <param name="tagValue">Relay-Session-ID TAG value</param>
    public SetPppoePlusEntryForLegacyBridgingModesRequest(MacAddress oltLink, IEnumerable<byte> tagValue) : this()
    {
      this.OltLink = oltLink;
      // Entries are added to the default list rather than set on it, so the bounds stay those of
      // the list built by the default constructor.
      this.TagValue.AddRange(tagValue);
    }

    #region Fields

    /// <summary>
    /// Target OLT link
    /// </summary>
    public MacAddress OltLink
    {
      get { return _oltLink; }
      set
      {
        if (value == null)
        {
          throw new ArgumentNullException();
        }

        _oltLink = value;
      }
    }
    /// <summary>
    /// Number of elements in Tag Value
    /// </summary>
    public byte TagValueCount
    {
      // Cast to byte to match the single count byte on the wire; more than 255 entries would be
      // cut down to the low eight bits.
      get { return (byte)TagValue.Count; }
    }
    /// <summary>
    /// Relay-Session-ID TAG value
    /// </summary>
    public BoundedList<byte> TagValue
    {
      get { return _tagValue; }
      set
      {
        if (value == null)
        {
          throw new ArgumentNullException();
        }

        if(value.MinimumEntries != _tagValue.MinimumEntries || value.MaximumEntries != _tagValue.MaximumEntries)
        {
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        }

        _tagValue = value;
      }
    }
    #endregion

    #region Abstract Method Implementations
    /// <summary>
    /// Gets the number of bytes that would be written by the Pack method.
    /// </summary>
    public int GetByteLength()
    {
      int byteLength = 0;
      // Six link bytes, one count byte and one byte per tag entry; three tag bytes give 6 + 1 + 3
      // = 10.
      byteLength += 6;
      byteLength += 1;
      byteLength += TagValue.Count; // 1 bytes every item
      return byteLength;
    }
    /// <summary>
    /// Writes the contents of the object to the Writer in binary form.
    /// </summary>
    /// <param name="writer">The BinaryWriter to write to</param>
    public override void Pack(BinaryWriter writer)
    {
      // The order must match the Get response: link, count, tag bytes.
      OltLink.Pack(writer);
      writer.Write(TagValueCount);
      for (int i = 0; i < TagValue.Count; ++i)
      {
        writer.Write(TagValue[i]);
      }
    }
    /// <summary>
    /// Initializes the object with binary data from the Reader.
    /// </summary>
    /// <param name="reader">The BinaryReader to read from</param>
    public override void Unpack(BinaryReader reader)
    {
      OltLink.Unpack(reader);
      // The count byte alone decides how many tag bytes are read; zero leaves the list empty.
      byte _tagValueRead = reader.ReadByte();
      // Clearing first means a reused instance never keeps bytes from an earlier read.
      TagValue.Clear();
      while(TagValue.Count < _tagValueRead)
      {
        byte _tagValue_inst;
        _tagValue_inst = reader.ReadByte();
        TagValue.Add(_tagValue_inst);
      }
    }
    #endregion
    /// <summary>
    /// Creates and returns a deep copy of the message.
    /// </summary>
    /// <returns>
    /// A cloned SetPppoePlusEntryForLegacyBridgingModesRequest object.
    /// </returns>
    public SetPppoePlusEntryForLegacyBridgingModesRequest Clone()
    {

      SetPppoePlusEntryForLegacyBridgingModesRequest clone = new SetPppoePlusEntryForLegacyBridgingModesRequest();
      clone.OltLink = OltLink.Clone();
      clone.TagValue = TagValue.Clone();
      return clone;
    }

    object ICloneable.Clone()
    {
      return Clone();
    }

    /// <summary>
    /// Creates a response message for this request message, given any additional information required.
    /// </summary>
    /// <returns>A response message for this request.</returns>
    public GetPppoePlusEntryForLegacyBridgingModesResponse ToGetResponse()
    {
      GetPppoePlusEntryForLegacyBridgingModesResponse response = new GetPppoePlusEntryForLegacyBridgingModesResponse();
      // Copies this request's values into a Get response so they can be shown as if read back.
      response.OltLink = OltLink.Clone();
      response.TagValue = TagValue.Clone();
      return response;
    }

    #region Send Methods

    /// <summary>
    /// Sends this message request without blocking and returns the result.
    /// </summary>
    /// <param name="olt">The OLT communication interface</param>
    /// <returns>A SendResult object that holds the result of the operation</returns>
    public SendResult Send(OltCommunication olt)
    {
      // Each overload hands in a fresh response object for the reply to be unpacked into.
      return new SendResult(olt.Send(this, new SetPppoePlusEntryForLegacyBridgingModesResponse()));
    }

    /// <summary>
    /// Sends this message request and times out after the given TimeSpan. This call blocks.
    /// </summary>
    /// <param name="olt">The OLT communication interface</param>
    /// <param name="timeout">Time to wait before timing out</param>
    /// <returns>A SendResult object that holds the result of the operation</returns>
    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new SetPppoePlusEntryForLegacyBridgingModesResponse(), timeout));
    }

    /// <summary>
    /// Sends this message request and times out after the given TimeSpan. This call blocks.
    /// </summary>
    /// <param name="olt">The OLT communication interface</param>
    /// <param name="timeoutMs">Timeout in milliseconds</param>
    /// <returns>A SendResult object that holds the result of the operation</returns>
    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
      return new SendResult(olt.Send(this, new SetPppoePlusEntryForLegacyBridgingModesResponse(), timeoutMs));
    }

    /// <summary>
    /// Encapsulates a SetPppoePlusEntryForLegacyBridgingModes request and the SetPppoePlusEntryForLegacyBridgingModes response that it received.
    /// This object blocks on calls to its properties until it receives a response.
    /// </summary>
    [CLSCompliant(false)]
    public sealed class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result) : base(result)
      {
        // Only a successful reply is checked: its link must echo the request's link, otherwise the
        // result is refused with IDFieldMismatchException.
        if (IsSuccess && !Request.OltLink.Equals(Response.OltLink))
        {
          throw new IDFieldMismatchException(string.Format("ID field mismatch! OltLink value was {0}, is now {1}", Request.OltLink, Response.OltLink));
        }
      }

      /// <summary> The request sent </summary>
      public new SetPppoePlusEntryForLegacyBridgingModesRequest Request
      {
        // These casts rely on the base object holding the request and response passed in by Send.
        get { return (SetPppoePlusEntryForLegacyBridgingModesRequest)base.Request; }
      }

      /// <summary> The response sent </summary>
      public new SetPppoePlusEntryForLegacyBridgingModesResponse Response
      {
        get { return (SetPppoePlusEntryForLegacyBridgingModesResponse)base.Response; }
      }
    }
    #endregion

    #region IEquatable<SetPppoePlusEntryForLegacyBridgingModesRequest> Members

    public bool Equals(SetPppoePlusEntryForLegacyBridgingModesRequest other)
    {
      if ((object)other == null)
      {
        return false;
      }

      return OltLink.Equals(other.OltLink)
        && TagValue.EntriesEqual(other.TagValue);
    }
    #endregion

    #region IMessagePart Members

    /// <summary>
    /// The ID of the message this object is a part of
    /// </summary>
    ushort IMessagePart.MessageID
    {
      get { return 259; }
    }
    #endregion
  }
  /// <summary>
  /// Response (ODM -> CLI).
  /// </summary>
  [CLSCompliant(false)]
  public sealed class SetPppoePlusEntryForLegacyBridgingModesResponse : PackableBase, IMessageResponse, IEquatable<SetPppoePlusEntryForLegacyBridgingModesResponse>
  {
    /// <summary>
    /// The Set response carries only the link, which confirms which entry was written; it holds no
    /// tag bytes.
    /// </summary>
    private MacAddress _oltLink;

    /// <summary>
    /// Creates a new SetPppoePlusEntryForLegacyBridgingModes instance with all fields set to default values.
    /// </summary>
    public SetPppoePlusEntryForLegacyBridgingModesResponse()
    {
      _oltLink = new MacAddress();
    }

    #region Fields

    /// <summary>
    /// Target OLT link
    /// </summary>
    public MacAddress OltLink
    {
      get { return _oltLink; }
      set
      {
        if (value == null)
        {
          throw new ArgumentNullException();
        }

        _oltLink = value;
      }
    }
    #endregion

    #region Abstract Method Implementations
    /// <summary>
    /// Gets the number of bytes that would be written by the Pack method.
    /// </summary>
    public int GetByteLength()
    {
      int byteLength = 0;
      // Six bytes for the packed link, with nothing after it.
      byteLength += 6;
      return byteLength;
    }
    /// <summary>
    /// Writes the contents of the object to the Writer in binary form.
    /// </summary>
    /// <param name="writer">The BinaryWriter to write to</param>
    public override void Pack(BinaryWriter writer)
    {
      OltLink.Pack(writer);
    }
    /// <summary>
    /// Initializes the object with binary data from the Reader.
    /// </summary>
    /// <param name="reader">The BinaryReader to read from</param>
    public override void Unpack(BinaryReader reader)
    {
      OltLink.Unpack(reader);
    }
    #endregion
    /// <summary>
    /// Creates and returns a deep copy of the message.
    /// </summary>
    /// <returns>
    /// A cloned SetPppoePlusEntryForLegacyBridgingModesResponse object.
    /// </returns>
    public SetPppoePlusEntryForLegacyBridgingModesResponse Clone()
    {

      SetPppoePlusEntryForLegacyBridgingModesResponse clone = new SetPppoePlusEntryForLegacyBridgingModesResponse();
      clone.OltLink = OltLink.Clone();
      return clone;
    }

    object ICloneable.Clone()
    {
      return Clone();
    }

    /// <summary>
    /// Creates a request message for this response message, given any additional information required.
    /// </summary>
    /// <returns>A request message for this response.</returns>
    public GetPppoePlusEntryForLegacyBridgingModesRequest ToGetRequest()
    {
      // Only the link carries over, which is enough to build the Get request that reads the entry
      // back.
      GetPppoePlusEntryForLegacyBridgingModesRequest request = new GetPppoePlusEntryForLegacyBridgingModesRequest();
      request.OltLink = OltLink.Clone();
      return request;
    }

    #region IEquatable<SetPppoePlusEntryForLegacyBridgingModesResponse> Members

    public bool Equals(SetPppoePlusEntryForLegacyBridgingModesResponse other)
    {
      if ((object)other == null)
      {
        return false;
      }

      return OltLink.Equals(other.OltLink);
    }
    #endregion

    #region IMessagePart Members
    /// <summary>
    /// The ID of the message this object is a part of
    /// </summary>
    ushort IMessagePart.MessageID
    {
      // Shares ID 259 with the Set request, so the two form one request and response pair.
      get { return 259; }
    }

    #endregion
  }

  #endregion
}
