/*
 * Response half of message 429: an ONU MAC address plus up to 16 multicast domain configurations.
 * It is serialized as the address, then a one-byte count, then each domain in list order. Unpack
 * reads the same layout back and GetByteLength sums the same parts, so the three must change
 * together.
 */
using System;
using Utilities;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using UInt8 = System.Byte;
using UInt16 = System.UInt16;
using UInt32 = System.UInt32;
using OltCommunicationLib;
namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetOnuIPMulticastDomainsResponse : PackableBase, IMessageResponse, IEquatable<GetOnuIPMulticastDomainsResponse>
	{
		private MacAddress onu;
		private BoundedList<OnuMulticastDomainConfig> domains;
 
		public GetOnuIPMulticastDomainsResponse()
		{
			this.onu = new MacAddress();
			// The domain list is created with bounds -1 and 16, and any list later assigned to
			// Domains must carry the same two bounds.
			this.domains = new BoundedList<OnuMulticastDomainConfig>(-1, 16);
		}
 
		public MacAddress Onu
		{
			[DebuggerStepThrough()]
			get { return this.onu; }
			[DebuggerStepThrough()]
			set
			{
				if ((MacAddress)value == null)
					throw new System.ArgumentNullException();
				this.onu = value;
			}
		}
 
		public byte DomainsCount
		{
			[DebuggerStepThrough()]
			get { return unchecked((byte)this.Domains.Count); }
		}
 
		public BoundedList<OnuMulticastDomainConfig> Domains
		{
			[DebuggerStepThrough()]
			get { return this.domains; }
			[DebuggerStepThrough()]
			set
			{
				if ((BoundedList<OnuMulticastDomainConfig>)value == null)
					throw new System.ArgumentNullException();
				if (value.MinimumEntries != this.domains.MinimumEntries || value.MaximumEntries != this.domains.MaximumEntries)
					throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
				this.domains = value;
			}
		}

		UInt16 IMessagePart.MessageID
		{
			[DebuggerStepThrough()]
			get { return (UInt16)429; }
		}
 
		public bool Equals(GetOnuIPMulticastDomainsResponse other)
		{
			if (other == null) return false;
			{
				return this.Onu.Equals(other.Onu) && this.Domains.EntriesEqual(other.Domains);
			}
		}
 
		public override void Pack(BinaryWriter writer)
		{
			this.Onu.Pack(writer);
			writer.Write(this.DomainsCount);
			for(int i = 0; i < this.Domains.Count; i++)
			{
				this.Domains[i].Pack(writer);
			}
		}
 
		public override void Unpack(BinaryReader reader)
		{
			this.Onu.Unpack(reader);
			byte domainsCount = reader.ReadByte();
			// Clearing first makes Unpack replace any earlier contents. A count byte of 0 leaves
			// the list empty, and for a count of 3 the loop unpacks three domains in a row from
			// the reader.
			this.Domains.Clear();
			while(this.Domains.Count < domainsCount)
			{
				OnuMulticastDomainConfig resultDomains = new OnuMulticastDomainConfig();
				resultDomains.Unpack(reader);
				this.Domains.Add(resultDomains);
			}
		}
 
		public int GetByteLength()
		{
			int length = 0;
			length += 6;
			length += 1;
			// Example: with two domains, the total is 6 for the address, plus 1 for the count,
			// plus each domain's own length.
			for(int index1 = 0; index1 < this.Domains.Count; index1++)
			{
				length += this.Domains[index1].GetByteLength();
			}
			return length;
		}
 
		public GetOnuIPMulticastDomainsResponse Clone()
		{
			GetOnuIPMulticastDomainsResponse result = new GetOnuIPMulticastDomainsResponse();
			result.Onu = this.Onu.Clone();
			// Assigned through the Domains setter, so the cloned list must keep the original's
			// entry bounds.
			result.Domains = this.Domains.Clone();
			return result;
		}
 
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		public AddOnuIPMulticastDomainsRequest ToAddRequest()
		{
			AddOnuIPMulticastDomainsRequest result = new AddOnuIPMulticastDomainsRequest();
			result.Onu = this.Onu.Clone();
			result.Domains = this.Domains.Clone();
			return result;
		}
	}
}
