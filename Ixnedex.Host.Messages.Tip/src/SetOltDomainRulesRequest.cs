/*
 * Represents a request that sets an OLT domain's rules: a domain ID, a one-byte flags value, and
 * three lists holding downstream rules, upstream rules and multicast links. Pack and Unpack handle
 * these fields in one fixed order, with a one-byte entry count before each list. GetByteLength
 * adds up the same layout, so these three methods must change together. Send hands the request and
 * a new SetOltDomainRulesResponse to an OltCommunication and wraps the outcome in SendResult,
 * which checks that the response carries the request's DomainId. Clone and the To... methods copy
 * the fields into a new instance or into the related Get and Delete messages.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// Provides an implementation of the SetOltDomainRulesRequest.
  /// </summary>
  public sealed class SetOltDomainRulesRequest : PackableBase, IMessageRequest, IEquatable<SetOltDomainRulesRequest>
  {
    #region fields

    private ushort domainId;
    private OltGlobalRulesFlags flags;
    private Ixnedex.Host.MessageFramework.BoundedList<OltRuleEntry> downstreamRules;
    private Ixnedex.Host.MessageFramework.BoundedList<OltRuleEntry> upstreamRules;
    private Ixnedex.Host.MessageFramework.BoundedList<DomainRulesMulticastLink> multicastLinks;

    #endregion fields

    #region constructors

    /// <summary>
    /// Intializes a new instance of the <c>SetOltDomainRulesRequest</c> class.
    /// </summary>
    public SetOltDomainRulesRequest()
    {
      domainId = 0;
      flags = OltGlobalRulesFlags.None;
      // Each list is created with fixed bounds here, and the list setters below compare any
      // replacement against them, so these arguments also decide what later assignments must use.
      downstreamRules = new BoundedList<OltRuleEntry>(-1, 16);
      upstreamRules = new BoundedList<OltRuleEntry>(-1, 16);
      multicastLinks = new BoundedList<DomainRulesMulticastLink>(-1, 4);
    }

    #endregion constructors

    #region public members

    #region DomainId property

    public ushort DomainId
    {
      get { return domainId; }
      set { domainId = value; }
    }

    #endregion DomainId property
    #region Flags property

    public OltGlobalRulesFlags Flags
    {
      get { return flags; }
      set { flags = value; }
    }

    #endregion Flags property

    #region DownstreamRulesCount property

    /// <summary>
    /// The count is cast to byte because Pack writes it as a single byte; under C#'s default
    /// unchecked context a count above 255 would wrap, so 256 becomes 0.
    /// </summary>
    public byte DownstreamRulesCount
    {
      get { return (byte)DownstreamRules.Count; }
    }
    #endregion DownstreamRulesCount property
    #region DownstreamRules property

    public BoundedList<OltRuleEntry> DownstreamRules
    {
      get
      {
        return downstreamRules;
      }
      set
      {
        // The setter rejects null and requires a replacement list to have the same MinimumEntries
        // and MaximumEntries as the current one, so the bounds set in the constructor stay in
        // force after any assignment.
        if (value == null)
          throw new ArgumentNullException();
        if ((value.MinimumEntries != downstreamRules.MinimumEntries) ||
            (value.MaximumEntries != downstreamRules.MaximumEntries))
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        downstreamRules = value;
      }
    }

    #endregion DownstreamRules property
    #region UpstreamRulesCount property

    public byte UpstreamRulesCount
    {
      get { return (byte)UpstreamRules.Count; }
    }
    #endregion UpstreamRulesCount property
    #region UpstreamRules property

    public BoundedList<OltRuleEntry> UpstreamRules
    {
      get
      {
        return upstreamRules;
      }
      set
      {
        // Applies the same null and bounds checks as the DownstreamRules setter.
        if (value == null)
          throw new ArgumentNullException();
        if ((value.MinimumEntries != upstreamRules.MinimumEntries) ||
            (value.MaximumEntries != upstreamRules.MaximumEntries))
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        upstreamRules = value;
      }
    }

    #endregion UpstreamRules property
    #region MulticastLinksCount property

    public byte MulticastLinksCount
    {
      get { return (byte)MulticastLinks.Count; }
    }
    #endregion MulticastLinksCount property
    #region MulticastLinks property

    public BoundedList<DomainRulesMulticastLink> MulticastLinks
    {
      get
      {
        return multicastLinks;
      }
      set
      {
        // Applies the same null and bounds checks as the DownstreamRules setter.
        if (value == null)
          throw new ArgumentNullException();
        if ((value.MinimumEntries != multicastLinks.MinimumEntries) ||
            (value.MaximumEntries != multicastLinks.MaximumEntries))
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        multicastLinks = value;
      }
    }

    #endregion MulticastLinks property

    #region IMessagePart implementation

    ushort IMessagePart.MessageID
    {
      // The request and SetOltDomainRulesResponse both report message ID 403.
      get { return 403; }
    }

    #endregion IMessagePart implementation

    #region Send methods

    /// <summary>
    /// A new, empty SetOltDomainRulesResponse is passed to olt.Send along with this request; the
    /// two overloads below differ only in forwarding a TimeSpan or a millisecond timeout.
    /// </summary>
    public SendResult Send(OltCommunication olt)
    {
      return new SendResult(olt.Send(this, new SetOltDomainRulesResponse()));
    }

    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new SetOltDomainRulesResponse(), timeout));
    }

    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
      return new SendResult(olt.Send(this, new SetOltDomainRulesResponse(), timeoutMs));
    }

    #endregion Send methods

    #region basic value semantics

    /// <summary>
    /// The lists are compared with EntriesEqual rather than by reference equality of the list
    /// objects, while DomainId and Flags are compared by value.
    /// </summary>
    public bool Equals(SetOltDomainRulesRequest other)
    {
      if (other == null)
        return false;
      return ((this.DomainId.Equals(other.DomainId)) &&
              (this.Flags.Equals(other.Flags)) &&
              (DownstreamRules.EntriesEqual(other.DownstreamRules)) &&
              (UpstreamRules.EntriesEqual(other.UpstreamRules)) &&
              (MulticastLinks.EntriesEqual(other.MulticastLinks)));
    }

    #endregion basic value semantics

    #region PackableBase Implementation

    /// <summary>
    /// The wire layout is DomainId as a two-byte little-endian ushort, then Flags as one byte, then
    /// each list as a one-byte count followed by its packed entries: downstream first, then
    /// upstream, then multicast links.
    /// </summary>
    public override void Pack(BinaryWriter writer)
    {
      writer.Write(DomainId);
      writer.Write((byte)Flags);
      writer.Write(DownstreamRulesCount);
      for (int i = 0; i < DownstreamRules.Count; ++i)
        DownstreamRules[i].Pack(writer);

      writer.Write(UpstreamRulesCount);
      for (int i = 0; i < UpstreamRules.Count; ++i)
        UpstreamRules[i].Pack(writer);

      writer.Write(MulticastLinksCount);
      for (int i = 0; i < MulticastLinks.Count; ++i)
        MulticastLinks[i].Pack(writer);

    }

    /// <summary>
    /// Fields are read in exactly the order Pack writes them; each list is cleared and refilled in
    /// place rather than replaced, so it keeps the bounds the constructor gave it, and a count byte
    /// of 0 leaves the list empty.
    /// </summary>
    public override void Unpack(BinaryReader reader)
    {
      DomainId = reader.ReadUInt16();
      Flags = (OltGlobalRulesFlags)reader.ReadByte();
      byte itemCount;

      itemCount = reader.ReadByte();
      DownstreamRules.Clear();
      // The loop runs until the list holds itemCount entries, and each entry's own Unpack takes
      // its bytes from the reader, so entry sizes need not be known here.
      while (DownstreamRules.Count < itemCount)
      {
        OltRuleEntry item = new OltRuleEntry();
        item.Unpack(reader);
        DownstreamRules.Add(item);
      }

      itemCount = reader.ReadByte();
      UpstreamRules.Clear();
      while (UpstreamRules.Count < itemCount)
      {
        OltRuleEntry item = new OltRuleEntry();
        item.Unpack(reader);
        UpstreamRules.Add(item);
      }

      itemCount = reader.ReadByte();
      MulticastLinks.Clear();
      while (MulticastLinks.Count < itemCount)
      {
        DomainRulesMulticastLink item = new DomainRulesMulticastLink();
        item.Unpack(reader);
        MulticastLinks.Add(item);
      }

    }

    /// <summary>
    /// The result mirrors Pack: 2 bytes for DomainId, 1 for Flags and 1 for each of the three count
    /// bytes, plus every entry's own length; with all lists empty it is 2 + 1 + 1 + 1 + 1 = 6.
    /// </summary>
    public int GetByteLength()
    {
      int result = 0;

      result += 2;
      result += 1;
      result += 1;
      for (int i = 0; i < DownstreamRules.Count; ++i)
        result += DownstreamRules[i].GetByteLength();
      result += 1;
      for (int i = 0; i < UpstreamRules.Count; ++i)
        result += UpstreamRules[i].GetByteLength();
      result += 1;
      for (int i = 0; i < MulticastLinks.Count; ++i)
        result += MulticastLinks[i].GetByteLength();

      return result;
    }

    #endregion PackableBase Implementation

    #region ICloneable Implementation

    /// <summary>
    /// The copy is built through the public setters, so each cloned list must pass the same null
    /// and bounds checks as any other assignment.
    /// </summary>
    public SetOltDomainRulesRequest Clone()
    {
      SetOltDomainRulesRequest result = new SetOltDomainRulesRequest();
      result.DomainId = this.DomainId;
      result.Flags = this.Flags;
      result.DownstreamRules = this.DownstreamRules.Clone();
      result.UpstreamRules = this.UpstreamRules.Clone();
      result.MulticastLinks = this.MulticastLinks.Clone();
      return result;
    }

    /// <summary>
    /// This explicit ICloneable implementation forwards to the typed Clone.
    /// </summary>
    object System.ICloneable.Clone()
    {
      return Clone();
    }

    #endregion ICloneable Implementation

    #region dependent message translation

    /// <summary>
    /// Copies every field into a GetOltDomainRulesResponse, passing each list through its Clone;
    /// ToDeleteRequest below does the same for a DeleteOltDomainRulesRequest.
    /// </summary>
    public GetOltDomainRulesResponse ToGetResponse()
    {
      GetOltDomainRulesResponse result = new GetOltDomainRulesResponse();
      result.DomainId = this.DomainId;
      result.Flags = this.Flags;
      result.DownstreamRules = this.DownstreamRules.Clone();
      result.UpstreamRules = this.UpstreamRules.Clone();
      result.MulticastLinks = this.MulticastLinks.Clone();
      return result;
    }

    public DeleteOltDomainRulesRequest ToDeleteRequest()
    {
      DeleteOltDomainRulesRequest result = new DeleteOltDomainRulesRequest();
      result.DomainId = this.DomainId;
      result.Flags = this.Flags;
      result.DownstreamRules = this.DownstreamRules.Clone();
      result.UpstreamRules = this.UpstreamRules.Clone();
      result.MulticastLinks = this.MulticastLinks.Clone();
      return result;
    }
    #endregion dependent message translation

    #endregion public members

    #region public classes

    /// <summary>
    /// Contains the results of sending a SetOltDomainRulesRequest message.
    /// </summary>
    public sealed class SendResult : SendMessageResponse
    {
      /// <summary>
      /// When the send reports success, the response's DomainId must equal the request's, or the
      /// constructor throws IDFieldMismatchException; a request of 5 with a response of 7 gives
      /// "DomainId value was 5, is now 7". Unsuccessful results skip this check.
      /// </summary>
      internal SendResult(SendMessageResponse result)
        : base(result)
      {
        if (base.IsSuccess)
        {
          if (!Request.DomainId.Equals(Response.DomainId))
          {
            throw new IDFieldMismatchException(string.Format("ID field mismatch! DomainId value was {0}, is now {1}", Request.DomainId, Response.DomainId));
          }
        }
      }

/// <summary>
/// These members hide the base Request and Response and cast them to this message's request and
/// response types.
/// </summary>
public new SetOltDomainRulesRequest Request
      {
        get { return (SetOltDomainRulesRequest)base.Request; }
      }
      public new SetOltDomainRulesResponse Response
      {
        get { return (SetOltDomainRulesResponse)base.Response; }
      }
    }

    #endregion public classes
  }
}
