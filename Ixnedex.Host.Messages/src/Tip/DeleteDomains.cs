/*
 * Defines the TIP delete-domains request and its empty response. The request carries a bounded
 * list of 16-bit domain IDs, packed back to back with no count, so its length on the wire is set
 * only by where the stream ends. Sending goes through an OltCommunication connection that is
 * handed a fresh response object to fill. The TrySend overloads return a typed SendResult, while
 * the Send overloads also raise any error that result holds. The response has no payload: it packs
 * nothing, reads nothing and reports zero bytes.
 */
using System;
using System.IO;
using Utilities;
using System.ComponentModel;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class DeleteDomainsRequest : PackableNotifyBase, IMessageRequest, IMessagePart, ICloneable, IEquatable<DeleteDomainsRequest>
    {

        /// <summary>
        /// Kept non-null: the constructor creates it and the setter rejects null.
        /// </summary>
        private BoundedList<ushort> domains;

        public DeleteDomainsRequest()
        {
            domains = new BoundedList<ushort>();
        }

        public DeleteDomainsRequest(IEnumerable<ushort> domains) : this()
        {
            Domains.AddRange(domains);
        }

        public DeleteDomainsRequest(params ushort[] domains) : this()
        {
            Domains.AddRange(domains);
        }

        /// <summary>
        /// The setter does nothing when given the same list and throws on null. A replacement list
        /// must have the same MinimumEntries and MaximumEntries as the current one, so the bounds
        /// set at construction carry over. A change raises PropertyChanged for "Domains".
        /// </summary>
        public BoundedList<ushort> Domains
        {
            get
            {
                return domains;
            }
            set
            {
                if (value == Domains)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if ((value.MinimumEntries != domains.MinimumEntries) || (value.MaximumEntries != domains.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                domains = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Domains"));
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return (ushort)TipMessageIds.DeleteDomains; }
        }

        /// <summary>
        /// Passes a new DeleteDomainsResponse for the connection to fill and wraps what Send
        /// returns. Errors stay in the result for the caller to inspect.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new DeleteDomainsResponse()));
        }

        /// <summary>
        /// Same as TrySend, but calls ThrowErrorExceptions before returning, so failures surface as
        /// exceptions.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteDomainsResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteDomainsResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Compares only the domain entries.
        /// </summary>
        public bool Equals(DeleteDomainsRequest other)
        {
            if (other == null)
            {
                return false;
            }
            return Domains.EntriesEqual(other.Domains);
        }

        /// <summary>
        /// Narrows the framework's Request and Response to the delete-domains types by casting the
        /// base values.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
            }

            public new DeleteDomainsRequest Request
            {
                get
                {
                    return (DeleteDomainsRequest)base.Request;
                }
            }

            public new DeleteDomainsResponse Response
            {
                get
                {
                    return (DeleteDomainsResponse)base.Response;
                }
            }
        }

        /// <summary>
        /// Writes each ID with BinaryWriter.Write(ushort), two little-endian bytes per ID and no
        /// length field. Domains {1, 2, 3} give six bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            for (int i = 0; i < Domains.Count; i++)
            {
                writer.Write(Domains[i]);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Clears the list first, so unpacking into a used instance replaces the entries
                // instead of appending to them.
                Domains.Clear();
                // Reads two bytes at a time until the stream ends, so every remaining byte belongs
                // to the list. Six bytes give three IDs, and a trailing odd byte makes ReadUInt16
                // throw.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    ushort tmp = reader.ReadUInt16();
                    Domains.Add(tmp);
                }
            }
            catch (Exception)
            {
                // Any failure while reading or adding, including an odd byte count, is reported as
                // a MessageUnpackException naming Domains. Entries read before the failure stay in
                // the list.
                throw new MessageUnpackException("Domains");
            }
        }

        /// <summary>
        /// Two bytes per domain, matching Pack: three domains give 6.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += sizeof(ushort) * Domains.Count;
            return length;
        }

        /// <summary>
        /// The clone receives a cloned list through the Domains setter, so the setter's bounds
        /// check applies to it.
        /// </summary>
        public DeleteDomainsRequest Clone()
        {
            var cloneObj = new DeleteDomainsRequest();
            cloneObj.Domains = Domains.Clone();
            return cloneObj;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }


    public class DeleteDomainsResponse : PackableNotifyBase, IMessageResponse, IMessagePart, ICloneable, IEquatable<DeleteDomainsResponse>
    {

        public DeleteDomainsResponse()
        {
        }

        ushort IMessagePart.MessageID
        {
            get { return (ushort)TipMessageIds.DeleteDomains; }
        }

        /// <summary>
        /// The response has no fields, so any two non-null responses are equal.
        /// </summary>
        public bool Equals(DeleteDomainsResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// No payload: nothing is written or read, and GetByteLength reports 0.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        public virtual int GetByteLength()
        {
            int length = 0;
            return length;
        }

        public DeleteDomainsResponse Clone()
        {
            var cloneObj = new DeleteDomainsResponse();
            return cloneObj;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }

}
