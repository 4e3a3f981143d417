/*
 * Defines request message 319, which carries a single MAC address named Link and packs into
 * exactly 6 bytes. Each send overload pairs the request with a new
 * ClearAllOltDynamicMacTableForLinkResponse and wraps the result in SendResult. On success,
 * SendResult throws if the response's Link differs from the request's. The Try variants return
 * without checking for errors, and the Send variants call ThrowErrorExceptions afterwards.
 * Equality, packing and cloning all work on Link alone.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class ClearAllOltDynamicMacTableForLinkRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<ClearAllOltDynamicMacTableForLinkRequest>
    {
        #region Properties / Members

        /// <summary>
        /// The field is never null: the constructor fills it with a new MacAddress, and the setter
        /// rejects null.
        /// </summary>
        private MacAddress link;
        public MacAddress Link
        {
            get { return link; }
            set
            {
                // An assignment that compares equal by == returns early, so an unchanged value
                // raises no PropertyChanged.
                if (value == Link) return;
                if (value == null)
                    throw new ArgumentNullException();
                link = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
            }
        }

        #endregion

        #region Constructors

        public ClearAllOltDynamicMacTableForLinkRequest()
        {
            link = new MacAddress();
        }

        /// <summary>
        /// This constructor goes through the setter, so passing null throws ArgumentNullException.
        /// </summary>
        public ClearAllOltDynamicMacTableForLinkRequest(MacAddress link) : this()
        {
            Link = link;
        }

        #endregion

        #region MessagePart Implementation
        ushort IMessagePart.MessageID
        {
            get { return 319; }
        }
        #endregion


        #region Send Methods

        /// <summary>
        /// No error exceptions are thrown here, but a successful response with a different Link
        /// still makes the SendResult constructor throw.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new ClearAllOltDynamicMacTableForLinkResponse()));
        }

        /// <summary>
        /// This calls TrySend and then turns error results into exceptions through
        /// ThrowErrorExceptions.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// This works like the parameterless TrySend, but passes the TimeSpan timeout to
        /// OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new ClearAllOltDynamicMacTableForLinkResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// This overload takes its timeout in milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new ClearAllOltDynamicMacTableForLinkResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        #region Equals

        public bool Equals(ClearAllOltDynamicMacTableForLinkRequest other)
        {
            if (other == null) return false;
            // Link is the only state, so two requests are equal exactly when their Links are
            // equal.
            return Link.Equals(other.Link);
        }

        #endregion

        #region Pack

        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
        }

        #endregion

        #region Unpack

        /// <summary>
        /// The bytes are read into the existing MacAddress rather than replacing it, so no
        /// PropertyChanged is raised. Any failure is rethrown as MessageUnpackException naming
        /// "Link", and the original exception is not kept.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Link.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Link");
            }
        }

        #endregion

        #region GetByteLength

        /// <summary>
        /// The size is fixed at 6 bytes for the MAC address, which matches what Pack writes through
        /// Link.Pack.
        /// </summary>
        public virtual int GetByteLength()
        {
            int size = 0;
            size += 6;
            return size;
        }

        #endregion

        #region Clone

        public ClearAllOltDynamicMacTableForLinkRequest Clone()
        {
            ClearAllOltDynamicMacTableForLinkRequest clone = new ClearAllOltDynamicMacTableForLinkRequest();
            // The clone is given the result of Link.Clone() rather than this request's own Link
            // instance.
            clone.Link = Link.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only successful results are checked. A response Link that does not Equal the
                // request Link throws IDFieldMismatchException, showing both values.
                if (IsSuccess)
                {
                        if (!Request.Link.Equals(Response.Link))
                            throw new IDFieldMismatchException(String.Format("ID field mismatch! Link value was {0}, is now {1}",
                                Request.Link, Response.Link));
                }
            }
            /// <summary>
            /// This hides base.Request with a cast to this request type. Response below does the
            /// same for the response type.
            /// </summary>
            public new ClearAllOltDynamicMacTableForLinkRequest Request
            {
                get { return (ClearAllOltDynamicMacTableForLinkRequest)base.Request; }
            }

            public new ClearAllOltDynamicMacTableForLinkResponse Response
            {
                get { return (ClearAllOltDynamicMacTableForLinkResponse)base.Response; }
            }
        }
    }
}
