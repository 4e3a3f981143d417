/*
 * Describes the byte-backed StatEponMacTx enum to the message framework, listing every named
 * statistic element with its code name, display name, description and raw byte value. The list is
 * returned fresh on each call, and nothing here changes the entries or checks them against the
 * enum's own declared members, so the two must be kept in step by hand.
 */
using System;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Enum Descriptor for 'StatEponMacTx'.
	/// </summary>
	internal class StatEponMacTxDescriptor : MessageFramework.EnumDescriptor<StatEponMacTx, byte>
	{
		/// <summary>Basic constructor.</summary>
		public StatEponMacTxDescriptor() : base("StatEponMacTx", "Stat EPON MAC Tx", "Statistic elements for the 'EponMacTx' group", Categories.Statistics, false) {}

		/// <summary>Gets a traversable collection of all entry descriptors in this enum.</summary>
		/// <returns>IEnumerable&lt;EnumEntryDescriptor&lt;byte&gt;&gt;.</returns>
		public override IEnumerable<MessageFramework.EnumEntryDescriptor<byte>> GetEntries()
		{
			// Seventeen entries are listed: None at 0, then the transmit counters numbered without
			// gaps from Bytes at 1 to Reports at 15, and All at 255. A byte from 16 to 254
			// therefore has no entry in this list. The descriptions of RegisterReq, RegisterAck
			// and Reports say they are always 0. Inserting a new element needs a raw value that is
			// not yet taken, and moving an existing number would change which element that byte
			// denotes.
			return new MessageFramework.EnumEntryDescriptor<byte>[]
			{
				new MessageFramework.EnumEntryDescriptor<byte>("None", "None", "Common to all groups, this indicates 'not processed'", (byte)0), 
				new MessageFramework.EnumEntryDescriptor<byte>("Bytes", "Bytes", "Number of DATA bytes transmitted globally", (byte)1), 
				new MessageFramework.EnumEntryDescriptor<byte>("Frames", "Frames", "Number of DATA frames transmitted globally", (byte)2), 
				new MessageFramework.EnumEntryDescriptor<byte>("UnicastFrames", "Unicast Frames", "Number of Unicast frames transmitted", (byte)3), 
				new MessageFramework.EnumEntryDescriptor<byte>("MulticastFrames", "Multicast Frames", "Number of Multicast frames transmitted", (byte)4), 
				new MessageFramework.EnumEntryDescriptor<byte>("BroadcastFrames", "Broadcast Frames", "Number of Broadcast frames transmitted", (byte)5), 
				new MessageFramework.EnumEntryDescriptor<byte>("MpcpFrames", "Mpcp Frames", "Number of MPCP frames transmitted", (byte)6), 
				new MessageFramework.EnumEntryDescriptor<byte>("MpcpBytes", "Mpcp Bytes", "Number of MPCP bytes transmitted", (byte)7), 
				new MessageFramework.EnumEntryDescriptor<byte>("MpcpDiscoveryTimeouts", "Mpcp Discovery Timeouts", "Number of Discovery windows that receive no response within a time period", (byte)8), 
				new MessageFramework.EnumEntryDescriptor<byte>("MpcpDiscoveryWindows", "Mpcp Discovery Windows", "Number of MPCP discovery windows granted", (byte)9), 
				new MessageFramework.EnumEntryDescriptor<byte>("GateFrames", "Gate Frames", "Number of GATE frames transmitted", (byte)10), 
				new MessageFramework.EnumEntryDescriptor<byte>("OamFrames", "Oam Frames", "Number of OAM Frames transmitted", (byte)11), 
				new MessageFramework.EnumEntryDescriptor<byte>("OamBytes", "Oam Bytes", "Number of OAM bytes transmitted", (byte)12), 
				new MessageFramework.EnumEntryDescriptor<byte>("RegisterReq", "Register Req", "Number of register requests transmitted (always 0)", (byte)13), 
				new MessageFramework.EnumEntryDescriptor<byte>("RegisterAck", "Register Ack", "Number of register ACKs transmitted (always 0)", (byte)14), 
				new MessageFramework.EnumEntryDescriptor<byte>("Reports", "Reports", "Number of MPCP REPORT frames transmitted (always 0)", (byte)15), 
				new MessageFramework.EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", (byte)255)
			};
		}
	}
}
