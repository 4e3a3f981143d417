/*
 * Request for message 126 that reuses the seven fields and wire layout of
 * GetPriorityVlanResponseBase without adding any. Each TrySend overload passes this request and a
 * fresh SetPriorityVlanResponse to OltCommunication.Send and wraps the result in SendResult, which
 * checks that the returned Link matches the one sent. Send does the same and then calls
 * ThrowErrorExceptions, while TrySend leaves error checks to the caller. Clone and ToGetResponse
 * copy every field, cloning Link so the copy does not share that instance.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

using OltCommunicationLib;



namespace Ixnedex.Host.Messages.Version1
{
  public class SetPriorityVlanRequest : GetPriorityVlanResponseBase,  Ixnedex.Host.MessageFramework.IMessageRequest,  IEquatable<SetPriorityVlanRequest> {
    public class SendResult : SendMessageResponse {
      internal SendResult( SendMessageResponse result ) : base( result ) {
        // Checked only on success; a mismatched Link throws from this constructor, so even TrySend
        // throws in that case.
        if( IsSuccess && ! Request.Link.Equals( Response.Link ) ) {
          throw new IDFieldMismatchException( string.Format( "ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link ) );
        }
      }

      new public SetPriorityVlanRequest Request {
        // The casts rely on TrySend having paired this request type with a
        // SetPriorityVlanResponse.
        get { return( (SetPriorityVlanRequest)base.Request ); }
      }

      new public SetPriorityVlanResponse Response {
        get { return( (SetPriorityVlanResponse)base.Response ); }
      }
    }





    public SetPriorityVlanRequest() {
    }

    /// <summary>
    /// Each value is assigned through its property, so any setter rules in the base class apply
    /// here as well.
    /// </summary>
    public SetPriorityVlanRequest( LogLink link,  ushort netVid,  TosCos upCos,  PriSelect priSelect,  TosCos minPri,  TosCos maxPri,  bool transmitNonTos ) : this() {
      this.Link = link;
      this.NetVid = netVid;
      this.UpCos = upCos;
      this.PriSelect = priSelect;
      this.MinPri = minPri;
      this.MaxPri = maxPri;
      this.TransmitNonTos = transmitNonTos;
    }

    /// <summary>
    /// Explicit interface member, reachable only through IMessagePart; it must agree with the 126
    /// in SetPriorityVlanDescriptor.
    /// </summary>
    ushort IMessagePart.MessageID {
      get { return 126; }
    }


    //
    // Default Send implementations
    //

    public SendResult TrySend( OltCommunication olt ) {
      // A new empty response object is made for every call.
      return new SendResult( olt.Send( this,  new SetPriorityVlanResponse() ) );
    }

    public SendResult Send( OltCommunication olt ) {
      SendResult result = TrySend( olt );
      // The result is built first, so an ID mismatch is thrown before any error exception.
      result.ThrowErrorExceptions();
      return( result );
    }


    public SendResult TrySend( OltCommunication olt,  TimeSpan timeout ) {
      return new SendResult( olt.Send( this,  new SetPriorityVlanResponse(),  timeout ) );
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
      return new SendResult( olt.Send( this,  new SetPriorityVlanResponse(),  timeoutMs ) );
    }

    public SendResult Send( OltCommunication olt,  int timeoutMs ) {
      SendResult result = TrySend( olt,  timeoutMs );
      result.ThrowErrorExceptions();
      return( result );
    }


    //
    // Equality implementations
    //

    public bool Equals( SetPriorityVlanRequest other ) {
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
      // No fields are added, so the length is the base class length.
      int length = base.GetByteLength();

      return( length );
    }


    //
    // ICloneable framework methods
    //

    public SetPriorityVlanRequest Clone() {
      SetPriorityVlanRequest copy = new SetPriorityVlanRequest();

      // Link is cloned; the remaining six values are assigned as they are.
      copy.Link = Link.Clone();
      copy.NetVid = NetVid;
      copy.UpCos = UpCos;
      copy.PriSelect = PriSelect;
      copy.MinPri = MinPri;
      copy.MaxPri = MaxPri;
      copy.TransmitNonTos = TransmitNonTos;

      return( copy );
    }

    object ICloneable.Clone() {
      return( Clone() );
    }



    /// <summary>
    /// Used by the request converter in SetPriorityVlanDescriptor.
    /// </summary>
    public GetPriorityVlanResponse ToGetResponse() {
      GetPriorityVlanResponse resp = new GetPriorityVlanResponse();

      resp.Link = this.Link.Clone();
      resp.NetVid = this.NetVid;
      resp.UpCos = this.UpCos;
      resp.PriSelect = this.PriSelect;
      resp.MinPri = this.MinPri;
      resp.MaxPri = this.MaxPri;
      resp.TransmitNonTos = this.TransmitNonTos;

      return( resp );
    }
  }
}
