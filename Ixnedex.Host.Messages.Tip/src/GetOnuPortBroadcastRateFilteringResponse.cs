/*
 * Reply to message 573 that holds the queried UNI port and its broadcast rate as an unsigned
 * 32-bit value. On the wire the packed port label comes first, followed by the rate as four bytes
 * in BinaryWriter's little-endian order. Cloning and ToSetRequest both copy the port through
 * PortLabel.Clone and copy the rate by value.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetOnuPortBroadcastRateFilteringResponse : PackableBase, IMessageResponse, IEquatable<GetOnuPortBroadcastRateFilteringResponse>
	{
		#region Constructors

		public GetOnuPortBroadcastRateFilteringResponse()
		{
			uniPort = new PortLabel();
			// Starts with a non-null port and a rate of zero until Unpack or the setters fill
			// them.
			rate = 0;
		}

		private PortLabel uniPort;
		private UInt32 rate;
		public PortLabel UniPort
		{
			get { return uniPort; }
			// A null port is refused so that packing, comparing and cloning can always use
			// UniPort.
			set { if (((Object)value) == null) throw new ArgumentNullException(); uniPort = value; }
		}
		public UInt32 Rate
		{
			get { return rate; }
			set { rate = value; }
		}
		#endregion

		#region IMessagePart

		UInt16 IMessagePart.MessageID { get { return 573; } }
		#endregion

		#region IEquatable

		/// <summary>
		/// Both the port and the rate must match; a null argument gives false.
		/// </summary>
		public Boolean Equals(GetOnuPortBroadcastRateFilteringResponse other)
		{
			if (((Object)other) == null)	return false;
			return
				UniPort.Equals(other.UniPort) &&
				Rate.Equals(other.Rate);
		}
		#endregion

		#region Packing

		/// <summary>
		/// Unpack must read the fields in this same order: port label, then the four-byte rate.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			UniPort.Pack(writer);
			writer.Write(Rate);
		}

		public override void Unpack(BinaryReader reader)
		{
			UniPort.Unpack(reader);
			Rate = reader.ReadUInt32();
		}

		/// <summary>
		/// If the port label packs to N bytes, the total is N + 4; for example, a 6-byte label
		/// gives 10.
		/// </summary>
		public Int32 GetByteLength()
		{
			Int32 length = 0;

			length += UniPort.GetByteLength();
			length += 4;

			return length;
		}
		#endregion

		#region ICloneable

		public GetOnuPortBroadcastRateFilteringResponse Clone()
		{
			var clone = new GetOnuPortBroadcastRateFilteringResponse();

			clone.UniPort = UniPort.Clone();
			clone.Rate = Rate;

			return clone;
		}

		Object ICloneable.Clone() { return Clone(); }
		#endregion

		#region IConvertible

		/// <summary>
		/// Builds the set request that would store the reported rate back on the same port.
		/// </summary>
		public SetOnuPortBroadcastRateFilteringRequest ToSetRequest()
		{
			var target = new SetOnuPortBroadcastRateFilteringRequest();

			target.UniPort = UniPort.Clone();
			target.Rate = Rate;

			return target;
		}
		#endregion
	}
}
