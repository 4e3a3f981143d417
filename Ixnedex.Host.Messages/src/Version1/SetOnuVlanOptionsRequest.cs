/*
 * Request for message 164 that reuses all four fields and the 10-byte wire layout of
 * GetOnuVlanOptionsResponseBase unchanged. Each TrySend overload passes this request and a fresh
 * SetOnuVlanOptionsResponse to OltCommunication.Send and wraps the result in SendResult, which
 * checks that the returned Onu matches the one sent. Send does the same and then calls
 * ThrowErrorExceptions, while TrySend leaves error checks to the caller. Clone and ToGetResponse
 * copy every field, cloning Onu so the copy does not share the MacAddress instance.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;



namespace Ixnedex.Host.Messages.Version1
{
  public class SetOnuVlanOptionsRequest : GetOnuVlanOptionsResponseBase,  Ixnedex.Host.MessageFramework.IMessageRequest,  IEquatable<SetOnuVlanOptionsRequest> {
    public class SendResult : SendMessageResponse {
      internal SendResult( SendMessageResponse result ) : base( result ) {
        // Checked only on success; a mismatched Onu throws from this constructor, so even TrySend
        // throws in that case.
        if( IsSuccess && ! Request.Onu.Equals( Response.Onu ) ) {
          throw new IDFieldMismatchException( string.Format( "ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu ) );
        }
      }

      new public SetOnuVlanOptionsRequest Request {
        // The casts rely on TrySend having paired this request type with a
        // SetOnuVlanOptionsResponse.
        get { return( (SetOnuVlanOptionsRequest)base.Request ); }
      }

      new public SetOnuVlanOptionsResponse Response {
        get { return( (SetOnuVlanOptionsResponse)base.Response ); }
      }
    }





    /// <summary>
    /// The implicit base constructor gives Onu a new MacAddress and sets the other fields to zero
    /// and false.
    /// </summary>
    public SetOnuVlanOptionsRequest() {
    }

    public SetOnuVlanOptionsRequest( MacAddress onu,  ushort altEthType,  bool useUp,  bool useDown ) : this() {
      this.Onu = onu;
      this.AltEthType = altEthType;
      this.UseUp = useUp;
      this.UseDown = useDown;
    }

    /// <summary>
    /// Explicit interface member, reachable only through IMessagePart; it must agree with the 164
    /// in SetOnuVlanOptionsDescriptor.
    /// </summary>
    ushort IMessagePart.MessageID {
      get { return 164; }
    }


    //
    // Default Send implementations
    //

    public SendResult TrySend( OltCommunication olt ) {
      // A new empty response object is made for every call.
      return new SendResult( olt.Send( this,  new SetOnuVlanOptionsResponse() ) );
    }

    public SendResult Send( OltCommunication olt ) {
      SendResult result = TrySend( olt );
      // The result is built first, so an ID mismatch is thrown before any error exception.
      result.ThrowErrorExceptions();
      return( result );
    }


    public SendResult TrySend( OltCommunication olt,  TimeSpan timeout ) {
      return new SendResult( olt.Send( this,  new SetOnuVlanOptionsResponse(),  timeout ) );
    }

    public SendResult Send( OltCommunication olt,  TimeSpan timeout ) {
      SendResult result = TrySend( olt,  timeout );
      result.ThrowErrorExceptions();
      return( result );
    }

    /// <summary>
    /// Same as the TimeSpan overload, with the timeout given in milliseconds.
    /// </summary>
    public SendResult TrySend( OltCommunication olt,  int timeoutMs ) {
      return new SendResult( olt.Send( this,  new SetOnuVlanOptionsResponse(),  timeoutMs ) );
    }

    public SendResult Send( OltCommunication olt,  int timeoutMs ) {
      SendResult result = TrySend( olt,  timeoutMs );
      result.ThrowErrorExceptions();
      return( result );
    }


    //
    // Equality implementations
    //

    public bool Equals( SetOnuVlanOptionsRequest other ) {
      if( ( (object)other ) == null )
        return( false );

      // No fields are added here, so equality is the base class comparison.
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

    public SetOnuVlanOptionsRequest Clone() {
      SetOnuVlanOptionsRequest copy = new SetOnuVlanOptionsRequest();

      // Onu is cloned; the ushort and bool values are copied directly.
      copy.Onu = Onu.Clone();
      copy.AltEthType = AltEthType;
      copy.UseUp = UseUp;
      copy.UseDown = UseDown;

      return( copy );
    }

    object ICloneable.Clone() {
      return( Clone() );
    }



    /// <summary>
    /// Used by the request converter in SetOnuVlanOptionsDescriptor.
    /// </summary>
    public GetOnuVlanOptionsResponse ToGetResponse() {
      GetOnuVlanOptionsResponse resp = new GetOnuVlanOptionsResponse();

      resp.Onu = this.Onu.Clone();
      resp.AltEthType = this.AltEthType;
      resp.UseUp = this.UseUp;
      resp.UseDown = this.UseDown;

      return( resp );
    }
  }
}
