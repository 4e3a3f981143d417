/*
 * Builds the 0xF0 request that carries a PortLabel Target and sends it over an OltCommunication,
 * each time with a fresh GetOltRstpPassThroughLegacyResponse for the reply to fill. Every send
 * overload goes through the nested SendResult, whose constructor checks that a successful reply
 * echoes the same Target. The Send forms add ThrowErrorExceptions on top of the matching TrySend,
 * while serialization and equality are left entirely to the base class. Clone and ToSetResponse
 * build new messages from Target.Clone().
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// ID: 0xF0 - Request Message
    /// </summary>
    public class GetOltRstpPassThroughLegacyRequest : GetOltRstpPassThroughLegacyRequestBase, IMessageRequest, IEquatable<GetOltRstpPassThroughLegacyRequest>
    {
        #region Constructors

        public GetOltRstpPassThroughLegacyRequest()
            : base()
        {
        }

        /// <summary>
        /// Target is the only field set here, and it is also the ID field that the reply must echo.
        /// </summary>
        public GetOltRstpPassThroughLegacyRequest( PortLabel target )
            : this()
        {
            Target = target;
        }

        #endregion //Constructors

        #region Properties

        /// <summary>
        /// Explicit implementation, so 0xF0 is reachable only through an IMessagePart reference;
        /// the response class reports the same ID.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0xF0; } }

        #endregion
        #region Send Functions

        /// <summary>
        /// Even this Try form can throw, because the SendResult constructor raises
        /// IDFieldMismatchException when a successful reply names a different Target.
        /// </summary>
        public SendResult TrySend( OltCommunication olt )
        {
            return new SendResult( olt.Send( this, new GetOltRstpPassThroughLegacyResponse() ) );
        }

        /// <summary>
        /// Runs the same exchange as TrySend, then ThrowErrorExceptions turns any error recorded in
        /// the result into an exception before the result is returned.
        /// </summary>
        public SendResult Send( OltCommunication olt )
        {
            var result = TrySend( olt );
            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// The timeout overloads hand the limit straight to olt.Send; the TimeSpan and millisecond
        /// forms differ only in unit.
        /// </summary>
        public SendResult TrySend( OltCommunication olt, TimeSpan timeout )
        {
            return new SendResult( olt.Send( this, new GetOltRstpPassThroughLegacyResponse(), timeout ) );
        }

        public SendResult Send( OltCommunication olt, TimeSpan timeout )
        {
            var result = TrySend( olt, timeout );
            result.ThrowErrorExceptions();

            return result;
        }

        public SendResult TrySend( OltCommunication olt, int timeoutMs )
        {
            return new SendResult( olt.Send( this, new GetOltRstpPassThroughLegacyResponse(), timeoutMs ) );
        }

        public SendResult Send( OltCommunication olt, int timeoutMs )
        {
            var result = TrySend( olt, timeoutMs );
            result.ThrowErrorExceptions();

            return result;
        }

        #endregion
        #region Other Functions

        /// <summary>
        /// A null argument gives false; any other instance is compared by the base class.
        /// </summary>
        public bool Equals( GetOltRstpPassThroughLegacyRequest other )
        {
            if( other == null ) return false;
            return base.Equals( other );
        }

        /// <summary>
        /// Pack, Unpack and GetByteLength add nothing of their own, so the wire layout and its
        /// length are defined in the base class alone.
        /// </summary>
        public override void Pack( BinaryWriter writer )
        {
            base.Pack( writer );
        }

        public override void Unpack( BinaryReader reader )
        {
            base.Unpack( reader );
        }

        public override int GetByteLength()
        {
            var length = base.GetByteLength();

            return length;
        }

        public GetOltRstpPassThroughLegacyRequest Clone()
        {
            var result = new GetOltRstpPassThroughLegacyRequest();

            result.Target = this.Target.Clone();

            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Builds a SetOltRstpPassThroughLegacyResponse that carries only a clone of Target; no
        /// other field is set.
        /// </summary>
        public SetOltRstpPassThroughLegacyResponse ToSetResponse()
        {
            var response = new SetOltRstpPassThroughLegacyResponse();

            response.Target = this.Target.Clone();

            return response;
        }

        #endregion

        #region Send Result
        /// <summary>
        /// Typed view of a finished exchange. The Target check runs only when IsSuccess is true, so
        /// failed results come back without it.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult( SendMessageResponse result )
                : base( result )
            {
                if( this.IsSuccess && !this.Request.Target.Equals( this.Response.Target ) )
                {
                    throw new IDFieldMismatchException( string.Format( "ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target ) );
                }
            }
        
            /// <summary>
            /// Hides the base Request with a cast to this request type; an object of any other type
            /// makes the getter throw InvalidCastException.
            /// </summary>
            public new GetOltRstpPassThroughLegacyRequest Request
            {
                get { return (GetOltRstpPassThroughLegacyRequest)base.Request; }
            }

            public new GetOltRstpPassThroughLegacyResponse Response
            {
                get { return (GetOltRstpPassThroughLegacyResponse)base.Response; }
            }
        }
        #endregion
    }
}
