/*
 * Request half of message 295: holds an EPON port label plus a list of MAC addresses, serializes
 * them, sends itself to an OLT and checks the reply. Pack writes the port and then each MAC in
 * order, with no count. Unpack reads the port and then reads MACs until the stream ends, so the
 * list length comes from the bytes that remain. Send pairs the request with a fresh
 * AddAllowedLinkResponse and wraps the outcome in SendResult, whose constructor checks the echoed
 * port. Clone and the conversion methods copy cloned fields into new objects.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class AddAllowedLinkRequest : PackableBase, IMessageRequest, IEquatable<AddAllowedLinkRequest>
    {
        private PortLabel eponPort;
        private BoundedList<MacAddress> linkMacs;

        public AddAllowedLinkRequest()
        {
            eponPort = new PortLabel();
            linkMacs = new BoundedList<MacAddress>();
        }

        /// <summary>
        /// this() runs first, so LinkMacs already exists when AddRange appends to it. A null
        /// eponPort throws from the EponPort setter.
        /// </summary>
        public AddAllowedLinkRequest(PortLabel eponPort, IEnumerable<MacAddress> linkMacs) : this()
        {
            EponPort = eponPort;
            LinkMacs.AddRange(linkMacs);
        }

        public PortLabel EponPort
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return eponPort; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                eponPort = value;
            }
        }

        public BoundedList<MacAddress> LinkMacs
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return linkMacs; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                // A replacement list has to carry the same bounds as the current one. This way the
                // bounds of the list made in the constructor carry over to every later list, and a
                // mismatch throws ArgumentException.
                if ((value.MinimumEntries != linkMacs.MinimumEntries) || (value.MaximumEntries != linkMacs.MaximumEntries)) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                linkMacs = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return 295; }
        }

        /// <summary>
        /// The three overloads differ only in how the timeout is passed. Building the SendResult
        /// can throw IDFieldMismatchException.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new AddAllowedLinkResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new AddAllowedLinkResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new AddAllowedLinkResponse(), timeoutMs));
        }

        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// The port is compared only on success. A mismatch throws from inside the constructor,
            /// so the caller never receives a result object.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                if (IsSuccess && !Request.EponPort.Equals(Response.EponPort))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! EponPort value was {0}, is now {1}", Request.EponPort, Response.EponPort));
                }
            }

            public new AddAllowedLinkRequest Request
            {
                [System.Diagnostics.DebuggerStepThrough]
                get { return (AddAllowedLinkRequest)base.Request; }
            }

            public new AddAllowedLinkResponse Response
            {
                [System.Diagnostics.DebuggerStepThrough]
                get { return (AddAllowedLinkResponse)base.Response; }
            }
        }

        public bool Equals(AddAllowedLinkRequest other)
        {
            if (ReferenceEquals(other, null)) { return false; }
            // MAC lists are compared with EntriesEqual on their entries, while ports use
            // PortLabel.Equals.
            return (EponPort.Equals(other.EponPort) && LinkMacs.EntriesEqual(other.LinkMacs));
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            EponPort.Pack(writer);
            for (int index = 0; index < LinkMacs.Count; index++)
            {
                LinkMacs[index].Pack(writer);
            }
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            EponPort.Unpack(reader);
            LinkMacs.Clear();
            // Reads MACs until the base stream's position reaches its length, so the message body
            // must end exactly where the list ends, and every byte after the port is taken as MAC
            // data.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                MacAddress value = new MacAddress();
                value.Unpack(reader);
                LinkMacs.Add(value);
            }
        }

        public int GetByteLength()
        {
            int accum = 0;
            accum += EponPort.GetByteLength();
            // Counts each MAC as 6 bytes without asking MacAddress. For example, a port of P bytes
            // plus 3 MACs gives P + 18.
            accum += 6 * LinkMacs.Count;
            return accum;
        }

        public AddAllowedLinkRequest Clone()
        {
            AddAllowedLinkRequest clone = new AddAllowedLinkRequest();
            clone.EponPort = EponPort.Clone();
            // This goes through the LinkMacs setter, so the cloned list has to keep the bounds of
            // the fresh clone's default list.
            clone.LinkMacs = LinkMacs.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Both fields are cloned, so the new message shares no PortLabel or list with this
        /// request.
        /// </summary>
        public GetAllowedLinksResponse ToGetResponse()
        {
            GetAllowedLinksResponse response = new GetAllowedLinksResponse();
            response.EponPort = EponPort.Clone();
            response.LinkMacs = LinkMacs.Clone();
            return response;
        }

        public DeleteAllowedLinkRequest ToDeleteRequest()
        {
            DeleteAllowedLinkRequest response = new DeleteAllowedLinkRequest();
            response.EponPort = EponPort.Clone();
            response.LinkMacs = LinkMacs.Clone();
            return response;
        }
    }
}
