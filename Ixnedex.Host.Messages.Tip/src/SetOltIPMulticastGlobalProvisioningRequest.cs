/*
 * Defines a request that writes OLT-wide IGMP settings: a ushort group limit, a uint bandwidth
 * pool and an OltIgmpGlobalOption value. Pack writes these three in that order as 2, 4 and 2
 * bytes, Unpack reads them back in the same order, and GetByteLength reports the 8-byte total.
 * Each Send overload pairs the request with an empty Set response and wraps the outcome in
 * SendResult. ToGetResponse copies the three values into a Get response for message 334.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetOltIPMulticastGlobalProvisioningRequest : PackableBase, IMessageRequest, IEquatable<SetOltIPMulticastGlobalProvisioningRequest>
	{
		private ushort maxGroups;
		private uint globalBwPool;
		private OltIgmpGlobalOption options;

		#region Construction
		public SetOltIPMulticastGlobalProvisioningRequest()
		{
			// By default both counts are 0 and Options is None.
			maxGroups = 0;
			globalBwPool = 0;
			options = OltIgmpGlobalOption.None;
		}

		/// <summary>
		/// Calls this() first so the defaults are set, then overwrites all three through the
		/// properties.
		/// </summary>
		public SetOltIPMulticastGlobalProvisioningRequest(ushort maxGroups, uint globalBwPool, OltIgmpGlobalOption options)
			: this()
		{
			MaxGroups = maxGroups;
			GlobalBwPool = globalBwPool;
			Options = options;
		}
		#endregion Construction

		#region Properties
		public ushort MaxGroups
		{
			get { return maxGroups; }
			set { maxGroups = value; }
		}

		public uint GlobalBwPool
		{
			get { return globalBwPool; }
			set { globalBwPool = value; }
		}

		public OltIgmpGlobalOption Options
		{
			get { return options; }
			set { options = value; }
		}
		#endregion Properties

		#region IMessagePart Implementation

		ushort IMessagePart.MessageID
		{
			get { return 335; }
		}
		#endregion IMessagePart Implementation

		#region Sending

		public SendResult Send(OltCommunication olt)
		{
			// The three Send overloads differ only in how the timeout is given. Each passes a new,
			// empty Set response along with this request.
			return new SendResult(olt.Send(this, new SetOltIPMulticastGlobalProvisioningResponse()));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetOltIPMulticastGlobalProvisioningResponse(),timeout));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetOltIPMulticastGlobalProvisioningResponse(), timeoutMs));
		}

		public sealed class SendResult : SendMessageResponse
		{
			/// <summary>
			/// Nothing in the reply is compared with the request here. This message carries no ID
			/// field to echo back.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result) { var x = base.IsSuccess; }

			public SetOltIPMulticastGlobalProvisioningRequest Request
			{
				get { return (SetOltIPMulticastGlobalProvisioningRequest) base.Request; }
			}

			public SetOltIPMulticastGlobalProvisioningResponse Response
			{
				get { return (SetOltIPMulticastGlobalProvisioningResponse) base.Response; }
			}
		}
		#endregion Sending

		#region Equality

		public bool Equals(SetOltIPMulticastGlobalProvisioningRequest other)
		{
			if (((object)other) == null) return false;
			// A null argument gives false. Otherwise all three fields must match for the two
			// requests to be equal.
			if (MaxGroups.Equals(other.MaxGroups) && GlobalBwPool.Equals(other.GlobalBwPool) && Options.Equals(other.Options))
				return true;
			return false;
		}
		#endregion Equality

		#region IBytePackable Implementation

		public override void Pack(System.IO.BinaryWriter writer)
		{
			// The order and widths here define the wire format, all little-endian. For example,
			// MaxGroups 1 and GlobalBwPool 1000 begin as 01 00 E8 03 00 00, followed by Options
			// cast to two bytes.
			writer.Write(MaxGroups);
			writer.Write(GlobalBwPool);
			writer.Write((ushort)Options);
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			MaxGroups = reader.ReadUInt16();
			GlobalBwPool = reader.ReadUInt32();
			// Options is read as a ushort and cast back to the enum. Any 16-bit value converts,
			// whether or not the enum names it.
			Options = (OltIgmpGlobalOption)reader.ReadUInt16();
		}
		#endregion IBytePackable Implementation

		#region IHasByteLength Implementation

		public int GetByteLength()
		{
			int ret = 0;
			// The total is 2 + 4 + 2 = 8 bytes, matching Pack. Any change to Pack needs the same
			// change here.
			ret += 2;
			ret += 4;
			ret += 2;
			return ret;
		}
		#endregion IHasByteLength Implementation

		#region ICloneable Implementation

		public SetOltIPMulticastGlobalProvisioningRequest Clone()
		{
			SetOltIPMulticastGlobalProvisioningRequest ret = new SetOltIPMulticastGlobalProvisioningRequest();
			ret.MaxGroups = MaxGroups;
			ret.GlobalBwPool = GlobalBwPool;
			ret.Options = Options;
			return ret;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion ICloneable Implementation

		#region Converters
		/// <summary>
		/// Copies the three values into a new Get response, which the descriptor's request
		/// converter returns for message 334.
		/// </summary>
		public GetOltIPMulticastGlobalProvisioningResponse ToGetResponse()
		{
			GetOltIPMulticastGlobalProvisioningResponse ret = new GetOltIPMulticastGlobalProvisioningResponse();
			ret.MaxGroups = MaxGroups;
			ret.GlobalBwPool = GlobalBwPool;
			ret.Options = Options;
			return ret;
		}
		#endregion Converters
	}
}
