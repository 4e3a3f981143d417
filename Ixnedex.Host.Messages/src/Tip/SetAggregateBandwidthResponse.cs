/*
 * Acknowledges message 371 and carries only the port inherited from
 * GetAggregateBandwidthRequestBase. Packing, unpacking, length and equality all defer to the base,
 * so the wire form is the base's 8-byte port. ToGetRequest turns this reply into a get request for
 * the same port.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  public class SetAggregateBandwidthResponse  : GetAggregateBandwidthRequestBase, IMessageResponse  , IEquatable<SetAggregateBandwidthResponse>
  {
    public SetAggregateBandwidthResponse()
    { }

    #region IMessagePart Implementation
    ushort IMessagePart.MessageID { get { return 371; } }
    #endregion


    #region IEquatable<SetAggregateBandwidthResponse> Members

    public bool Equals(SetAggregateBandwidthResponse other)
    {
      if (other == null) return false;
      // Overload resolution picks the base's typed Equals, so only Port is compared.
      return base.Equals(other);
    }

    #endregion

    #region IBytePackable Members

    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);
    }

    public override void Unpack(BinaryReader reader)
    {
      base.Unpack(reader);
    }

    public override int GetByteLength()
    {
      int length = base.GetByteLength();
      return length;
    }

    #endregion

    #region ICloneable Members

    public SetAggregateBandwidthResponse Clone()
    {
      SetAggregateBandwidthResponse clone = new SetAggregateBandwidthResponse();
      // Only Port is copied, which is all this type carries.
      clone.Port = (PortLabel) Port.Clone();
      return clone;
    }

    object System.ICloneable.Clone()
    {
      return Clone();
    }

    #endregion

    public GetAggregateBandwidthRequest ToGetRequest()
    {
      GetAggregateBandwidthRequest request = new GetAggregateBandwidthRequest();
      // The port is cloned so the new request never shares its PortLabel with this response.
      request.Port = (PortLabel) Port.Clone();
      return request;
    }
  }
}
