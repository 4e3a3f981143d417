/*
 * Defines message 0x17E, whose request carries a list of 16-bit domain IDs and whose reply carries
 * no payload, plus the descriptor that exposes both to the message framework. A caller fills
 * Domains and calls one of the Send overloads. Each overload hands the request and a new reply
 * object to OltCommunication.Send and wraps the outcome in a typed SendResult. Pack and Unpack
 * define the wire format: the IDs back to back with no count, so the payload length alone gives
 * the number of IDs. The request, reply and descriptor all report 0x17E and must stay in step.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    #region Request

    public sealed class DeleteDomainsRequest : PackableBase, IMessageRequest, IEquatable<DeleteDomainsRequest>
    {
        #region Fields
        /// <summary>
        /// Backing store for Domains; never null, because the constructor creates it and the setter
        /// rejects null.
        /// </summary>
        private BoundedList<UInt16> domains;
        #endregion
        #region Constructors
        public DeleteDomainsRequest()
        {
            domains = new BoundedList<UInt16>();
        }

        /// <summary>
        /// Chains to this() so the list exists before AddRange copies the given IDs into it; the
        /// list object stays the one built by the parameterless constructor.
        /// </summary>
        public DeleteDomainsRequest(IEnumerable<UInt16> domains)
            : this()
        {
            this.Domains.AddRange(domains);
        }
        #endregion
        #region Properties

        /// <summary>
        /// The list can be replaced only with a non-null list whose MinimumEntries and
        /// MaximumEntries equal the current ones. The bounds fixed at construction therefore carry
        /// over to any list assigned later, including through Clone and the field descriptor.
        /// </summary>
        public BoundedList<UInt16> Domains { get { return domains; } set { if (value == null) throw new ArgumentNullException(); if (value.MinimumEntries != domains.MinimumEntries || value.MaximumEntries != domains.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); domains = value; } }

        /// <summary>
        /// Must equal the ID reported by DeleteDomainsResponse and DeleteDomainsDescriptor.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 0x17E; }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Typed view over the framework result: it passes the result to the base constructor and
        /// re-exposes Request and Response cast to this message's types. Unlike the queue SLA
        /// results, it compares no ID field, since the reply has none.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            public new DeleteDomainsRequest Request
            {
                get { return (DeleteDomainsRequest)base.Request; }
            }

            public new DeleteDomainsResponse Response
            {
                get { return (DeleteDomainsResponse)base.Response; }
            }
        }

        /// <summary>
        /// The overloads differ only in the timeout argument forwarded to OltCommunication.Send;
        /// each passes a new DeleteDomainsResponse and wraps the returned result.
        /// </summary>
        public DeleteDomainsRequest.SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new DeleteDomainsResponse()));
        }

        public DeleteDomainsRequest.SendResult Send(OltCommunication olt, System.TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteDomainsResponse(), timeout));
        }

        public DeleteDomainsRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteDomainsResponse(), timeoutMs));
        }

        /// <summary>
        /// Two requests are equal when their lists compare equal under EntriesEqual; a null other
        /// is never equal.
        /// </summary>
        public bool Equals(DeleteDomainsRequest other)
        {
            if (other == null) return false;
            return (Domains.EntriesEqual(other.Domains));
        }

        /// <summary>
        /// Writes each ID as a two-byte UInt16, which BinaryWriter stores little-endian, with no
        /// length prefix; three IDs produce exactly six bytes.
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
            // Clearing first makes Unpack replace, rather than append to, any IDs already held.
            Domains.Clear();
            // There is no count on the wire, so reading continues until the stream position
            // reaches its Length. This needs a stream that reports Length, and a single trailing
            // byte makes ReadUInt16 throw EndOfStreamException.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                var lDomains = reader.ReadUInt16();
                Domains.Add(
                    lDomains);
            }
        }

        public int GetByteLength()
        {
            int len = 0;
            // Two bytes per ID, matching Pack: five IDs give 10.
            len += (2 /*Domains*/) * Domains.Count;
            return len;
        }

        public DeleteDomainsRequest Clone()
        {
            var instance = new DeleteDomainsRequest();
            // Assigned through the setter, so the cloned list must keep the same MinimumEntries
            // and MaximumEntries or the setter throws.
            instance.Domains = Domains.Clone();
            return instance;
        }
        object ICloneable.Clone() { return Clone(); }

        #endregion
    }
    #endregion
    #region Response

    /// <summary>
    /// Reply to 0x17E. It has no fields, so it packs to zero bytes and Unpack reads nothing.
    /// </summary>
    public sealed class DeleteDomainsResponse : PackableBase, IMessageResponse, IEquatable<DeleteDomainsResponse>
    {
        #region Constructors
        public DeleteDomainsResponse()
        {
        }
        #endregion
        #region Properties

        UInt16 IMessagePart.MessageID
        {
            get { return 0x17E; }
        }
        #endregion
        #region Methods

        /// <summary>
        /// With no fields, any non-null reply equals any other.
        /// </summary>
        public bool Equals(DeleteDomainsResponse other)
        {
            if (other == null) return false;

            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        public int GetByteLength()
        {
            int len = 0;
            return len;
        }

        public DeleteDomainsResponse Clone()
        {
            var instance = new DeleteDomainsResponse();
            return instance;
        }
        object ICloneable.Clone() { return Clone(); }

        #endregion
    }
    #endregion
    /// <summary>
    /// Metadata for 0x17E that ties the request and reply types to their names, the Domain category
    /// and one field descriptor for Domains.
    /// </summary>
    sealed class DeleteDomainsDescriptor : MessageDescriptor
    {
        #region Properties
        public override Type RequestType { get { return typeof(DeleteDomainsRequest); } }
        public override Type ResponseType { get { return typeof(DeleteDomainsResponse); } }
        public override ushort MessageID { get { return 0x17E; } }

        public override string ShortName { get { return "DeleteDomains"; } }
        public override string LongName { get { return "Delete Domains"; } }
        public override string Description { get { return "Delete domains from the OLT"; } }

        public override ICategory Category { get { return Categories.Domain; } }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // This message has no converters, so both converter properties return empty
                // arrays.
                IMessageConverter[]
                    set =
                    {
                    };

                return set;
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                IMessageConverter[]
                    set =
                    {
                    };

                return set;
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Domains is the only field and belongs to the request, so GetAllFields and
        /// GetRequestFields return the same single descriptor; GetResponseFields and GetIDFields
        /// are not overridden here.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] descriptors = new IFieldDescriptor[]
            {
new DomainsRequestFieldDescriptor()
            };
            return descriptors;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] descriptors = new IFieldDescriptor[]
            {
new DomainsRequestFieldDescriptor()
            };
            return descriptors;
        }
        #endregion

        /// <summary>
        /// Reads and writes DeleteDomainsRequest.Domains on an untyped parent object, so framework
        /// code can handle the field generically.
        /// </summary>
        private class DomainsRequestFieldDescriptor : FieldDescriptor<BoundedList<UInt16>>
        {
            #region Properties

            public override String ShortName { get { return "Domains"; } }
            public override String LongName { get { return "Domains"; } }
            public override String Description { get { return "Domain IDs"; } }

            #endregion
            #region Methods

            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<UInt16>(null, null, null, null);
            }

            public override BoundedList<UInt16> GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // DeleteDomainsRequest is sealed, so this check passes only for that exact type;
                // any other parent throws ArgumentException.
                if (typeof(DeleteDomainsRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteDomainsRequest)parent).Domains;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, BoundedList<UInt16> value)
            {
                // Writes through the Domains setter, so a null list or one with different bounds
                // throws there.
                if (parent == null) throw new ArgumentNullException("parent");
                if (typeof(DeleteDomainsRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteDomainsRequest)parent).Domains = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            #endregion
        }
    }
}
