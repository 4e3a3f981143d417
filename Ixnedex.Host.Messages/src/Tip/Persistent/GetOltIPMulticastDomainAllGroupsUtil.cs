/*
 * Wraps the get for message 345 in an object that keeps an OLT connection, a domain ID and the
 * last groups read. Set DomainId, then call Get or TryGet: it builds a request with that ID and
 * sends it over the held connection. On success it copies the reply's domain ID and groups into
 * this object. Pack and Unpack use the response's layout: a 2-byte domain ID, then groups read to
 * the end of the stream.
 */
using System;
using System.IO;
using System.ComponentModel;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Get OLT IP Multicast Domain All Groups
    /// </summary>
    public class GetOltIPMulticastDomainAllGroupsUtil : PackableNotifyBase, ICloneable, IEquatable<GetOltIPMulticastDomainAllGroupsUtil>
    {
        #region Constructors
        public GetOltIPMulticastDomainAllGroupsUtil(OltCommunication olt)
        {
            // The connection is stored first; the parameterless constructor passes null, leaving
            // it null until ReInitializeOltConnection is called.
            this.ReInitializeOltConnection(olt);

			domainId = 0;
			groups = new BoundedList<IgmpOneGroupAddGet>();
        }

        public GetOltIPMulticastDomainAllGroupsUtil()
            : this(null)
        { }
        #endregion
        /// <summary>
        /// The domain ID to check
        /// </summary>
		private ushort domainId;

		public ushort DomainId
		{
			get
			{
				return domainId;
			}
			set
			{
				// Skips the notification when the value does not change.
				if (value == DomainId)
				{
					return;
				}
				domainId = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DomainId"));
			}

		}

        /// <summary>
        /// The IGMP groups in question
        /// </summary>
		private BoundedList<IgmpOneGroupAddGet> groups;

		public BoundedList<IgmpOneGroupAddGet> Groups
		{
			get
			{
				return groups;
			}
			set
			{
				if (value == Groups)
				{
					return;
				}
				if (value == null)
				{

					throw new ArgumentNullException();

				}
				// Lists assigned by TryGet from a reply also pass this check, so a reply list with
				// different entry bounds throws here.
				if (value.MinimumEntries != groups.MinimumEntries || value.MaximumEntries != groups.MaximumEntries)
				{

					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				}
				groups = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Groups"));
			}

		}



        #region Send methods

        /// <summary>
        /// Reinitialize this object with a new OltCommunication instance
        /// </summary>
        /// <param name="olt">The OltCommunication instance to use for sending messages</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Replaces the connection used by later Get and TryGet calls; Clone passes the current
            // one on.
            this.olt = olt;
        }


        /// <summary>
        /// TryGet has already updated the fields on success; any error held in the result is then
        /// turned into an exception.
        /// </summary>
        public void Get()
        {
            var result = this.TryGet();

            result.ThrowErrorExceptions();
        }


        public GetOltIPMulticastDomainAllGroupsRequest.SendResult TryGet()
        {
            var request = new GetOltIPMulticastDomainAllGroupsRequest();
            
            request.DomainId = this.DomainId;
            
            // Only DomainId goes into the request; the current Groups are not sent.
            var result = request.TrySend(this.olt);
            
            if (result.IsSuccess)
            {
                this.DomainId = result.Response.DomainId;
                        
                // Takes the response's list instance itself, not a copy, through the setter's
                // bounds check.
                this.Groups = result.Response.Groups;
            }

            return result;
        }




        private OltCommunication olt;
        #endregion

        #region Clone methods

        public GetOltIPMulticastDomainAllGroupsUtil Clone()
        {
            // The copy shares the same connection, while the groups list is cloned.
            var other = new GetOltIPMulticastDomainAllGroupsUtil(this.olt);

            other.DomainId = DomainId;
			other.Groups = Groups.Clone();

			return other;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region Equality and packing methods

        public bool Equals(GetOltIPMulticastDomainAllGroupsUtil other)
        {
            if ((object) other == null)
            {
                return false;
            }

            // The connection is not part of equality.
            return DomainId.Equals(other.DomainId) && Groups.EntriesEqual(other.Groups);
        }


        public override void Pack(BinaryWriter writer)
        {
			writer.Write(DomainId);

			for (int i = 0; i < Groups.Count; i++)
            {
                Groups[i].Pack(writer);
            }
        }


        public override void Unpack(BinaryReader reader)
        {
			try
			{
				DomainId = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("DomainId");
			}


			try
			{
				Groups.Clear();
				// Groups are read until the stream ends, because Pack writes no count.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					var raw = new IgmpOneGroupAddGet();
					raw.Unpack(reader);
					Groups.Add(raw);
				}
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Groups", e.FailurePath);
			}
		}

		#endregion
	}
}
