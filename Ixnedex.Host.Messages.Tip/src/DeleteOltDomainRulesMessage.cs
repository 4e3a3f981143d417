/*
 * Builds, serializes and sends a request that carries a 16-bit domain id, a flags byte and three
 * bounded lists: downstream and upstream rule entries and multicast links. The reply carries only
 * the domain id. Each Send overload passes the request and a fresh response object to
 * OltCommunication.Send and wraps the outcome in SendResult, which rejects a successful reply
 * whose DomainId differs from the request's. Pack, Unpack and GetByteLength must stay in step,
 * field for field. Conversion helpers copy the same fields into the matching Get and Set message
 * types.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// Request half of message 0x194; its three lists are fixed-bound containers created once in the
  /// constructor.
  /// </summary>
  public sealed class DeleteOltDomainRulesRequest : PackableBase, IMessageRequest, IEquatable<DeleteOltDomainRulesRequest>
	{
    private UInt16 domainId;
    private OltGlobalRulesFlags flags;
    private BoundedList<OltRuleEntry> downstreamRules;
    private BoundedList<OltRuleEntry> upstreamRules;
    private BoundedList<DomainRulesMulticastLink> multicastLinks;

    public DeleteOltDomainRulesRequest()
    {
      domainId = 0;
      flags = OltGlobalRulesFlags.None;
      // The bounds given here are the only ones the list setters will accept later, because each
      // setter compares MinimumEntries and MaximumEntries with the current list.
      downstreamRules = new BoundedList<OltRuleEntry>(-1, 16);
      upstreamRules = new BoundedList<OltRuleEntry>(-1, 16);
      multicastLinks = new BoundedList<DomainRulesMulticastLink>(-1, 4);
    }

    public UInt16 DomainId
    {
      get { return domainId; }
      set { domainId = value; }
    }

    public OltGlobalRulesFlags Flags
    {
      get { return flags; }
      set { flags = value; }
    }

    /// <summary>
    /// Pack writes this value as the one-byte prefix before the downstream entries, so the cast
    /// keeps only the low 8 bits of Count.
    /// </summary>
    public byte DownstreamRulesCount
    {
      get { return (byte)DownstreamRules.Count; }
    }

    public BoundedList<OltRuleEntry> DownstreamRules
    {
      get { return downstreamRules; }
      set
      {
        if (value == null)
        {
          throw new ArgumentNullException();
        }
        // Rejecting a list with other bounds keeps the limits chosen in the constructor in force
        // for the life of the object.
        if (value.MinimumEntries != downstreamRules.MinimumEntries || value.MaximumEntries != downstreamRules.MaximumEntries)
        {
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        }
        downstreamRules = value;
      }
    }

    public byte UpstreamRulesCount
    {
      get { return (byte)UpstreamRules.Count; }
    }

    public BoundedList<OltRuleEntry> UpstreamRules
    {
      get { return upstreamRules; }
      set
      {
        if (value == null)
        {
          throw new ArgumentNullException();
        }
        if (value.MinimumEntries != upstreamRules.MinimumEntries || value.MaximumEntries != upstreamRules.MaximumEntries)
        {
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        }
        upstreamRules = value;
      }
    }

    public byte MulticastLinksCount
    {
      get { return (byte)MulticastLinks.Count; }
    }

    public BoundedList<DomainRulesMulticastLink> MulticastLinks
    {
      get { return multicastLinks; }
      set
      {
        if (value == null)
        {
          throw new ArgumentNullException();
        }
        if (value.MinimumEntries != multicastLinks.MinimumEntries || value.MaximumEntries != multicastLinks.MaximumEntries)
        {
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        }
        multicastLinks = value;
      }
    }

    #region IMessagePart Members

    /// <summary>
    /// Explicit implementation, visible only through IMessagePart; the response class returns the
    /// same 0x194.
    /// </summary>
    UInt16 IMessagePart.MessageID
    {
      get { return 0x194; }
    }

    #endregion

    /// <summary>
    /// Each overload creates a new empty response for the connection to fill. The SendResult
    /// constructor can throw IDFieldMismatchException, so Send may throw on a successful exchange.
    /// </summary>
    public SendResult Send(OltCommunication olt)
    {
      return new SendResult(olt.Send(this, new DeleteOltDomainRulesResponse()));
    }

    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new DeleteOltDomainRulesResponse(), timeout));
    }

    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
      return new SendResult(olt.Send(this, new DeleteOltDomainRulesResponse(), timeoutMs));
    }

    #region IEquatable<DeleteOltDomainRulesRequest> Members

    /// <summary>
    /// Lists are compared entry by entry through EntriesEqual rather than by reference, so two
    /// requests with separately built but equal lists are equal.
    /// </summary>
    public bool Equals(DeleteOltDomainRulesRequest other)
    {
      if (other == null) { return false; }
      return
        (this.DomainId.Equals(other.DomainId)) &&
        (this.Flags.Equals(other.Flags)) &&
        (this.DownstreamRules.EntriesEqual(other.DownstreamRules)) &&
        (this.UpstreamRules.EntriesEqual(other.UpstreamRules)) &&
        (this.MulticastLinks.EntriesEqual(other.MulticastLinks));
    }

    #endregion

    #region IPackable Members

    /// <summary>
    /// Wire layout: DomainId as 2 bytes (BinaryWriter writes little-endian), Flags as 1 byte, then
    /// for each list a count byte followed by its packed entries. With all lists empty this is
    /// 2+1+1+1+1 = 6 bytes.
    /// </summary>
    public override void Pack(BinaryWriter writer)
    {
      writer.Write(DomainId);
      writer.Write((byte)Flags);
      writer.Write(DownstreamRulesCount);
      for (int i = 0; i < DownstreamRules.Count; i++)
      {
        DownstreamRules[i].Pack(writer);
      }
      writer.Write(UpstreamRulesCount);
      for (int i = 0; i < UpstreamRules.Count; i++)
      {
        UpstreamRules[i].Pack(writer);
      }
      writer.Write(MulticastLinksCount);
      for (int i = 0; i < MulticastLinks.Count; i++)
      {
        MulticastLinks[i].Pack(writer);
      }
    }
    /// <summary>
    /// Reads fields in exactly the order Pack writes them. The existing list objects are cleared
    /// and refilled rather than replaced, so their bounds survive, and a count byte of 0 leaves the
    /// list empty.
    /// </summary>
    public override void Unpack(BinaryReader reader)
    {
      DomainId = reader.ReadUInt16();
      // The raw byte is cast straight to the enum, so values outside the defined flags pass
      // through unchanged.
      Flags = (OltGlobalRulesFlags)reader.ReadByte();
      byte downstreamCount = reader.ReadByte();
      DownstreamRules.Clear();
      // Loops until the list holds the count read from the stream; each entry reads its own bytes
      // from the shared reader, so one short entry shifts every later field.
      while (DownstreamRules.Count < downstreamCount)
      {
        var item = new OltRuleEntry();
        item.Unpack(reader);
        DownstreamRules.Add(item);
      }
      byte upstreamCount = reader.ReadByte();
      UpstreamRules.Clear();
      while (UpstreamRules.Count < upstreamCount)
      {
        var item = new OltRuleEntry();
        item.Unpack(reader);
        UpstreamRules.Add(item);
      }
      byte multicastCount = reader.ReadByte();
      MulticastLinks.Clear();
      while (MulticastLinks.Count < multicastCount)
      {
        var item = new DomainRulesMulticastLink();
        item.Unpack(reader);
        MulticastLinks.Add(item);
      }
    }

    #endregion

    #region IHasByteLength Members

    /// <summary>
    /// Must match the byte count Pack produces. For example, two downstream entries of n bytes each
    /// and no other entries give 6 + 2n.
    /// </summary>
    public int GetByteLength()
    {
      int len = 0;
      len += 2; // DomainId uint16
      len += 1; // Flags (OltGlobalRulesFlags)
      len += 1; // DownstreamRulesCount byte
      for (int i = 0; i < DownstreamRules.Count; i++)
      {
        len += DownstreamRules[i].GetByteLength();
      }
      len += 1; // UpstreamRulesCount byte
      for (int i = 0; i < UpstreamRules.Count; i++)
      {
        len += UpstreamRules[i].GetByteLength();
      }
      len += 1; // MulticastLinksCount byte
      for (int i = 0; i < MulticastLinks.Count; i++)
      {
        len += MulticastLinks[i].GetByteLength();
      }
      return len;
    }

    #endregion

    #region ICloneable Members

    /// <summary>
    /// Goes through the property setters, so the cloned lists must carry the same bounds as the new
    /// object's lists or the setters throw.
    /// </summary>
    public DeleteOltDomainRulesRequest Clone()
    {
       var item = new DeleteOltDomainRulesRequest();
       item.DomainId = DomainId;
       item.Flags = Flags;
       item.DownstreamRules = DownstreamRules.Clone();
       item.UpstreamRules = UpstreamRules.Clone();
       item.MulticastLinks = MulticastLinks.Clone();
       return item;
    }
    object ICloneable.Clone()
    {
      return Clone();
    }

    #endregion

    #region Conversion Helpers

    /// <summary>
    /// Lists are cloned so the returned message does not share list instances with this request.
    /// </summary>
    public GetOltDomainRulesResponse ToGetResponse()
    {
      var item = new GetOltDomainRulesResponse();
      item.DomainId = DomainId;
      item.Flags = Flags;
      item.DownstreamRules = DownstreamRules.Clone();
      item.UpstreamRules = UpstreamRules.Clone();
      item.MulticastLinks = MulticastLinks.Clone();
      return item;
    }

    public SetOltDomainRulesRequest ToSetRequest()
   {
     var item = new SetOltDomainRulesRequest();
      item.DomainId = DomainId;
      item.Flags = Flags;
      item.DownstreamRules = DownstreamRules.Clone();
      item.UpstreamRules = UpstreamRules.Clone();
      item.MulticastLinks = MulticastLinks.Clone();
      return item;
    }

    #endregion
    /// <summary>
    /// Typed wrapper over the framework result that exposes Request and Response as this message's
    /// concrete types.
    /// </summary>
    public sealed class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result) : base(result)
      {
        // The DomainId check runs only on success; a mismatch throws from the constructor, so the
        // caller never receives a result for a reply that echoes another domain.
        if (IsSuccess)
        {
          if (!Request.DomainId.Equals(Response.DomainId))
          {
    throw new IDFieldMismatchException(string.Format("ID field mismatch! DomainId value was {0}, is now {1}", Request.DomainId, Response.DomainId));
  		    }
        }
      }

      /// <summary>
      /// The cast holds because every Send overload passes this request type to the connection.
      /// </summary>
      public new DeleteOltDomainRulesRequest Request
      {
        get { return (DeleteOltDomainRulesRequest)base.Request; }
      }

      public new DeleteOltDomainRulesResponse Response
      {
        get { return (DeleteOltDomainRulesResponse)base.Response; }
      }
    }

  }

  /// <summary>
  /// Reply half of message 0x194; its whole wire form is the 2-byte DomainId.
  /// </summary>
  public sealed class DeleteOltDomainRulesResponse : PackableBase, IMessageResponse, IEquatable<DeleteOltDomainRulesResponse>
	{
    private UInt16 domainId;

    public DeleteOltDomainRulesResponse()
    {
      domainId = 0;
    }

    public UInt16 DomainId
    {
      get { return domainId; }
      set { domainId = value; }
    }

    #region IMessagePart Members

    UInt16 IMessagePart.MessageID
    {
      get { return 0x194; }
    }

    #endregion

    #region IEquatable<DeleteOltDomainRulesResponse> Members

    public bool Equals(DeleteOltDomainRulesResponse other)
    {
      if (other == null) { return false; }
      return
        (this.DomainId.Equals(other.DomainId));
    }

    #endregion

    #region IPackable Members

    /// <summary>
    /// Writes the only field, so GetByteLength below is a constant 2.
    /// </summary>
    public override void Pack(BinaryWriter writer)
    {
      writer.Write(DomainId);
    }

    public override void Unpack(BinaryReader reader)
    {
      DomainId = reader.ReadUInt16();
    }

    #endregion

    #region IHasByteLength Members

    public int GetByteLength()
    {
      int len = 0;
      len += 2; // DomainId uint16
      return len;
    }

    #endregion

    #region ICloneable Members

    public DeleteOltDomainRulesResponse Clone()
    {
       var item = new DeleteOltDomainRulesResponse();
       item.DomainId = DomainId;
       return item;
    }
    object ICloneable.Clone()
    {
      return Clone();
    }

    #endregion

    #region Conversion Helpers

    /// <summary>
    /// Carries only the domain id over, because that is the only field this reply has.
    /// </summary>
    public GetOltDomainRulesRequest ToGetRequest()
    {
      var item = new GetOltDomainRulesRequest();
      item.DomainId = DomainId;
      return item;
    }

    public SetOltDomainRulesResponse ToSetResponse()
   {
     var item = new SetOltDomainRulesResponse();
      item.DomainId = DomainId;
      return item;
    }

    #endregion
  }
}
