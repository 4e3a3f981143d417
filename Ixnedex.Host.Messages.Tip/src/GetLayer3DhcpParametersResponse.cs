/*
 * Holds the layer 3 DHCP settings an OLT returns for message 166 and converts them to and from a
 * fixed-size record with BinaryWriter and BinaryReader. Pack and Unpack walk the nine fields in
 * one fixed order that GetByteLength mirrors, so changing a field means changing all three
 * together. Equals, Clone and ToSetRequest visit the same fields. The relay agent address is the
 * only reference-typed field, and it is cloned rather than shared whenever it is copied.
 */
#pragma warning disable 0419,1587,1571,1572,1573,1574,1580,1581,1584,1591,1658

using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip {
	public sealed class GetLayer3DhcpParametersResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, System.ICloneable, System.IEquatable<GetLayer3DhcpParametersResponse> {
		
		//Current operating mode of layer 3 processor
		private Ixnedex.Host.Messages.Tip.Structures.OltL3Mode mode;
		
		//Maximum number of learned IP addresses
		private System.UInt16 maxLearnedIps;
		
		//Timer interval used to scan internal database for expired
		//	entries
		private System.UInt16 timerInterval;
		
		//Timer expiration for DHCP response
		private System.UInt16 respTimerTicks;
		
		//ARP retry count
		private System.UInt16 arpRetryTicks;
		
		//IP address used as the source address of DHCP broadcasts from the
		//	relay agent
		private IpAddress relayAgentSa;
		
		//Maximum lease time used to verify lease time from DHCP server.  Entry
		//	is discarded if the lease time exceeds this value
		private System.UInt32 maxLeaseTime;
		
		//Gemport to use for layer 3 status events
		private Ixnedex.Host.Messages.Tip.Structures.OltL3ExtendedOptions extOptions;
		
		//Reserved
		private System.UInt16 reserved;
		
		
		//Default constructor
		public GetLayer3DhcpParametersResponse() : 
				base() {
			// Every field gets a value here, and relayAgentSa starts as a fresh IpAddress, so
			// Pack, Unpack, Equals and Clone can call into it without a null check.
			this.mode = Ixnedex.Host.Messages.Tip.Structures.OltL3Mode.None;
			this.maxLearnedIps = 0;
			this.timerInterval = 0;
			this.respTimerTicks = 0;
			this.arpRetryTicks = 0;
			this.relayAgentSa = new IpAddress();
			this.maxLeaseTime = 0;
			this.extOptions = Ixnedex.Host.Messages.Tip.Structures.OltL3ExtendedOptions.None;
			this.reserved = 0;
		}
		
		public Ixnedex.Host.Messages.Tip.Structures.OltL3Mode Mode {
			get {
				return this.mode;
			}
			set {
				this.mode = value;
			}
		}
		
		public System.UInt16 MaxLearnedIps {
			get {
				return this.maxLearnedIps;
			}
			set {
				this.maxLearnedIps = value;
			}
		}
		
		public System.UInt16 TimerInterval {
			get {
				return this.timerInterval;
			}
			set {
				this.timerInterval = value;
			}
		}
		
		public System.UInt16 RespTimerTicks {
			get {
				return this.respTimerTicks;
			}
			set {
				this.respTimerTicks = value;
			}
		}
		
		public System.UInt16 ArpRetryTicks {
			get {
				return this.arpRetryTicks;
			}
			set {
				this.arpRetryTicks = value;
			}
		}
		
		public IpAddress RelayAgentSa {
			get {
				return this.relayAgentSa;
			}
			set {
				// Rejecting null keeps the constructor's invariant that the address object always
				// exists.
				if (value == null) { throw new System.ArgumentNullException(); }
				this.relayAgentSa = value;
			}
		}
		
		public System.UInt32 MaxLeaseTime {
			get {
				return this.maxLeaseTime;
			}
			set {
				this.maxLeaseTime = value;
			}
		}
		
		public Ixnedex.Host.Messages.Tip.Structures.OltL3ExtendedOptions ExtOptions {
			get {
				return this.extOptions;
			}
			set {
				this.extOptions = value;
			}
		}
		
		public System.UInt16 Reserved {
			get {
				return this.reserved;
			}
			set {
				this.reserved = value;
			}
		}
		
		
		/// <summary>
		/// Returns 166, the same ID GetLayer3DhcpParametersRequest reports, so both halves of the
		/// exchange carry one message ID.
		/// </summary>
		ushort IMessagePart.MessageID {
			get {
				return (ushort)166;
			}
		}
		
		
		///Returns true if objects have the same values.
		/// <param name="obj">Object to compare.</param>
		public bool Equals(GetLayer3DhcpParametersResponse other) {
			// A null argument compares unequal. Otherwise the nested checks go field by field in
			// packing order and fall through to false at the first mismatch, so two responses are
			// equal only when all nine fields match.
			if (((object)other) == null) { return false; }
			if (this.Mode.Equals(other.Mode)) {
				if (this.MaxLearnedIps.Equals(other.MaxLearnedIps)) {
					if (this.TimerInterval.Equals(other.TimerInterval)) {
						if (this.RespTimerTicks.Equals(other.RespTimerTicks)) {
							if (this.ArpRetryTicks.Equals(other.ArpRetryTicks)) {
								if (this.RelayAgentSa.Equals(other.RelayAgentSa)) {
									if (this.MaxLeaseTime.Equals(other.MaxLeaseTime)) {
										if (this.ExtOptions.Equals(other.ExtOptions)) {
											if (this.Reserved.Equals(other.Reserved)) {
												return true;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return false;
		}
		
		
		///Packs into binary writer
		public override void Pack(BinaryWriter writer) {
			// This field order is the wire layout. Unpack reads in the same order and
			// GetByteLength sums widths in the same order. Both enums are written as ushort, 2
			// bytes each.
			writer.Write((ushort)this.Mode);
			writer.Write((System.UInt16)this.MaxLearnedIps);
			writer.Write((System.UInt16)this.TimerInterval);
			writer.Write((System.UInt16)this.RespTimerTicks);
			writer.Write((System.UInt16)this.ArpRetryTicks);
			// The address writes itself, and GetByteLength counts 4 bytes for it.
			this.RelayAgentSa.Pack(writer);
			writer.Write((System.UInt32)this.MaxLeaseTime);
			writer.Write((ushort)this.ExtOptions);
			writer.Write((System.UInt16)this.Reserved);
		}
		
		///Unpacks from binary reader
		public override void Unpack(BinaryReader reader) {
			// Casting the read ushort to the enum accepts any value, including ones with no named
			// member, so Mode and ExtOptions can hold undefined values after unpacking.
			this.Mode = ((Ixnedex.Host.Messages.Tip.Structures.OltL3Mode)(reader.ReadUInt16()));
			this.MaxLearnedIps = reader.ReadUInt16();
			this.TimerInterval = reader.ReadUInt16();
			this.RespTimerTicks = reader.ReadUInt16();
			this.ArpRetryTicks = reader.ReadUInt16();
			// Reads into the existing IpAddress instance instead of assigning a new one.
			this.RelayAgentSa.Unpack(reader);
			this.MaxLeaseTime = reader.ReadUInt32();
			this.ExtOptions = ((Ixnedex.Host.Messages.Tip.Structures.OltL3ExtendedOptions)(reader.ReadUInt16()));
			this.Reserved = reader.ReadUInt16();
		}
		
		///Returns the byte count of this instance.
		public int GetByteLength() {
			// Sums fixed widths in packing order: five 2-byte fields give 10, the address counted
			// as 4 gives 14, MaxLeaseTime adds 4 for 18, then ExtOptions 2 and Reserved 2 give 22.
			// No field value affects the result.
			int length = 0;
			length = (length + 2);
			length = (length + 2);
			length = (length + 2);
			length = (length + 2);
			length = (length + 2);
			length = (length + 4);
			length = (length + 4);
			length = (length + 2);
			length = (length + 2);
			return length;
		}
		
		///Returns a deep copy of this instance.
		public GetLayer3DhcpParametersResponse Clone() {
			// Value fields copy directly, and RelayAgentSa is cloned rather than shared.
			GetLayer3DhcpParametersResponse copy = new GetLayer3DhcpParametersResponse();
			copy.Mode = this.Mode;
			copy.MaxLearnedIps = this.MaxLearnedIps;
			copy.TimerInterval = this.TimerInterval;
			copy.RespTimerTicks = this.RespTimerTicks;
			copy.ArpRetryTicks = this.ArpRetryTicks;
			copy.RelayAgentSa = this.RelayAgentSa.Clone();
			copy.MaxLeaseTime = this.MaxLeaseTime;
			copy.ExtOptions = this.ExtOptions;
			copy.Reserved = this.Reserved;
			return copy;
		}
		
		
		object ICloneable.Clone() {
			return this.Clone();
		}
		
		///Returns reponse of type ISetAllResponse
		public SetLayer3DhcpParametersRequest ToSetRequest() {
			// Copies all nine fields into a new set request, cloning the address, so a
			// configuration that was read can be sent back without the request and this response
			// sharing one address object.
			SetLayer3DhcpParametersRequest newResp = new SetLayer3DhcpParametersRequest();
			newResp.Mode = this.Mode;
			newResp.MaxLearnedIps = this.MaxLearnedIps;
			newResp.TimerInterval = this.TimerInterval;
			newResp.RespTimerTicks = this.RespTimerTicks;
			newResp.ArpRetryTicks = this.ArpRetryTicks;
			newResp.RelayAgentSa = this.RelayAgentSa.Clone();
			newResp.MaxLeaseTime = this.MaxLeaseTime;
			newResp.ExtOptions = this.ExtOptions;
			newResp.Reserved = this.Reserved;
			return newResp;
		}
	}
}
