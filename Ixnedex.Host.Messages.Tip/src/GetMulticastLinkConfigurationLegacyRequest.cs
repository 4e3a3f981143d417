/*
 * Request half of message 260: it carries only the MAC address of the target link and packs to
 * exactly those six bytes. Send hands it to an OLT along with an empty response object for the
 * library to fill, then wraps the outcome in SendResult. SendResult rejects a successful reply
 * whose link differs from the one requested. The request can also be cloned, compared by link, or
 * turned into a Set response that carries a copy of the link.
 */
using System;
using System.IO;

using OltCommunicationLib;
using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetMulticastLinkConfigurationLegacyRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetMulticastLinkConfigurationLegacyRequest>
    {
        /// <summary>
        /// Never null: the constructor creates a fresh MacAddress, and the Link setter rejects
        /// null.
        /// </summary>
        private MacAddress link;

        #region Constructor

        public GetMulticastLinkConfigurationLegacyRequest()
        {
            link = new MacAddress();
        }

        /// <summary>
        /// Runs the default constructor first, then assigns through the setter, so a null link
        /// raises ArgumentNullException.
        /// </summary>
        public GetMulticastLinkConfigurationLegacyRequest( MacAddress link )
            : this()
        {
            Link = link;
        }

        #endregion

        #region Part Properties

        public MacAddress Link
        {
            get { return link; }
            set
            {
                if( value == null )
                {
                    throw new ArgumentNullException();
                }
                link = value;
            }
        }

        #endregion

        #region Send

        /// <summary>
        /// Explicit implementation, so the ID can only be read through IMessagePart; it equals the
        /// descriptor's MessageID.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 260; } }

        /// <summary>
        /// The three overloads differ only in how the timeout is given; each passes a new, empty
        /// response for the reply to be read into.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetMulticastLinkConfigurationLegacyResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetMulticastLinkConfigurationLegacyResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetMulticastLinkConfigurationLegacyResponse(), timeoutMs));
        }

        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// The check runs only when IsSuccess is true, so a failed send never throws here; a
            /// successful reply for a different link raises IDFieldMismatchException while the
            /// result is being constructed.
            /// </summary>
            internal SendResult( SendMessageResponse result )
                : base( result )
            {
                if( IsSuccess && !this.Request.Link.Equals( this.Response.Link ) )
                {
                    throw new IDFieldMismatchException( String.Format( "ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link ) );
                }
            }

            public new GetMulticastLinkConfigurationLegacyRequest Request { get { return (GetMulticastLinkConfigurationLegacyRequest)base.Request; } }
            public new GetMulticastLinkConfigurationLegacyResponse Response { get { return (GetMulticastLinkConfigurationLegacyResponse)base.Response; } }
        }

        #endregion

        #region Equals

        public bool Equals( GetMulticastLinkConfigurationLegacyRequest other )
        {
            if( (Object)other == null )
            {
                return false;
            }

            return this.Link.Equals( other.Link );
        }

        #endregion

        #region Packing

        /// <summary>
        /// Pack and Unpack work on the existing link object; Unpack calls Unpack on the current
        /// MacAddress, and the field is not reassigned.
        /// </summary>
        public override void Pack( BinaryWriter writer )
        {
            Link.Pack( writer );
        }

        public override void Unpack( BinaryReader reader )
        {
            Link.Unpack( reader );
        }

        #endregion

        #region Length

        /// <summary>
        /// Fixed at 6 bytes, the size counted for the packed MAC address; it must change together
        /// with Pack if fields are added.
        /// </summary>
        public int GetByteLength()
        {
            Int32 length = 0;

            length += 6;
            return length;
        }

        #endregion

        #region Cloning

        /// <summary>
        /// Gives the copy the result of the link's Clone() rather than the same MacAddress
        /// reference.
        /// </summary>
        public new GetMulticastLinkConfigurationLegacyRequest Clone()
        {
            GetMulticastLinkConfigurationLegacyRequest clone = new GetMulticastLinkConfigurationLegacyRequest();

            clone.Link = this.Link.Clone();

            return clone;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region GetToSet Conversion

        /// <summary>
        /// Used by the descriptor's request converter; only the link is copied into the new Set
        /// response.
        /// </summary>
        public SetMulticastLinkConfigurationLegacyResponse ToSetResponse()
        {
            SetMulticastLinkConfigurationLegacyResponse result = new SetMulticastLinkConfigurationLegacyResponse();

            result.Link = this.Link.Clone();

            return result;
        }

        #endregion
    }
}
