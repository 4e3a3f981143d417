/*
 * Builds the request that adds per-group IGMP entries under a domain ID, and converts it to and
 * from its binary form. Pack writes the 16-bit DomainId, then a 16-bit entry count, then each
 * entry. Unpack reads them back in the same order, and GetByteLength sums the same parts. The Send
 * overloads pass the request, with a fresh response object, to the OLT link and wrap the outcome
 * in SendResult, which checks that the reply echoes the DomainId. Clone and the two conversions
 * copy DomainId and Entries.Clone() into a new message through its Entries setter.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Message 340. The only data it holds is the domain ID and the list of per-group entries.
    /// </summary>
    public sealed class AddOltIPMulticastPerGroupInfoRequest : PackableBase, IMessageRequest, IEquatable<AddOltIPMulticastPerGroupInfoRequest>
    {
        #region Constructors

        public AddOltIPMulticastPerGroupInfoRequest()
        {
            domainId = 0;
            entries = new BoundedList<OltIgmpPerGroupEntry>();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the entry list exists before AddRange
        /// fills it.
        /// </summary>
        public AddOltIPMulticastPerGroupInfoRequest( ushort domainId, IEnumerable<OltIgmpPerGroupEntry> entries )
        : this()
        {
            DomainId = domainId;
            Entries.AddRange( entries );
        }

        #endregion

        #region Properties

        public ushort DomainId
        {
            get { return domainId; }
            set { domainId = value; }
        }

        public ushort EntriesCount
        {
            // The wire count field is 16 bits, so the list count is narrowed to ushort here, and
            // Pack writes this value.
            get { return (ushort)Entries.Count; }
        }

        public BoundedList<OltIgmpPerGroupEntry> Entries
        {
            get { return entries; }
            set
            {
                if ( value == null )
                {
                    throw new ArgumentNullException();
                }

                // The bounds are fixed by the list the constructor creates. A replacement must
                // carry the same MinimumEntries and MaximumEntries, and a list coming from Clone
                // or a conversion is checked here too.
                if ( value.MinimumEntries != entries.MinimumEntries || value.MaximumEntries != entries.MaximumEntries )
                {
                    throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value" );
                }

                entries = value;
            }
        }

        /// <summary>
        /// The Get descriptor's converters name this same number, 340, for their Add targets, so
        /// the two must stay in step.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 340; }
        }

        #endregion

        #region Methods

        public SendResult Send( OltCommunication olt )
        {
            // A new empty response is handed along for the link to fill, and SendResult then
            // checks it. The other two overloads differ only in how the timeout is given.
            return new SendResult( olt.Send( this, new AddOltIPMulticastPerGroupInfoResponse() ) );
        }
        
        public SendResult Send( OltCommunication olt, TimeSpan timeout )
        {
            return new SendResult( olt.Send( this, new AddOltIPMulticastPerGroupInfoResponse(), timeout ) );
        }

        public SendResult Send( OltCommunication olt, int timeoutMs )
        {
            return new SendResult( olt.Send( this, new AddOltIPMulticastPerGroupInfoResponse(), timeoutMs ) );
        }

        #endregion

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult( SendMessageResponse result )
            : base( result )
            {
                // Only a successful exchange is checked. A failed one is kept as it came back,
                // without comparing IDs.
                if ( IsSuccess )
                {
                    // If the reply carries a different DomainId, IDFieldMismatchException is
                    // raised from this constructor, so the caller gets the exception instead of a
                    // result.
                    if ( !Request.DomainId.Equals( Response.DomainId ) )
                    {
                        throw new IDFieldMismatchException( string.Format("ID field mismatch! DomainId value was {0}, is now {1}", Request.DomainId, Response.DomainId ) );
                    }
                }
            }
            
            public new AddOltIPMulticastPerGroupInfoRequest Request
            {
                get { return (AddOltIPMulticastPerGroupInfoRequest)base.Request; }
            }

            public new AddOltIPMulticastPerGroupInfoResponse Response
            {
                get { return (AddOltIPMulticastPerGroupInfoResponse)base.Response; }
            }
        }

        #region IEquatable<AddOltIPMulticastPerGroupInfoRequest> Members

        public bool Equals( AddOltIPMulticastPerGroupInfoRequest other )
        {
            if ( other == null )
            {
                return false;
            }

            // Equality needs a matching DomainId and EntriesEqual on the two lists. A null
            // argument is never equal.
            return DomainId.Equals( other.DomainId ) && Entries.EntriesEqual( other.Entries );
        }

        #endregion

        #region Overrides of PackableBase

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DomainId);
            // The count is written before the entries so that Unpack knows how many to read back.
            writer.Write(EntriesCount);
            for (int i = 0; i < Entries.Count; i++)
            {
                Entries[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            DomainId = reader.ReadUInt16();
            var entriesCount = reader.ReadUInt16();
            // Clearing first means that unpacking into a used object replaces its entries rather
            // than appending to them. A count of zero leaves the list empty.
            Entries.Clear();
            while (Entries.Count < entriesCount)
            {
                var addItem = new OltIgmpPerGroupEntry();
                addItem.Unpack(reader);
                Entries.Add(addItem);
            }
        }
        #endregion

        #region Implementation of IHasByteLength

        public int GetByteLength()
        {
            var result = 0;
            // The first 2 bytes are DomainId and the next 2 are the count. With three entries each
            // reporting 6 bytes, the total is 2 + 2 + 18 = 22.
            result += 2;
            result += 2;
            for (int i = 0; i < Entries.Count; i++)
            {
                result += Entries[i].GetByteLength();
            }
            return result;
        }

        #endregion

        #region Cloning

        public AddOltIPMulticastPerGroupInfoRequest Clone()
        {
            var result = new AddOltIPMulticastPerGroupInfoRequest();
            result.DomainId = DomainId;
            // Assigning through the Entries setter applies its null and bounds checks to the
            // cloned list.
            result.Entries = Entries.Clone();
            return result;
        }

        #endregion

        #region Implementation of ICloneable

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region Conversion to GetOltIPMulticastPerGroupInfoResponse

        /// <summary>
        /// Copies DomainId and Entries.Clone(), not the list itself, into a new Get response.
        /// </summary>
        public GetOltIPMulticastPerGroupInfoResponse ToGetResponse()
        {
            var result = new GetOltIPMulticastPerGroupInfoResponse();
            result.DomainId = DomainId;
            result.Entries = Entries.Clone();
            return result;
        }

        #endregion

        #region Conversion to DeleteOltIPMulticastPerGroupInfoRequest

        /// <summary>
        /// Copies DomainId and Entries.Clone(), not the list itself, into a new Delete request.
        /// </summary>
        public DeleteOltIPMulticastPerGroupInfoRequest ToDeleteRequest()
        {
            var result = new DeleteOltIPMulticastPerGroupInfoRequest();
            result.DomainId = DomainId;
            result.Entries = Entries.Clone();
            return result;
        }

        #endregion

        private ushort domainId;
        private BoundedList<OltIgmpPerGroupEntry> entries;
    }
}
