/*
 * Response to message 164 that carries only the Onu inherited from GetOnuVlanOptionsRequestBase,
 * so it packs and unpacks as that one 6-byte address. Clone and ToGetRequest copy Onu through
 * MacAddress.Clone; ToGetRequest backs the descriptor's response converter to message 163.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;



namespace Ixnedex.Host.Messages.Version1
{
  public class SetOnuVlanOptionsResponse : GetOnuVlanOptionsRequestBase,  Ixnedex.Host.MessageFramework.IMessageResponse,  IEquatable<SetOnuVlanOptionsResponse> {

    public SetOnuVlanOptionsResponse() {
    }


    //
    // Custom property for a MessageID.
    //

    ushort IMessagePart.MessageID {
      // Must agree with the 164 used by SetOnuVlanOptionsRequest and its descriptor.
      get { return 164; }
    }



    //
    // Equality implementations
    //


    public bool Equals( SetOnuVlanOptionsResponse other ) {
      if( ( (object)other ) == null )
        return( false );

      return( base.Equals( other ) );
    }


    //
    // IPackable Framework Methods
    //

    public override void Pack(  BinaryWriter writer ) {
      base.Pack( writer );
    }

    public override void Unpack(  BinaryReader reader ) {
      base.Unpack( reader );
    }

    public override int GetByteLength() {
      int length = base.GetByteLength();

      return( length );
    }


    //
    // ICloneable framework methods
    //

    public SetOnuVlanOptionsResponse Clone() {
      SetOnuVlanOptionsResponse copy = new SetOnuVlanOptionsResponse();

      // Cloned so the copy and this response do not share one MacAddress instance.
      copy.Onu = this.Onu.Clone();

      return( copy );
    }

    object ICloneable.Clone() {
      return( Clone() );
    }



    public GetOnuVlanOptionsRequest ToGetRequest() {
      GetOnuVlanOptionsRequest req = new GetOnuVlanOptionsRequest();

      // The get request needs only the ID field, so Onu is the only value carried over.
      req.Onu = this.Onu.Clone();

      return( req );
    }
  }
}
