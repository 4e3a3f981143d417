/*
 * Request and response pair for message 318, which asks the OLT to clear all static entries for
 * one logical link. Both sides carry only that link, packed as 10 bytes. The request's Send and
 * TrySend overloads pass it with a new response object to OltCommunication.Send and wrap the
 * outcome in SendResult. On success, SendResult checks that the reply echoes the request's link.
 * TrySend leaves send errors in the result, and Send turns them into exceptions with
 * ThrowErrorExceptions.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class ClearAllStaticEntriesForLinkRequest : PackableNotifyBase, IMessageRequest, IEquatable<ClearAllStaticEntriesForLinkRequest>
    {
        private Structures.LogLink link;

        /// <summary>
        /// Gives the request a default link, so Pack and Equals work before a link is set.
        /// </summary>
        public ClearAllStaticEntriesForLinkRequest()
        {
            link = new Structures.LogLink();
        }

        /// <summary>
        /// Runs the default constructor first, then assigns through the property, so passing null
        /// throws ArgumentNullException.
        /// </summary>
        public ClearAllStaticEntriesForLinkRequest(Structures.LogLink link)
            : this()
        {
            Link = link;
        }

        public Structures.LogLink Link
        {
            get { return link; }
            set
            {
                if (value == Link) return;
                if (value == null) throw new System.ArgumentNullException();
                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        /// <summary>
        /// The request and response share ID 318, which is also the ID the descriptor registers.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 318; } }

        public SendResult TrySend(OltCommunication olt)
        {
            // Each call passes a new empty response object. Even TrySend can throw, because the
            // SendResult constructor raises IDFieldMismatchException.
            return new SendResult(olt.Send(this, new ClearAllStaticEntriesForLinkResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Same as the plain TrySend but with a TimeSpan timeout; the int overload below takes
        /// milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new ClearAllStaticEntriesForLinkResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new ClearAllStaticEntriesForLinkResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public bool Equals(ClearAllStaticEntriesForLinkRequest other)
        {
            if ((object)other == null) return false;
            return Link.Equals(other.Link);
        }

        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Unpacks into the existing link object, so no PropertyChanged is raised for Link. The
            // field name is prepended to the inner failure path.
            try { Link.Unpack(reader); }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Link", e.FailurePath); }
        }

        /// <summary>
        /// Only the 10-byte link is on the wire.
        /// </summary>
        public virtual int GetByteLength()
        {
            int result = 0;
            result += 10;
            return result;
        }

        public ClearAllStaticEntriesForLinkRequest Clone()
        {
            ClearAllStaticEntriesForLinkRequest val = new ClearAllStaticEntriesForLinkRequest();
            val.Link = Link.Clone();
            return val;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Typed view of a send outcome; Request and Response hide the base members and cast them
        /// to this message's classes.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Link is the ID field: on success the reply must carry an equal link, or
                // IDFieldMismatchException reports both values. Failed sends skip the check.
                if (IsSuccess && !Request.Link.Equals(Response.Link)) { throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link)); }
            }

            public new ClearAllStaticEntriesForLinkRequest Request { get { return (ClearAllStaticEntriesForLinkRequest)base.Request; } }
            public new ClearAllStaticEntriesForLinkResponse Response { get { return (ClearAllStaticEntriesForLinkResponse)base.Response; } }
        }
    }


    /// <summary>
    /// Reply to message 318. It carries the link back so SendResult can match it to the request.
    /// </summary>
    public class ClearAllStaticEntriesForLinkResponse : PackableNotifyBase, IMessageResponse, IEquatable<ClearAllStaticEntriesForLinkResponse>
    {
        private Structures.LogLink link;

        public ClearAllStaticEntriesForLinkResponse()
        {
            link = new Structures.LogLink();
        }

        public Structures.LogLink Link
        {
            get { return link; }
            set
            {
                if (value == Link) return;
                if (value == null) throw new System.ArgumentNullException();
                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        ushort IMessagePart.MessageID { get { return 318; } }

        public bool Equals(ClearAllStaticEntriesForLinkResponse other)
        {
            if ((object)other == null) return false;
            return Link.Equals(other.Link);
        }

        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Wraps link failures with the field name in front of the inner FailurePath.
            try { Link.Unpack(reader); }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Link", e.FailurePath); }
        }

        /// <summary>
        /// Fixed at 10 bytes, the link alone.
        /// </summary>
        public virtual int GetByteLength()
        {
            int result = 0;
            result += 10;
            return result;
        }

        public ClearAllStaticEntriesForLinkResponse Clone()
        {
            ClearAllStaticEntriesForLinkResponse val = new ClearAllStaticEntriesForLinkResponse();
            val.Link = Link.Clone();
            return val;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
