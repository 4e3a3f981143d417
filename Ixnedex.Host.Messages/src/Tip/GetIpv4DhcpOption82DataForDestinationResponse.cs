/*
 * Response half of message 502, which carries DHCP option 82 data for a destination. Field
 * storage, byte layout, length and equality all come from the base class; this type adds its
 * message ID, a typed Clone, and conversion into a matching set request.
 */
using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip {
  public class GetIpv4DhcpOption82DataForDestinationResponse : GetIpv4DhcpOption82DataForDestinationResponseBase, IMessageResponse, IEquatable<GetIpv4DhcpOption82DataForDestinationResponse> {

    public GetIpv4DhcpOption82DataForDestinationResponse()
      : base() {
    }

    /// <summary>
    /// Returns 502, the same ID that GetIpv4DhcpOption82DataForDestinationRequest reports.
    /// </summary>
    ushort IMessagePart.MessageID {
      get {
        return 502;
      }
    }


    public bool Equals(GetIpv4DhcpOption82DataForDestinationResponse other) {
      if(other == null) {
        return false;
      }
      return base.Equals(other);
    }

    public override void Pack(BinaryWriter writer) {

      base.Pack(writer);

    }

    public override void Unpack(BinaryReader reader) {

      base.Unpack(reader);

    } // END public override void Unpack( BinaryReader reader ) {

    public override int GetByteLength() {
      int rslt = base.GetByteLength();
      return rslt;
    }

    public new GetIpv4DhcpOption82DataForDestinationResponse Clone() {
      GetIpv4DhcpOption82DataForDestinationResponse rtnVal = new GetIpv4DhcpOption82DataForDestinationResponse();
      rtnVal.DestID = DestID;
      // Data is cloned, so the copy and this response can be edited independently.
      rtnVal.Data = Data.Clone();
      return rtnVal;
    }

    object ICloneable.Clone() {
      return Clone();
    }

    /// <summary>
    /// Builds a set request with the same DestID and a cloned Data, so editing the request leaves
    /// this response unchanged.
    /// </summary>
    public SetIpv4DhcpOption82DataForDestinationRequest ToSetRequest() {
      SetIpv4DhcpOption82DataForDestinationRequest req = new SetIpv4DhcpOption82DataForDestinationRequest();
      req.DestID = DestID;
      req.Data = Data.Clone();
      return req;
    }



  }

}
