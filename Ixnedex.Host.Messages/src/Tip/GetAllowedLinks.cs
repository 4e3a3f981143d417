/*
 * Defines the allowed-link message shapes for an EPON port. One shared base holds a port label and
 * a bounded list of MAC addresses, and another holds the port alone. The delete-allowed-link
 * request derives from the first and its response from the second. Each adds the TIP message id,
 * send helpers, cloning and conversions into get-links and add-link messages of the same shape. On
 * the wire the port label comes first and the MACs follow back to back with no count, so unpacking
 * reads MACs until the stream ends.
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
    public class GetAllowedLinksResponseBase : PackableNotifyBase, IEquatable<GetAllowedLinksResponseBase>
    {
        private PortLabel eponPort;

        private BoundedList<MacAddress> linkMacs;

        public GetAllowedLinksResponseBase()
        {
            eponPort = new PortLabel();
            linkMacs = new BoundedList<MacAddress>();
        }

        /// <summary>
        /// Assigns through the property so the null check applies, and appends the MACs to the list
        /// that this() created.
        /// </summary>
        public GetAllowedLinksResponseBase(PortLabel eponPort, IEnumerable<MacAddress> linkMacs) : this()
        {
            this.EponPort = eponPort;
            LinkMacs.AddRange(linkMacs);
        }

        public GetAllowedLinksResponseBase(PortLabel eponPort, params MacAddress[] linkMacs) : this()
        {
            this.EponPort = eponPort;
            LinkMacs.AddRange(linkMacs);
        }

        /// <summary>
        /// The setter skips the change when value == EponPort holds and throws on null. Otherwise
        /// it stores the given object itself and raises PropertyChanged for "EponPort".
        /// </summary>
        public PortLabel EponPort
        {
            get
            {
                return eponPort;
            }
            set
            {
                if (value == EponPort)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                eponPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EponPort"));
            }
        }

        /// <summary>
        /// Follows the same rules as EponPort. In addition, the replacement list must have the same
        /// MinimumEntries and MaximumEntries as the current one.
        /// </summary>
        public BoundedList<MacAddress> LinkMacs
        {
            get
            {
                return linkMacs;
            }
            set
            {
                if (value == LinkMacs)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if ((value.MinimumEntries != linkMacs.MinimumEntries) || (value.MaximumEntries != linkMacs.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                linkMacs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkMacs"));
            }
        }

        public bool Equals(GetAllowedLinksResponseBase other)
        {
            if (other == null)
            {
                return false;
            }
            // Equal when the ports are equal by Equals and the MAC lists hold equal entries.
            return EponPort.Equals(other.EponPort) && LinkMacs.EntriesEqual(other.LinkMacs);
        }

        /// <summary>
        /// Writes the port first, then each MAC with no separator or count. Unpack depends on this
        /// order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            EponPort.Pack(writer);
            for (int i = 0; i < LinkMacs.Count; i++)
            {
                LinkMacs[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            // The port is read first. A failure there is reported against EponPort, and the MAC
            // list is left untouched.
            try
            {
                EponPort.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("EponPort");
            }
            try
            {
                LinkMacs.Clear();
                // Every byte after the port is taken as MACs. A stream that ends partway through a
                // MAC fails and is reported against LinkMacs.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    MacAddress tmp = new MacAddress();
                    tmp.Unpack(reader);
                    LinkMacs.Add(tmp);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkMacs");
            }
        }

        /// <summary>
        /// Counts 8 bytes for the port and 6 per MAC, so a port with 3 MACs gives 8 + 18 = 26.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 8;
            length += 6 * LinkMacs.Count;
            return length;
        }
    }


    public class DeleteAllowedLinkRequest : GetAllowedLinksResponseBase, IMessageRequest, IMessagePart, ICloneable, IEquatable<DeleteAllowedLinkRequest>
    {

        public DeleteAllowedLinkRequest() : base()
        {
        }

        /// <summary>
        /// this() runs the base default constructor, so the port and list already exist before
        /// these assignments.
        /// </summary>
        public DeleteAllowedLinkRequest(PortLabel eponPort, IEnumerable<MacAddress> linkMacs) : this()
        {
            EponPort = eponPort;
            LinkMacs.AddRange(linkMacs);
        }

        public DeleteAllowedLinkRequest(PortLabel eponPort, params MacAddress[] linkMacs) : this()
        {
            EponPort = eponPort;
            LinkMacs.AddRange(linkMacs);
        }

        ushort IMessagePart.MessageID
        {
            get { return (ushort)TipMessageIds.DeleteAllowedLinks; }
        }

        /// <summary>
        /// The connection fills a new DeleteAllowedLinkResponse. The SendResult constructor then
        /// compares the ports, so even TrySend can throw on a mismatch.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new DeleteAllowedLinkResponse()));
        }

        /// <summary>
        /// Works like TrySend, then raises any error held in the result.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteAllowedLinkResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteAllowedLinkResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public bool Equals(DeleteAllowedLinkRequest other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals(other);
        }

        /// <summary>
        /// Types Request and Response by casting, and checks the echoed port as soon as the result
        /// is built.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                VerifyID();
            }

            public new DeleteAllowedLinkRequest Request
            {
                get
                {
                    return (DeleteAllowedLinkRequest)base.Request;
                }
            }

            public new DeleteAllowedLinkResponse Response
            {
                get
                {
                    return (DeleteAllowedLinkResponse)base.Response;
                }
            }
        
            /// <summary>
            /// Only successful results are checked. If the response's port differs from the
            /// request's by Equals, IDFieldMismatchException reports both values.
            /// </summary>
            private void VerifyID()
            {
                if (IsSuccess && !Request.EponPort.Equals(Response.EponPort))
                {
                    throw new IDFieldMismatchException("ID field mismatch! EponPort value was " + Request.EponPort + ", is now " + Response.EponPort);
                }
            }
        }


        /// <summary>
        /// Serialization, size and equality all come from the base class. This message adds only
        /// its id and the send plumbing.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Gives the clone copies of the port and list, made by their Clone methods and assigned
        /// through the setters, not the original objects.
        /// </summary>
        public DeleteAllowedLinkRequest Clone()
        {
            var cloneObj = new DeleteAllowedLinkRequest();
            cloneObj.EponPort = EponPort.Clone();
            cloneObj.LinkMacs = LinkMacs.Clone();
            return cloneObj;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Builds a get-links response from clones of this message's port and MAC list.
        /// </summary>
        public GetAllowedLinksResponse ToGetResponse()
        {
            var response = new GetAllowedLinksResponse();
            response.EponPort = this.EponPort.Clone();
            response.LinkMacs = this.LinkMacs.Clone();
            return response;
        }

        /// <summary>
        /// Makes the same copy into an add-link request. Together with ToGetResponse it backs the
        /// descriptor's request converters.
        /// </summary>
        public AddAllowedLinkRequest ToAddRequest()
        {
            var request = new AddAllowedLinkRequest();
            request.EponPort = this.EponPort.Clone();
            request.LinkMacs = this.LinkMacs.Clone();
            return request;
        }

    }

     /// <summary>
     /// Port-only shape: it packs just the label, reads just the label, and counts 8 bytes.
     /// </summary>
     public class GetAllowedLinksRequestBase : PackableNotifyBase, IEquatable<GetAllowedLinksRequestBase>
    {
        private PortLabel eponPort;

        public GetAllowedLinksRequestBase()
        {
            eponPort = new PortLabel();
        }

        public GetAllowedLinksRequestBase(PortLabel eponPort) : this()
        {
            this.EponPort = eponPort;
        }

        public PortLabel EponPort
        {
            get
            {
                return eponPort;
            }
            set
            {
                if (value == EponPort)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                eponPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EponPort"));
            }
        }

        public bool Equals(GetAllowedLinksRequestBase other)
        {
            if (other == null)
            {
                return false;
            }
            return EponPort.Equals(other.EponPort);
        }

        public override void Pack(BinaryWriter writer)
        {
            EponPort.Pack(writer);
        }

        /// <summary>
        /// Only the port is read, and any later bytes in the stream are left unread.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                EponPort.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("EponPort");
            }
        }

        public virtual int GetByteLength()
        {
            int length = 0;
            length += 8;
            return length;
        }
    }

    /// <summary>
    /// The response to a delete carries only the port. The request's SendResult compares that port
    /// against the one sent.
    /// </summary>
    public class DeleteAllowedLinkResponse : GetAllowedLinksRequestBase, IMessageResponse, IMessagePart, ICloneable, IEquatable<DeleteAllowedLinkResponse>
    {

        public DeleteAllowedLinkResponse() : base()
        {
        }

        ushort IMessagePart.MessageID
        {
            get { return (ushort)TipMessageIds.DeleteAllowedLinks; }
        }

        public bool Equals(DeleteAllowedLinkResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }


        /// <summary>
        /// The clone receives a clone of the port through the setter.
        /// </summary>
        public DeleteAllowedLinkResponse Clone()
        {
            var cloneObj = new DeleteAllowedLinkResponse();
            cloneObj.EponPort = EponPort.Clone();
            return cloneObj;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Copies a clone of the port into a get-links request. Together with ToAddResponse it
        /// backs the descriptor's response converters.
        /// </summary>
        public GetAllowedLinksRequest ToGetRequest()
        {
            var request = new GetAllowedLinksRequest();
            request.EponPort = this.EponPort.Clone();
            return request;
        }

        public AddAllowedLinkResponse ToAddResponse()
        {
            var response = new AddAllowedLinkResponse();
            response.EponPort = this.EponPort.Clone();
            return response;
        }


    }

}
