/*
 * Wraps message 262 as an object with a Link property and a stored OltCommunication. TryDelete
 * builds a request from Link, sends it over the stored connection and, on success, takes the Link
 * from the reply. Delete does the same and then raises any error. A connection must be supplied,
 * through the constructor or ReInitializeOltConnection, before deleting, because the request's
 * TrySend calls Send on it. Clone shares the connection but copies Link, while Equals, Pack and
 * Unpack look at Link only.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class DeleteMulticastLinkConfigurationLegacyUtil : PackableNotifyBase, ICloneable, IEquatable<DeleteMulticastLinkConfigurationLegacyUtil>
	{
		private OltCommunication olt;

		public DeleteMulticastLinkConfigurationLegacyUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);

			link = new MacAddress();
		}
		/// <summary>
		/// Leaves the connection null until ReInitializeOltConnection is called.
		/// </summary>
		public DeleteMulticastLinkConfigurationLegacyUtil()
			: this(null)
		{
		}

		#region Member Fields
		private MacAddress link;
		/// <summary>
		/// Target OLT link
		/// </summary>
		public MacAddress Link
		{
			get
			{
				return link;
			}
			set
			{
				if (value == Link) return;
				if (value == null) throw new ArgumentNullException();
				link = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}

        #endregion
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		 public void Delete() {
			TryDelete().ThrowErrorExceptions();
		}
		 
		public DeleteMulticastLinkConfigurationLegacyRequest.SendResult TryDelete()
		{
			DeleteMulticastLinkConfigurationLegacyRequest req = new DeleteMulticastLinkConfigurationLegacyRequest();
			req.Link = Link;
			DeleteMulticastLinkConfigurationLegacyRequest.SendResult result = req.TrySend(olt);
			if (result.IsSuccess)
			{
				// The reply's Link has already passed SendResult's equality check, so this adopts
				// the reply's instance.
				Link = result.Response.Link;
			}
			return result;
		}
		public DeleteMulticastLinkConfigurationLegacyUtil Clone()
		{
			// Passes the same connection object, so both copies send through one connection.
			DeleteMulticastLinkConfigurationLegacyUtil ret = new DeleteMulticastLinkConfigurationLegacyUtil(olt);
			ret.Link = Link.Clone();
			return ret;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		public bool Equals(DeleteMulticastLinkConfigurationLegacyUtil other)
		{
			if (other == null) return false;
			return Link.Equals(other.Link);
		}

        public override void Pack(System.IO.BinaryWriter writer)
        {
            Link.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
			try
			{
				Link.Unpack(reader);
			}
			catch (Exception ex)
			{
				// Any read failure becomes MessageUnpackException naming Link.
				throw new MessageUnpackException("Link");
			}
        }
	}
}
