using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using System.ComponentModel;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Retrieves all domains, with their usage counts, from the OLT and keeps them.
    /// </summary>
    public class GetAllDomainsUtil : PackableNotifyBase, IEquatable<GetAllDomainsUtil>, ICloneable
    {
        /// <summary>
        /// May be null when the parameterless constructor is used; ReInitializeOltConnection must
        /// set it before TryGet.
        /// </summary>
        OltCommunication olt;

        BoundedList<DomainUsage> domains;

        /// <summary>
        /// Creates a new GetAllDomainsUtil.
        /// </summary>
        public GetAllDomainsUtil(OltCommunication olt)
            : base()
        {
            // The connection is stored before the list is created; the null default is kept until
            // a connection is supplied.
            ReInitializeOltConnection(olt);
            domains = new BoundedList<DomainUsage>();
        }
        /// <summary>
        /// Creates a new GetAllDomainsUtil.
        /// </summary>
        public GetAllDomainsUtil()
            : this(null)
        { }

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

        /// <summary>
        /// Changes the OLT communication object that is used by this utility.
        /// </summary>
        /// <param name="olt">
        ///     The NetEauUi connection to the OLT
        /// </param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Sends a request to the OLT to perform the get from the 
        /// OLT and update this utility's properties.
        /// Throws an exception if the get failed.
        /// </summary>
        public void Get()
        {
            // Throws after the exchange; Domains has already been updated if a reply arrived.
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends a request to the OLT to perform the get from the 
        /// OLT and update this utility's properties.
        /// </summary>
        /// <returns>
        ///     Returns the result of issuing the request.
        /// </returns>
        public GetAllDomainsRequest.SendResult TryGet()
        {
            GetAllDomainsRequest gad = new GetAllDomainsRequest();
            // Uses the stored connection, so sending fails if no connection has been set.
            GetAllDomainsRequest.SendResult result = gad.TrySend(olt);
            // On failure the previously held Domains are kept unchanged.
            if (result.IsSuccess)
            {
                // Keeps the response's own list, not a copy, so later changes to it show here too.
                Domains = result.Response.Domains;
            }
            return result;
        }

        #region ICloneable Members

        public GetAllDomainsUtil Clone()
        {
            // The clone shares the same OLT connection but gets its own copy of the list.
            GetAllDomainsUtil clone = new GetAllDomainsUtil(olt);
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

        #region IEquatable<GetAllDomainsUtil> Members

        /// <summary>
        /// Indicates whether this instance of GetAllDomainsUtil is equal to
        /// another instance of GetAllDomainsUtil.
        /// </summary>
        /// <param name="other">An instance of GetAllDomainsUtil to compare with this one.</param>
        /// <returns>Indication of whether the instances are equal.</returns>
        public bool Equals(GetAllDomainsUtil other)
        {
            if (other == null)
                return false;

            bool result = true;

            // Only the domain entries are compared; the connection plays no part in equality.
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
            // Written like GetAllDomainsResponse: entries back to back with no count prefix.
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
                Domains.Clear();
                // DataSource.Unbounded
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    // Reads until the stream ends, the same way as the response.
                    DomainUsage item = new DomainUsage();
                    item.Unpack(reader);
                    Domains.Add(item);
                }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Domains", ex.FailurePath);
            }
        }



        #endregion

    }
}
