/*
 * Represents the reply to SetOltDomainRulesRequest, whose only payload is the two-byte DomainId
 * that SetOltDomainRulesRequest.SendResult compares against the request. Pack, Unpack and
 * GetByteLength cover just that field, and the To... methods carry it into the related Get request
 * and Delete response.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// Provides an implementation of the SetOltDomainRulesResponse.
  /// </summary>
  public sealed class SetOltDomainRulesResponse : PackableBase, IMessageResponse, IEquatable<SetOltDomainRulesResponse>
  {
    #region fields

    private ushort domainId;

    #endregion fields

    #region constructors

    /// <summary>
    /// Intializes a new instance of the <c>SetOltDomainRulesResponse</c> class.
    /// </summary>
    public SetOltDomainRulesResponse()
    {
      domainId = 0;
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

    #region IMessagePart implementation

    ushort IMessagePart.MessageID
    {
      // Shares message ID 403 with SetOltDomainRulesRequest.
      get { return 403; }
    }

    #endregion IMessagePart implementation

    #region basic value semantics

    public bool Equals(SetOltDomainRulesResponse other)
    {
      if (other == null)
        return false;
      // Equality rests on DomainId alone, since it is the only field.
      return ((this.DomainId.Equals(other.DomainId)));
    }

    #endregion basic value semantics

    #region PackableBase Implementation

    /// <summary>
    /// Writes DomainId as a little-endian ushort, which is the 2 bytes GetByteLength reports;
    /// Unpack reads it back with ReadUInt16.
    /// </summary>
    public override void Pack(BinaryWriter writer)
    {
      writer.Write(DomainId);
    }

    public override void Unpack(BinaryReader reader)
    {
      DomainId = reader.ReadUInt16();
    }

    public int GetByteLength()
    {
      int result = 0;

      result += 2;

      return result;
    }

    #endregion PackableBase Implementation

    #region ICloneable Implementation

    public SetOltDomainRulesResponse Clone()
    {
      SetOltDomainRulesResponse result = new SetOltDomainRulesResponse();
      result.DomainId = this.DomainId;
      return result;
    }

    object System.ICloneable.Clone()
    {
      return Clone();
    }

    #endregion ICloneable Implementation

    #region dependent message translation

    /// <summary>
    /// Only DomainId is carried over; ToDeleteResponse below does the same for a
    /// DeleteOltDomainRulesResponse.
    /// </summary>
    public GetOltDomainRulesRequest ToGetRequest()
    {
      GetOltDomainRulesRequest result = new GetOltDomainRulesRequest();
      result.DomainId = this.DomainId;
      return result;
    }

    public DeleteOltDomainRulesResponse ToDeleteResponse()
    {
      DeleteOltDomainRulesResponse result = new DeleteOltDomainRulesResponse();
      result.DomainId = this.DomainId;
      return result;
    }
    #endregion dependent message translation

    #endregion public members
  }
}
