using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using System.ComponentModel;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds all domains, with their usage counts, as returned by the OLT.
    /// </summary>
    public class GetAllDomainsResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetAllDomainsResponse>, ICloneable
    {
        /// <summary>
        /// Created with no bounds arguments; the Domains setter then only accepts lists whose
        /// bounds match this one.
        /// </summary>
        BoundedList<DomainUsage> domains;

        /// <summary>
        /// Creates a new message with all fields set to their default values.
        /// </summary>
        public GetAllDomainsResponse()
            : base()
        {
            domains = new BoundedList<DomainUsage>();
        }

        /// <summary>
        /// Domain IDs with their usage counts
        /// </summary>
        public BoundedList<DomainUsage> Domains
        {
            get
            {
                return domains;
            }
            set
            {
                // Assigning the same list again is ignored and raises no change notice.
                if (value == Domains)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Replacing the list must not change its entry limits, so a list built with other
                // bounds is rejected.
                if ((value.MinimumEntries != domains.MinimumEntries)
                        || (value.MaximumEntries != domains.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                domains = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Domains"));
            }

        }

        #region IMessageResponse Members

        /// <summary>
        /// The ID for this message.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 0x017D; } /*381U*/
        } 

        #endregion

        #region IEquatable<GetAllDomainsResponse> Members

        /// <summary>
        /// Indicates whether this instance of GetAllDomainsResponse is equal to
        /// another instance of GetAllDomainsResponse.
        /// </summary>
        /// <param name="other">An instance of GetAllDomainsResponse to compare with this one.</param>
        /// <returns>Indication of whether the instances are equal.</returns>
        public bool Equals(GetAllDomainsResponse other)
        {
            if (other == null)
                return false;

            bool result = true;

            // Compares entries only, not list identity, so a clone equals its source.
            result &= Domains.EntriesEqual(other.Domains);

            return result;
        }


        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs the message into a sequence of bytes, using a binary writer.
        /// </summary>
        /// <param name="writer">
        ///     A binary writer object to write the resulting byte into.
        /// </param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // No count prefix is written; the reader works out the number of entries from the
            // stream length.
            for (int i = 0; i < Domains.Count; i++)
            {
                Domains[i].Pack(writer);
            }
        }

        /// <summary>
        /// Unpacks a message from a sequence of bytes, using a binary reader.
        /// </summary>
        /// <param name="reader">
        ///     A binary reader object to read the message's bytes from.
        /// </param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // Cleared first so unpacking into a reused message does not append to an old
                // reply.
                Domains.Clear();
                // DataSource.Unbounded
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    // Reads entries until the stream ends, so the whole remaining body must be
                    // whole DomainUsage records; a short trailing record fails inside item.Unpack.
                    DomainUsage item = new DomainUsage();
                    item.Unpack(reader);
                    Domains.Add(item);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Puts "Domains" in front of the inner failure path so the error shows which field
                // was being read.
                throw new MessageUnpackException("Domains", ex.FailurePath);
            }
        }



        #endregion

        #region IHasByteLength Members

        public virtual int GetByteLength()
        {
            int byteLength = 0;
            // Counts 4 bytes for each DomainUsage; for example 3 domains give 12 bytes.
            byteLength += 4 * Domains.Count;
            return byteLength;
        }

        #endregion

        #region ICloneable Members

        public GetAllDomainsResponse Clone()
        {
            GetAllDomainsResponse clone = new GetAllDomainsResponse();
            // The list is cloned so edits to the copy do not reach this message.
            clone.Domains = Domains.Clone();
            return clone;
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
