/*
 * Maps each classification field selector to the single byte that stands for it, so the framework
 * can show and parse the Field of a clause. The bytes run from 0 for the MAC destination address
 * up to 11 for the UDP destination port. Flags is false, so a value names exactly one selector and
 * is never a bitwise mix.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// TELBEZO classification field selectors
	/// </summary>
	internal sealed class TelbezoOnuClassifFieldDescriptor : EnumDescriptor<TelbezoOnuClassifField, byte>
	{
		#region Properties

		public override string ShortName
		{
			get { return "TelbezoOnuClassifField"; }
		}

		public override string LongName
		{
			get { return "Telbezo ONU Classif Field"; }
		}


		public override string Description
		{
			get { return"TELBEZO classification field selectors"; }
		}

		public override Ixnedex.Host.MessageFramework.ICategory Category
		{
			get { return Categories.Telbezo; }
		}
		public override bool Flags
		{
			get { return false; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Entries are yielded lazily in ascending value order, 0 through 11 with no gaps. Each
		/// entry gives the identifier, display name, description and byte value, in that argument
		/// order.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			yield return new EnumEntryDescriptor<byte>("Da", "Da" , "MAC destination address" ,(byte)0);
			yield return new EnumEntryDescriptor<byte>("Sa", "Sa" , "MAC source address" ,(byte)1);
			yield return new EnumEntryDescriptor<byte>("VlanPri", "Vlan Pri" , "VLAN priority (CoS)" ,(byte)2);
			yield return new EnumEntryDescriptor<byte>("VlanId", "Vlan ID" , "VLAN ID" ,(byte)3);
			yield return new EnumEntryDescriptor<byte>("EthType", "Eth Type" , "EtherType" ,(byte)4);
			yield return new EnumEntryDescriptor<byte>("DestIp", "Dest IP" , "IP destination address" ,(byte)5);
			yield return new EnumEntryDescriptor<byte>("SourceIp", "Source IP" , "IP source address" ,(byte)6);
			yield return new EnumEntryDescriptor<byte>("IpType", "IP Type" , "IP protocol type" ,(byte)7);
			yield return new EnumEntryDescriptor<byte>("IpTos", "IP Tos" , "IP ToS" ,(byte)8);
			yield return new EnumEntryDescriptor<byte>("IpPrec", "IP Prec" , "IP precedence" ,(byte)9);
			yield return new EnumEntryDescriptor<byte>("SourcePort", "Source Port" , "UDP source port" ,(byte)10);
			yield return new EnumEntryDescriptor<byte>("DestPort", "Dest Port" , "UDP desintation port" ,(byte)11);
		}

		#endregion
	}
}
