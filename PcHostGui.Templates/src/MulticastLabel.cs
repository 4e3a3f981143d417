/*
 * Holds a multicast flow label: an optional domain ID and VID, one destination address (IPv4, IPv6
 * or MAC) and lists of IPv4 or IPv6 source addresses. ProtocolType turns which of these are
 * present into flags, and the OLT and ONU validity checks test those flags. ToMsgLabelOlt and
 * ToMsgLabelOnu turn the label into a MulticastGroupLabel message and throw if the check fails;
 * FromMsgLabel builds one back from a message's fields. CompareTo orders labels field by field.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace PcHostGui.Templates {
	/// <summary>
	/// Describes label for adding a multicast flow to filtering.
	/// </summary>
	public class MulticastLabel : Utilities.ExtensibleObject.ExtensibleObject, IComparable {
		/// <summary>
		/// Multicast protocol type bit-mask (flags).
		/// </summary>
		[Flags]
		public enum ProtocolTypes {
			/// <summary>
			/// Each value is its own bit, so combinations such as L2 | IPv4 (3) stay distinct.
			/// </summary>
			None	= 0,
			L2		= 1,
			IPv4	= 2,
			IPv6	= 4
		}

		public ushort? DomainID { get; set; }
		public ushort? Vid { get; set; }
		/// <summary>
		/// The source lists start empty and their setters reject null, so Count checks elsewhere
		/// never hit a null list.
		/// </summary>
		private List<IpAddress> ipV4SAs = new List<IpAddress>();
		private List<Ipv6Address> ipV6SAs = new List<Ipv6Address>();

		public MulticastLabel() {
		}

		/// <summary>
		/// Constructor to add IPv4 address as single dest addr multicast flow.
		/// </summary>
		/// <param name="destAddr">IPv4 destination address.</param>
		public MulticastLabel(IpAddress destAddr) {
			IPv4DestAddress = destAddr;
		}

		/// <summary>
		/// Constructor to add IPv6 address as single dest addr multicast flow.
		/// </summary>
		/// <param name="destAddr">IPv6 destination address.</param>
		public MulticastLabel(Ipv6Address destAddr) {
			IPv6DestAddress = destAddr;
		}

		/// <summary>
		/// Constructor to add L2 address as single dest addr multicast flow.
		/// </summary>
		/// <param name="destAddr">MAC destination address.</param>
		public MulticastLabel(MacAddress destAddr) {
			MacDestAddress = destAddr;
		}

		public IpAddress IPv4DestAddress { get; set; }
		public Ipv6Address IPv6DestAddress { get; set; }
		public MacAddress MacDestAddress { get; set; }

		public List<IpAddress> IPv4SourceAddresses {
			get { return ipV4SAs; }
			set {
				if (value == null)
					throw new ArgumentNullException();
				ipV4SAs = value;
			}
		}

		public List<Ipv6Address> IPv6SourceAddresses {
			get { return ipV6SAs; }
			set {
				if (value == null)
					throw new ArgumentNullException();
				ipV6SAs = value;
			}
		}

		/// <summary>
		/// Gets the type of protocol in this multicast group label.
		/// </summary>
		public ProtocolTypes ProtocolType {
			get {
				ProtocolTypes types = ProtocolTypes.None;
				// A family counts if it has a destination or any source. For example, an IPv4 DA
				// plus a MAC DA gives IPv4 | L2.
				if (IPv4DestAddress != null || IPv4SourceAddresses.Count > 0)
					types |= ProtocolTypes.IPv4;
				if (IPv6DestAddress != null || IPv6SourceAddresses.Count > 0)
					types |= ProtocolTypes.IPv6;
				if (MacDestAddress != null)
					types |= ProtocolTypes.L2;
				return types;
			}
		}

		/// <summary>
		/// Gets if this multicast group has source address filtering.
		/// </summary>
		public bool HasSources {
			get { return IPv4SourceAddresses.Count > 0 || IPv6SourceAddresses.Count > 0; }
		}

		/// <summary>
		/// Gets if this multicast group label is valid for adding to OLT provisioning.
		/// </summary>
		public bool IsValidOltLabel {
			get {
				// Only a label with exactly one IP family and no MAC DA is accepted; None, L2 and
				// any mix return false.
				switch (ProtocolType) {
					case ProtocolTypes.IPv4:
					case ProtocolTypes.IPv6:
						return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Gets if this multicast group label is valid for adding to ONU provisioning.
		/// </summary>
		public bool IsValidOnuLabel {
			get {
				// L2 alone, one IP family alone, or L2 with one IP family is accepted, and only
				// when no domain or VID is set. IPv4 | IPv6 is rejected.
				switch (ProtocolType) {
					case ProtocolTypes.L2:
					case ProtocolTypes.IPv4:
					case ProtocolTypes.L2 | ProtocolTypes.IPv4:
					case ProtocolTypes.IPv6:
					case ProtocolTypes.L2 | ProtocolTypes.IPv6:
						return DomainID == null && Vid == null;
				}
				return false;
			}
		}

		/// <summary>
		/// Gets the destination address of this multicast label.
		/// </summary>
		public IComparable GetDestinationAddress() {
			// When several destinations are set, IPv4 wins over IPv6, and IPv6 wins over MAC.
			if (IPv4DestAddress != null)
				return IPv4DestAddress;
			if (IPv6DestAddress != null)
				return IPv6DestAddress;
			if (MacDestAddress != null)
				return MacDestAddress;
			return null;
		}

		/// <summary>
		/// Gets the source addresses of this multicast label.
		/// </summary>
		public List<IComparable> GetSourceAddresses() {
			// Returns only one family: IPv6 sources are ignored whenever any IPv4 source is
			// present.
			if (IPv4SourceAddresses.Count > 0)
				return IPv4SourceAddresses.ConvertAll(sa => (IComparable) sa);
			if (IPv6SourceAddresses.Count > 0)
				return IPv6SourceAddresses.ConvertAll(sa => (IComparable) sa);
			return new List<IComparable>();
		}

		/// <summary>
		/// Gets string representation of this multicast group label.
		/// </summary>
		public override string ToString() {
			ProtocolTypes types = ProtocolType;
			List<string> words = new List<string>();
			// Empty parts are skipped. For example, domain 3, VID 100 and an IPv4 DA give
			// "Domain=3, VID=100, DA=" followed by the address text.
			if (DomainID != null)
				words.Add(String.Format("Domain={0}", DomainID));
			if (Vid != null)
				words.Add(String.Format("VID={0}", Vid));
			IComparable da = GetDestinationAddress();
			if (da != null)
				words.Add(String.Format("DA={0}", da));
			List<IComparable> sources = GetSourceAddresses();
			if (sources.Count > 0) {
				string[] sourceStrings = sources.ConvertAll(sa => sa.ToString()).ToArray();
				words.Add(String.Format("SA={0}", String.Join(", ", sourceStrings)));
			}
			return String.Join(", ", words.ToArray());
		}

		public MulticastGroupLabel ToMsgLabelOlt() {
			if (!IsValidOltLabel)
				throw new NotSupportedException("Invalid OLT multicast group label");
			// Fields go in this order: domain, VID, IPv4 sources, IPv4 DA, IPv6 sources, IPv6 DA,
			// MAC DA. Validity has already ruled out mixed families.
			MulticastGroupLabel label = new MulticastGroupLabel();
			if (DomainID != null)
				label.Fields.Add(new MulticastGroupFieldDomain(DomainID.Value));
			if (Vid != null)
				label.Fields.Add(new MulticastGroupFieldVid(Vid.Value));
			foreach (IpAddress ipv4Sa in IPv4SourceAddresses)
				label.Fields.Add(new MulticastGroupFieldIPv4SA(ipv4Sa));
			if (IPv4DestAddress != null)
				label.Fields.Add(new MulticastGroupFieldIPv4DA(IPv4DestAddress));
			foreach (Ipv6Address ipv6sa in IPv6SourceAddresses)
				label.Fields.Add(new MulticastGroupFieldIPv6SA(ipv6sa));
			if (IPv6DestAddress != null)
				label.Fields.Add(new MulticastGroupFieldIPv6DA(IPv6DestAddress));
			if (MacDestAddress != null)
				label.Fields.Add(new MulticastGroupFieldMacDA(MacDestAddress));
			return label;
		}

		public MulticastGroupLabel ToMsgLabelOnu() {
			if (!IsValidOnuLabel)
				throw new NotSupportedException("Invalid ONU multicast group label");
			MulticastGroupLabel label = new MulticastGroupLabel();
			// Only one destination field is written, picked in the same precedence as
			// GetDestinationAddress. Domain and VID are never written, because validity requires
			// both to be null.
			if (IPv4DestAddress != null)
				label.Fields.Add(new MulticastGroupFieldIPv4DA(IPv4DestAddress));
			else if (IPv6DestAddress != null)
				label.Fields.Add(new MulticastGroupFieldIPv6DA(IPv6DestAddress));
			else if (MacDestAddress != null)
				label.Fields.Add(new MulticastGroupFieldMacDA(MacDestAddress));
			foreach (IpAddress ipv4Sa in IPv4SourceAddresses)
				label.Fields.Add(new MulticastGroupFieldIPv4SA(ipv4Sa));
			foreach (Ipv6Address ipv6SA in IPv6SourceAddresses)
				label.Fields.Add(new MulticastGroupFieldIPv6SA(ipv6SA));
			return label;
		}

		public static MulticastLabel FromMsgLabel(MulticastGroupLabel msgLabel) {
			MulticastLabel label = new MulticastLabel();
			// Field types not listed here are ignored. A repeated destination field overwrites the
			// earlier one, while source fields are appended.
			foreach (MulticastGroupFieldBase field in msgLabel.Fields) {
				if (field is MulticastGroupFieldDomain)
					label.DomainID = ((MulticastGroupFieldDomain) field).DomainID;
				else if (field is MulticastGroupFieldVid)
					label.Vid = ((MulticastGroupFieldVid) field).Vid;
				else if (field is MulticastGroupFieldIPv4DA)
					label.IPv4DestAddress = ((MulticastGroupFieldIPv4DA) field).Da;
				else if (field is MulticastGroupFieldIPv4SA)
					label.IPv4SourceAddresses.Add(((MulticastGroupFieldIPv4SA)field).Sa);
				else if (field is MulticastGroupFieldIPv6DA)
					label.IPv6DestAddress = ((MulticastGroupFieldIPv6DA) field).Da;
				else if (field is MulticastGroupFieldIPv6SA)
					label.IPv6SourceAddresses.Add(((MulticastGroupFieldIPv6SA)field).Sa);
				else if (field is MulticastGroupFieldMacDA)
					label.MacDestAddress = ((MulticastGroupFieldMacDA)field).Da;
			}
			return label;
		}

		public static MulticastLabel FromMsgLabel(MulticastGroupLabel msgLabel, ushort domainID) {
			MulticastLabel label = FromMsgLabel(msgLabel);
			// The given domain replaces any domain field found in the message.
			label.DomainID = domainID;
			return label;
		}

		public int CompareTo(object obj) {
			MulticastLabel other = obj as MulticastLabel;
			// Null or a non-MulticastLabel always compares as less than this label.
			if (other == null)
				return 1;

			// The comparisons are passed as delegates in priority order: domain, VID, the three
			// destinations, then the IPv4 and IPv6 source lists.
			return TemplateCommon.ChainedCompare(
				() => TemplateCommon.CompareNullables(DomainID, other.DomainID),
				() => TemplateCommon.CompareNullables(Vid, other.Vid),
				() => TemplateCommon.CompareObjects(IPv4DestAddress, other.IPv4DestAddress),
				() => TemplateCommon.CompareObjects(IPv6DestAddress, other.IPv6DestAddress),
				() => TemplateCommon.CompareObjects(MacDestAddress, other.MacDestAddress),
				() => TemplateCommon.CompareLists(IPv4SourceAddresses, other.IPv4SourceAddresses),
				() => TemplateCommon.CompareLists(IPv6SourceAddresses, other.IPv6SourceAddresses)
				);
		}
	}
}
