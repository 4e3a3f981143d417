/*
 * Response to message 126 that carries only the Link inherited from GetPriorityVlanRequestBase and
 * adds no fields, so packing, unpacking, length and equality all defer to that base. Clone and
 * ToGetRequest copy Link through its Clone method; ToGetRequest backs the descriptor's response
 * converter to message 125.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

using OltCommunicationLib;



namespace Ixnedex.Host.Messages.Version1
{
  public class SetPriorityVlanResponse : GetPriorityVlanRequestBase,  Ixnedex.Host.MessageFramework.IMessageResponse,  IEquatable<SetPriorityVlanResponse> {

    public SetPriorityVlanResponse() {
    }


    //
    // Custom property for a MessageID.
    //

    ushort IMessagePart.MessageID {
      // Must agree with the 126 used by SetPriorityVlanRequest and its descriptor.
      get { return 126; }
    }



    //
    // Equality implementations
    //


    public bool Equals( SetPriorityVlanResponse other ) {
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

    public SetPriorityVlanResponse Clone() {
      SetPriorityVlanResponse copy = new SetPriorityVlanResponse();

      // Cloned so the copy and this response do not share one Link instance.
      copy.Link = this.Link.Clone();

      return( copy );
    }

    object ICloneable.Clone() {
      return( Clone() );
    }



    public GetPriorityVlanRequest ToGetRequest() {
      GetPriorityVlanRequest req = new GetPriorityVlanRequest();

      // The get request needs only the ID field, so Link is the only value carried over.
      req.Link = this.Link.Clone();

      return( req );
    }
  }
}
