#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Clear static logical link registration
    /// </summary>
    public class DeleteStaticLinkRegistrationRequest :
        PackableNotifyBase,
        IMessageRequest,
        System.ICloneable, System.IEquatable<DeleteStaticLinkRegistrationRequest>
    {
        #region Creators

        /// <summary>
        /// Initializes a new instance with default values.
        /// </summary>
        public DeleteStaticLinkRegistrationRequest()
        {
            // LinkMac starts as a fresh MacAddress and the setter rejects null, so LinkMac is
            // never null and Pack, Equals and Clone can dereference it.
            this.linkMac = new MacAddress();
        }

        /// <summary>
        /// Initializes a new instance of the DeleteStaticLinkRegistrationRequest class with the specified
        /// values.
        /// </summary>
        public DeleteStaticLinkRegistrationRequest(MacAddress linkMac)
            : this()
        {
            this.LinkMac = linkMac;
        }

        #endregion

        #region Properties

        private MacAddress linkMac;

        /// <summary>
        /// Target logical link
        /// </summary>
        public MacAddress LinkMac
        {
            get
            {
                return this.linkMac;
            }
            set
            {
                // Reference equality short-circuits before the null check, so setting the same
                // instance raises no change event.
                if (value == LinkMac) return;
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                this.linkMac = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
            }
        }

        #endregion

        #region Sending

        /// <summary>
        /// Gets the message ID.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x0233; } }

        /// <summary>
        /// Tries to communicate with a Tip-1000 and get a response.
        /// </summary>
        /// <param name="olt">The Tip-1000 connection</param>
        /// <returns>The strongly-type send result.</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // Each send pairs the request with a fresh response object for the OLT library to
            // fill. The SendResult constructor then checks that the key came back unchanged.
            return new SendResult(olt.Send(this, new DeleteStaticLinkRegistrationResponse()));
        }

        /// <summary>
        /// Does a TrySend, and throws an exception if it fails.
        /// </summary>
        /// <param name="olt">The Tip-1000 connection</param>
        /// <returns>The strongly-type send result.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // The Send overloads run TrySend and then ThrowErrorExceptions, so failure shows as an
            // exception instead of a result flag.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Tries to communicate with a Tip-1000 and get a response.
        /// </summary>
        /// <param name="olt">The Tip-1000 connection</param>
        /// <param name="timeout">Time to wait for response</param>
        /// <returns>The strongly-type send result.</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteStaticLinkRegistrationResponse(), timeout));
        }

        /// <summary>
        /// Does a TrySend, and throws an exception if it fails.
        /// </summary>
        /// <param name="olt">The Tip-1000 connection</param>
        /// <param name="timeout">Time to wait for response</param>
        /// <returns>The strongly-type send result.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Tries to communicate with a Tip-1000 and get a response.
        /// </summary>
        /// <param name="olt">The Tip-1000 connection</param>
        /// <param name="timeoutMs">Time to wait for response, in milliseconds</param>
        /// <returns>The strongly-type send result.</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteStaticLinkRegistrationResponse(), timeoutMs));
        }

        /// <summary>
        /// Does a TrySend, and throws an exception if it fails.
        /// </summary>
        /// <param name="olt">The Tip-1000 connection</param>
        /// <param name="timeoutMs">Time to wait for response, in milliseconds</param>
        /// <returns>The strongly-type send result.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Returns a value indicating whether this instance is equal to the specified object container.
        /// </summary>
        /// <param name="other">The container to compare with this instance.</param>
        /// <returns>true if the value of the other parameter is identical (==) to this instance; otherwise, false.</returns>
        public bool Equals(DeleteStaticLinkRegistrationRequest other)
        {
            if (other == null)
            {
                return false;
            }
            return this.LinkMac.Equals(other.LinkMac);
        }

        /// <summary>
        /// Offers a strongly-typed send result for this clear static logical link registration request
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // A successful reply must echo the same MAC. A mismatch throws from the
                // constructor, so no SendResult reaches the caller.
                if (this.IsSuccess && !Request.LinkMac.Equals(Response.LinkMac))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! LinkMac value was {0}, is now {1}", Request.LinkMac, Response.LinkMac));
                }
            }
            /// <summary>
            /// The request sent to the Tip-1000.
            /// </summary>
            public new DeleteStaticLinkRegistrationRequest Request
            {
                get
                {
                    return (DeleteStaticLinkRegistrationRequest)base.Request;
                }
            }

            /// <summary>
            /// The response received from the Tip-1000 (if successful).
            /// </summary>
            public new DeleteStaticLinkRegistrationResponse Response
            {
                get
                {
                    return (DeleteStaticLinkRegistrationResponse)base.Response;
                }
            }
        }

        #endregion

        #region Packing

        /// <summary>
        /// Packs the object into a binary writer stream.
        /// </summary>
        /// <param name="writer">The writer to pack into.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The MAC is the whole payload; GetByteLength reports 6 bytes to match.
            LinkMac.Pack(writer);
        }

        /// <summary>
        /// Unpacks the object from a binary reader stream.
        /// </summary>
        /// <param name="reader">The reader from which to unpack.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // Unpack fills the existing MacAddress in place, so any holder of that instance
                // sees the new value without a change event.
                this.LinkMac.Unpack(reader);
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("LinkMac");
            }
        }

        /// <summary>
        /// Gets the object's binary packed length, in bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            // Fixed length: one 6-byte MAC address.
            int result = 0;
            result += 6;
            return result;
        }

        #endregion

        #region Clone/Creator Symbols

        /// <summary>
        /// Creates a clone of this instance.
        /// </summary>
        /// <returns>An DeleteStaticLinkRegistrationRequest clone.</returns>
        public DeleteStaticLinkRegistrationRequest Clone()
        {
            var result = new DeleteStaticLinkRegistrationRequest();
            // The MAC is cloned so the copy does not share a mutable address with the original.
            result.LinkMac = this.LinkMac.Clone();
            return result;
        }

        /// <summary>
        /// Creates a clone of this instance.
        /// </summary>
        /// <returns>An DeleteStaticLinkRegistrationRequest clone, as an object.</returns>
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
