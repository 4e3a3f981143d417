/*
 * Holds a list of domain IDs and an OltCommunication connection, and deletes those domains on the
 * OLT by sending a DeleteDomainsRequest built from the list. The connection can be given at
 * construction or replaced later with ReInitializeOltConnection. It must be set before Delete or
 * TryDelete is called, because the request calls Send on it. The list packs and unpacks in the
 * same format as the request's payload.
 */
using System;
using System.IO;
using Utilities;
using System.ComponentModel;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class DeleteDomainsUtil : PackableNotifyBase, ICloneable, IEquatable<DeleteDomainsUtil>
    {
        /// <summary>
        /// Stays null after the default constructor until ReInitializeOltConnection supplies a
        /// connection.
        /// </summary>
        private OltCommunication olt;
        private BoundedList<ushort> domains;

        public DeleteDomainsUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            domains = new BoundedList<ushort>();
        }

        public DeleteDomainsUtil() : this(null) { }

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

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        /// <summary>
        /// Throws on any error held in the result of TryDelete.
        /// </summary>
        public void Delete()
        {
            TryDelete().ThrowErrorExceptions();
        }

        public DeleteDomainsRequest.SendResult TryDelete()
        {
            var request = new DeleteDomainsRequest();
            // The request is given this object's list itself, not a copy, so the IDs sent are the
            // current entries.
            request.Domains = this.Domains;
            var response = request.TrySend(olt);
            return response;
        }

        /// <summary>
        /// The clone uses the same connection object but receives a cloned list.
        /// </summary>
        public DeleteDomainsUtil Clone()
        {
            var cloneObj = new DeleteDomainsUtil(this.olt);
            cloneObj.Domains = Domains.Clone();
            return cloneObj;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }


        /// <summary>
        /// Compares domain entries only and ignores the connection.
        /// </summary>
        public bool Equals(DeleteDomainsUtil other)
        {
            if (other == null)
            {
                return false;
            }
            return Domains.EntriesEqual(other.Domains);
        }

        public override void Pack(BinaryWriter writer)
        {
            for (int i = 0; i < Domains.Count; i++)
            {
                writer.Write(Domains[i]);
            }
        }

        /// <summary>
        /// Clears the list, then reads 16-bit IDs until the stream ends, as
        /// DeleteDomainsRequest.Unpack does.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Domains.Clear();
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    ushort tmp = reader.ReadUInt16();
                    Domains.Add(tmp);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Domains");
            }
        }

    }
}
