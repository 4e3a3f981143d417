/*
 * Builds, serializes and sends the request for the selector values of one domain, identified only
 * by a 16-bit DomainID. Send wraps the communication object's result in a nested SendResult, which
 * on success checks that the reply carries the same DomainID and throws if it does not. Pack,
 * Unpack and GetByteLength agree on a two-byte layout, and the To...Response methods carry the
 * DomainID over to Set and Delete responses.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetDomainSelectorsRequest : PackableBase, IMessageRequest, IHasByteLength, ICloneable, IEquatable<GetDomainSelectorsRequest>
    {
        #region Constructors (2)

        public GetDomainSelectorsRequest()
        {
            this.domainID = 0;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, then stores the ID through the property.
        /// </summary>
        public GetDomainSelectorsRequest(ushort domainID)
            : this()
        {
            this.DomainID = domainID;
        }

        #endregion Constructors

        #region Properties (2)

        public ushort DomainID
        {
            get { return this.domainID; }
            set
            {
                this.domainID = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 0x01F1; }
        }

        #endregion Properties

        #region Methods (11)

        // Public Methods (10) 

        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Each overload passes a fresh, empty response for the reply to be read into; they
            // differ only in whether a timeout is given as a TimeSpan, in milliseconds or not at
            // all.
            return new SendResult(olt.Send(
                this, 
                new GetDomainSelectorsResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(
                this, 
                new GetDomainSelectorsResponse(), 
                timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(
                this, 
                new GetDomainSelectorsResponse(), 
                timeoutMs));
        }

        /// <summary>
        /// Equality rests on DomainID alone, so two requests with ID 7 are equal; null gives false.
        /// </summary>
        public bool Equals(GetDomainSelectorsRequest other)
        {
            if (other == null)
            {
                return false;
            }


            return
                this.DomainID.Equals(other.DomainID);
        }

        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes the ushort as two little-endian bytes, so 0x0102 goes out as 02
            // 01, matching GetByteLength's 2 and Unpack's ReadUInt16.
            writer.Write(this.DomainID);
        }

        public override void Unpack(BinaryReader reader)
        {
            this.DomainID = reader.ReadUInt16();
        }

        public int GetByteLength()
        {
            int length = 0;

            // DomainID
            length += 2;

            return length;
        }

        public GetDomainSelectorsRequest Clone()
        {
            GetDomainSelectorsRequest clone = new GetDomainSelectorsRequest();
            clone.DomainID = this.DomainID;
            return clone;
        }

        /// <summary>
        /// Only DomainID is copied; the new response keeps whatever its constructor set for every
        /// other member.
        /// </summary>
        public SetDomainSelectorsResponse ToSetResponse()
        {
            SetDomainSelectorsResponse converted = new SetDomainSelectorsResponse();
            converted.DomainID = this.DomainID;
            return converted;
        }

        public DeleteDomainSelectorsResponse ToDeleteResponse()
        {
            DeleteDomainSelectorsResponse converted = new DeleteDomainSelectorsResponse();
            converted.DomainID = this.DomainID;
            return converted;
        }

        // End Public Methods 

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion Methods
        #region Other Members (1)

        // Public Classes (1) 

        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            #region Constructors (1)

            /// <summary>
            /// The ID check runs only when IsSuccess is true, so a failed send is returned
            /// unchecked. On success, a reply with a different DomainID, such as 6 for a request of
            /// 5, throws IDFieldMismatchException from this constructor, and Send throws instead of
            /// returning.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                if (this.IsSuccess)
                {
                    if (!this.Request.DomainID.Equals(this.Response.DomainID))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! DomainID value was {0}, is now {1}", Request.DomainID, Response.DomainID));
                    }
                }
            }

            #endregion Constructors

            #region Properties (2)

            /// <summary>
            /// Hides the base property with a typed view; the cast relies on the base holding this
            /// request type, which Send ensures by passing this.
            /// </summary>
            public new GetDomainSelectorsRequest Request
            {
                get { return (GetDomainSelectorsRequest)base.Request; }
            }

            public new GetDomainSelectorsResponse Response
            {
                get { return (GetDomainSelectorsResponse)base.Response; }
            }

            #endregion Properties
        }

        // End Public Classes 

        #endregion Other Members

        private ushort domainID;
    }
}
