/*
 * Keeps a local copy of one ONU's multicast domain settings and synchronizes it with an OLT. Get
 * fetches the list for Onu and replaces the local fields, and Add sends the local Onu and Domains
 * back. The connection is stored separately and left out of equality, while cloning shares it.
 * Pack and Unpack use the same layout as the Get response: Onu, a count byte, then the entries.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class OnuIPMulticastDomainsUtil : PackableNotifyBase, ICloneable, IEquatable<OnuIPMulticastDomainsUtil>
	{
		private OltCommunicationLib.OltCommunication olt;
		private MacAddress onu;
		private BoundedList<OnuMulticastDomainConfig> domains;

		/// <summary>
		/// The parameterless constructor leaves olt null. TryGet ends in olt.Send, so a null
		/// connection fails there; supply one with ReInitializeOltConnection before calling it.
		/// </summary>
		public OnuIPMulticastDomainsUtil(OltCommunicationLib.OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			this.onu = new MacAddress();
			this.domains = new BoundedList<OnuMulticastDomainConfig>(-1, 16);
		}
		public OnuIPMulticastDomainsUtil() : this(null) { }

		#region Field Properties
		public MacAddress Onu
		{
			get { return onu; }
			set
			{
				if (value == Onu) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				onu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}
		public byte DomainsCount
		{
			get { return (byte)Domains.Count; }
		}
		public BoundedList<OnuMulticastDomainConfig> Domains
		{
			get { return domains; }
			set
			{
				if (value == Domains) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				if (value.MinimumEntries != domains.MinimumEntries || value.MaximumEntries != domains.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				domains = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Domains"));
			}
		}
		#endregion

		public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
		{
			this.olt = olt;
		}

		public void Get()
		{
			GetOnuIPMulticastDomainsRequest.SendResult result = TryGet();
			result.ThrowErrorExceptions();
		}
		/// <summary>
		/// Only Onu goes into the request. On success this object takes the response's list
		/// instance itself. The Domains setter accepts it because the response's list is built with
		/// the same bounds (-1, 16) and its setter keeps them.
		/// </summary>
		public GetOnuIPMulticastDomainsRequest.SendResult TryGet()
		{
			GetOnuIPMulticastDomainsRequest request = new GetOnuIPMulticastDomainsRequest();
			request.Onu = Onu;
			GetOnuIPMulticastDomainsRequest.SendResult result = request.TrySend(olt);
			if (result.IsSuccess)
			{
				Onu = result.Response.Onu;
				Domains = result.Response.Domains;
			}
			return result;
		}

		public void Add()
		{
			AddOnuIPMulticastDomainsRequest.SendResult result = TryAdd();
			result.ThrowErrorExceptions();
		}
		/// <summary>
		/// Sends both fields. On success only Onu is read back from the response, and Domains is
		/// left as it was sent.
		/// </summary>
		public AddOnuIPMulticastDomainsRequest.SendResult TryAdd()
		{
			AddOnuIPMulticastDomainsRequest request = new AddOnuIPMulticastDomainsRequest();
			request.Onu = Onu;
			request.Domains = Domains;
			AddOnuIPMulticastDomainsRequest.SendResult result = request.TrySend(olt);
			if (result.IsSuccess)
			{
				Onu = result.Response.Onu;
			}
			return result;
		}

		public OnuIPMulticastDomainsUtil Clone()
		{
			// The clone uses the same connection object but gets its own clones of Onu and
			// Domains.
			OnuIPMulticastDomainsUtil clone = new OnuIPMulticastDomainsUtil(olt);

			clone.Onu = Onu.Clone();
			clone.Domains = Domains.Clone();

			return clone;
		}

		object ICloneable.Clone() { return this.Clone(); }

		/// <summary>
		/// The connection is not compared, so utilities bound to different OLTs can still be equal.
		/// </summary>
		public bool Equals(OnuIPMulticastDomainsUtil other)
		{
			if (other == null) { return false; }

			bool equal = true;

			equal &= Onu.Equals(other.Onu);

			equal &= Domains.EntriesEqual(other.Domains);

			return equal;
		}

		public override void Pack(BinaryWriter writer)
		{
			Onu.Pack(writer);
			writer.Write(DomainsCount);
			for (int DomainsDomains = 0; DomainsDomains < Domains.Count; DomainsDomains++) { Domains[DomainsDomains].Pack(writer); }
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Onu.Unpack(reader);
			}
			catch (Exception) { throw new MessageUnpackException("Onu"); }

			byte domainsCount = 0;
			try
			{
				domainsCount = reader.ReadByte();
			}
			catch (Exception) { throw new MessageUnpackException("DomainsCount"); }

			// As in the response base, a failed entry leaves the earlier entries in Domains.
			try
			{
				Domains.Clear();
				while (Domains.Count < domainsCount)
				{
					OnuMulticastDomainConfig tmp = new OnuMulticastDomainConfig();
					tmp.Unpack(reader);
					Domains.Add(tmp);
				}
			}
			catch (MessageUnpackException ex) { throw new MessageUnpackException("Domains", ex.FailurePath); }
		}
	}
}
