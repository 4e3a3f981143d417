/*
 * Holds the response fields of message 429, the target Onu and a bounded list of domain
 * configurations. It reads and writes them in a fixed binary order: Onu, then a one-byte count,
 * then each entry. Setters raise PropertyChanged. The count is always derived from the list rather
 * than stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetOnuIPMulticastDomainsResponseBase : PackableNotifyBase, IEquatable<GetOnuIPMulticastDomainsResponseBase>
	{
		private MacAddress onu;
		private BoundedList<OnuMulticastDomainConfig> domains;

		public GetOnuIPMulticastDomainsResponseBase()
		{
			this.onu = new MacAddress();
			// Every list later passed to the Domains setter must match the bounds given here.
			this.domains = new BoundedList<OnuMulticastDomainConfig>(-1, 16);
		}
		public GetOnuIPMulticastDomainsResponseBase(MacAddress onu, IEnumerable<OnuMulticastDomainConfig> domains)
			: this()
		{
			Onu = onu;
			// AddRange runs after this() has created the bounded list.
			Domains.AddRange(domains);
		}
		public GetOnuIPMulticastDomainsResponseBase(MacAddress onu, params OnuMulticastDomainConfig[] domains)
			: this()
		{
			Onu = onu;
			Domains.AddRange(domains);
		}

		#region Field Properties
		public MacAddress Onu
		{
			get { return onu; }
			set
			{
				// Assigning the current value returns early without raising PropertyChanged, and
				// null is rejected.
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
				// Replacing the list cannot change its bounds.
				if (value.MinimumEntries != domains.MinimumEntries || value.MaximumEntries != domains.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				domains = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Domains"));
			}
		}
		#endregion

		public bool Equals(GetOnuIPMulticastDomainsResponseBase other)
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
			// The count byte must come before the entries so that Unpack knows how many to read.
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

			// Domains is cleared before reading. If an entry fails, the list keeps the entries
			// read so far, and the error path is prefixed with Domains.
			byte domainsCount = 0;
			try
			{
				domainsCount = reader.ReadByte();
			}
			catch (Exception) { throw new MessageUnpackException("DomainsCount"); }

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

		/// <summary>
		/// Adds six bytes for Onu, one count byte, and each entry's own length. With no domains the
		/// total is 7.
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0;

			length += 6;

			length += sizeof(byte);
			for (int domainIndex = 0; domainIndex < Domains.Count; domainIndex++) { length += Domains[domainIndex].GetByteLength(); }

			return length;
		}
	}
}
