/*
 * Builds the request with message ID 42, which carries one link address to the OLT and is paired
 * with a GetVlanTagsForLogicalLinkResponse when sent. Pack writes the address as the whole
 * payload, Unpack reads it back, and GetByteLength counts it as 6 bytes. Each Send overload calls
 * the matching TrySend and then raises any error the result holds. The nested SendResult checks
 * that a successful reply carries the same link as the request.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
namespace Ixnedex.Host.Messages.Tip
{
    public class GetVlanTagsForLogicalLinkRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetVlanTagsForLogicalLinkRequest>
    {
        #region Members

        /// <summary>
        /// Starts as a new default address, and the setter rejects null, so Pack, Equals and Clone
        /// use it without null checks.
        /// </summary>
        private Utilities.MacAddress link;

        #endregion

        #region Constructors

        public GetVlanTagsForLogicalLinkRequest()
        {
            this.link = new Utilities.MacAddress();
        }

        /// <summary>
        /// Runs the parameterless constructor first and then goes through the setter, so a null
        /// argument throws ArgumentNullException.
        /// </summary>
        public GetVlanTagsForLogicalLinkRequest(Utilities.MacAddress link)
            : this()
        {
            this.Link = link;
        }

        #endregion

        #region Properties

        public Utilities.MacAddress Link
        {
            
            get { return this.link; }
            
            set
            {
                // Returns early when the value equals the current one, so an unchanged assignment
                // raises no change notification.
                if (value == this.Link)
                    return;
                
                if (value == null)
                    throw new ArgumentNullException();
                
                this.link = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }
        ushort IMessagePart.MessageID { get { return 42; } }

        #endregion

        #region Methods

        /// <summary>
        /// Errors stay in the returned result instead of being thrown, but the SendResult
        /// constructor can still throw when the reply's link differs.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetVlanTagsForLogicalLinkResponse()));
        }
        /// <summary>
        /// Same as TrySend, except that error states in the result are turned into exceptions
        /// before it returns.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            var retVal = this.TrySend(olt);
            retVal.ThrowErrorExceptions();
            return retVal;
        }
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetVlanTagsForLogicalLinkResponse(), timeout));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var retVal = this.TrySend(olt, timeout);
            retVal.ThrowErrorExceptions();
            return retVal;
        }
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetVlanTagsForLogicalLinkResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var retVal = this.TrySend(olt, timeoutMs);
            retVal.ThrowErrorExceptions();
            return retVal;
        }

        /// <summary>
        /// Equality depends only on the link address, so two requests for the same address compare
        /// equal.
        /// </summary>
        public bool Equals(GetVlanTagsForLogicalLinkRequest other)
        {
            if ((object)other == null)
                return false;

            return (this.Link.Equals(other.Link));
        }
        public override void Pack(System.IO.BinaryWriter writer)
        {
            Link.Pack(writer);
        }
        /// <summary>
        /// Any failure while reading the address is rethrown as a MessageUnpackException naming the
        /// "Link" field.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                this.Link.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Link");
            }
        }
        /// <summary>
        /// The link address counts as a fixed 6 bytes, and no other field adds to the total.
        /// </summary>
        public virtual int GetByteLength()
        {
            int instanceLength = 0;

            instanceLength += 6;
            return instanceLength;
        }
        /// <summary>
        /// Clones the address as well, so the copy shares no mutable address object with this
        /// request.
        /// </summary>
        public GetVlanTagsForLogicalLinkRequest Clone()
        {
            GetVlanTagsForLogicalLinkRequest instance = new GetVlanTagsForLogicalLinkRequest();
            instance.Link = this.Link.Clone();
            return instance;
        }
        object ICloneable.Clone() { return this.Clone(); }

        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result) 
            {
                // On success the reply's Link must equal the request's Link. For example, a
                // request for one address answered with another throws IDFieldMismatchException
                // showing both values.
                if(IsSuccess && !Request.Link.Equals(Response.Link)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
            }
            public new GetVlanTagsForLogicalLinkRequest Request
            {
                get { return (GetVlanTagsForLogicalLinkRequest)base.Request; }
            }
            public new GetVlanTagsForLogicalLinkResponse Response
            {
                get { return (GetVlanTagsForLogicalLinkResponse)base.Response; }
            }
        }

        #endregion
    }

} // Ends Namespace
