/*
 * Serves as the reply to message 154, carrying only a link MAC address inherited from
 * GetLinkOamRateControlRequestBase, so its wire form and 6-byte length are exactly the base's. It
 * adds the message ID, typed equality, cloning, and conversion into a Get request that
 * SetLinkOamRateControlDescriptor uses as its response converter.
 */
using System;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
  public class SetLinkOamRateControlResponse : GetLinkOamRateControlRequestBase, IMessageResponse, IEquatable<SetLinkOamRateControlResponse>, ICloneable
  {
    #region Constructors

    public SetLinkOamRateControlResponse() : base() { }

    #endregion // Constructors

    #region IMessagePart Members

    ushort IMessagePart.MessageID { get { return 154; } }

    #endregion // IMessagePart Members

    #region Public Methods

    /// <summary>
    /// Null gives false; otherwise only the inherited Link is compared.
    /// </summary>
    public bool Equals(SetLinkOamRateControlResponse other)
    {
      if(other == null)
      {
        return false;
      }
      return base.Equals(other);
    }

    #region IPackable Members

    public override void Pack(System.IO.BinaryWriter writer)
    {
      base.Pack(writer);
    }

    public override void Unpack(System.IO.BinaryReader reader)
    {
      base.Unpack(reader);
    }

    #endregion // IPackable Members

    #region IHasByteLength Members

    public override int GetByteLength()
    {
      int length = base.GetByteLength();


      return length;
    }

    #endregion // IHasByteLength Members

    #region ICloneable Members

    /// <summary>
    /// The copy gets its Link from MacAddress.Clone instead of reusing this instance's field.
    /// </summary>
    public SetLinkOamRateControlResponse Clone()
    {
      SetLinkOamRateControlResponse clone = new SetLinkOamRateControlResponse();
      clone.Link = this.Link.Clone();
      return clone;
    }

    object ICloneable.Clone() { return Clone(); }

    #endregion ICloneable Members

    #region ToOtherMessage methods

    /// <summary>
    /// Builds a Get request naming the same link, again through MacAddress.Clone; there are no rate
    /// fields to carry over.
    /// </summary>
    public GetLinkOamRateControlRequest ToGetRequest()
    {
      GetLinkOamRateControlRequest request = new GetLinkOamRateControlRequest();
      request.Link = this.Link.Clone();
      return request;
    }

    #endregion ToOtherMessage methods

    #endregion // Public Methods
  } // class SetLinkOamRateControlResponse
} // namespace Ixnedex.Host.Messages.Tip
