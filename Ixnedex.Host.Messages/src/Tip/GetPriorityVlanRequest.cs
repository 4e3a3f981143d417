/*
 * Builds the 0x7D request keyed by a Link MAC address and sends it over an OltCommunication, each
 * time with a fresh GetPriorityVlanResponse for the reply to fill. Every send overload returns the
 * nested SendResult, whose constructor rejects a successful reply whose Link differs from the one
 * sent. The Send forms call ThrowErrorExceptions after the matching TrySend, and serialization and
 * equality are left to the base class. Clone and ToSetResponse build new messages from
 * Link.Clone().
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// ID: 0x7D - Request Message
    /// </summary>
    public class GetPriorityVlanRequest : GetPriorityVlanRequestBase, IMessageRequest, IEquatable<GetPriorityVlanRequest>
    {
        #region Constructors

        public GetPriorityVlanRequest()
            : base()
        {
        }

        /// <summary>
        /// Link is the only field set here, and it is also the ID field that the reply must echo.
        /// </summary>
        public GetPriorityVlanRequest( MacAddress link )
            : this()
        {
            Link = link;
        }

        #endregion //Constructors

        #region Properties

        /// <summary>
        /// Explicit implementation, so 0x7D is visible only through an IMessagePart reference;
        /// GetPriorityVlanResponse reports the same ID.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x7D; } }

        #endregion
        #region Send Functions

        /// <summary>
        /// Can still throw, because SendResult raises IDFieldMismatchException when a successful
        /// reply carries a different Link.
        /// </summary>
        public SendResult TrySend( OltCommunication olt )
        {
            return new SendResult( olt.Send( this, new GetPriorityVlanResponse() ) );
        }

        /// <summary>
        /// Runs the same exchange as TrySend, then ThrowErrorExceptions turns any error recorded in
        /// the result into an exception.
        /// </summary>
        public SendResult Send( OltCommunication olt )
        {
            var result = TrySend( olt );
            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// The timeout overloads pass the limit straight to olt.Send, and the TimeSpan and
        /// millisecond forms differ only in unit.
        /// </summary>
        public SendResult TrySend( OltCommunication olt, TimeSpan timeout )
        {
            return new SendResult( olt.Send( this, new GetPriorityVlanResponse(), timeout ) );
        }

        public SendResult Send( OltCommunication olt, TimeSpan timeout )
        {
            var result = TrySend( olt, timeout );
            result.ThrowErrorExceptions();

            return result;
        }

        public SendResult TrySend( OltCommunication olt, int timeoutMs )
        {
            return new SendResult( olt.Send( this, new GetPriorityVlanResponse(), timeoutMs ) );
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
        public bool Equals( GetPriorityVlanRequest other )
        {
            if( other == null ) return false;
            return base.Equals( other );
        }

        /// <summary>
        /// Pack, Unpack and GetByteLength only delegate, so the request's byte layout is defined in
        /// the base class.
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

        public GetPriorityVlanRequest Clone()
        {
            var result = new GetPriorityVlanRequest();

            result.Link = this.Link.Clone();

            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// The resulting SetPriorityVlanResponse holds only a cloned Link; none of the priority
        /// values are filled.
        /// </summary>
        public SetPriorityVlanResponse ToSetResponse()
        {
            var response = new SetPriorityVlanResponse();

            response.Link = this.Link.Clone();

            return response;
        }

        #endregion

        #region Send Result
        /// <summary>
        /// The Link check runs only when IsSuccess is true; for example, a request for one MAC
        /// address answered with another throws here rather than handing back mismatched data.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult( SendMessageResponse result )
                : base( result )
            {
                if( this.IsSuccess && !this.Request.Link.Equals( this.Response.Link ) )
                {
                    throw new IDFieldMismatchException( string.Format( "ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link ) );
                }
            }
        
            /// <summary>
            /// Hides the base Request with a cast; an object of another type makes the getter throw
            /// InvalidCastException.
            /// </summary>
            public new GetPriorityVlanRequest Request
            {
                get { return (GetPriorityVlanRequest)base.Request; }
            }

            public new GetPriorityVlanResponse Response
            {
                get { return (GetPriorityVlanResponse)base.Response; }
            }
        }
        #endregion
    }
}
