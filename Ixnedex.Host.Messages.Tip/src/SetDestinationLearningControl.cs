/*
 * Carries message 0x019A, which sets the learning limits of one destination. The request packs
 * DestId, minimum and maximum learning entries and options as four 16-bit fields, and the response
 * echoes only the 16-bit DestId. Send hands the request and a blank response to OltCommunication
 * and wraps the outcome in SendResult, which throws when a successful reply carries a different
 * DestId. ToGetResponse and ToGetRequest map these messages onto the 0x0199 Get types by copying
 * matching fields.
 */
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
	#region Request Message

	/// <summary>
	/// 8 bytes on the wire in the order DestId, MinLearningEntries, MaxLearningEntries, Options;
	/// the layout matches the Get response, so the two convert by a plain field copy.
	/// </summary>
	public sealed class SetDestinationLearningControlRequest : Ixnedex.Host.MessageFramework.PackableBase, Ixnedex.Host.MessageFramework.IMessageRequest, System.IEquatable<SetDestinationLearningControlRequest>, System.ICloneable
	{
		public sealed class SendResult : OltCommunicationLib.SendMessageResponse
		{
			/// <summary>
			/// Throwing from the constructor makes Send fail outright on a mismatched echo, e.g.
			/// setting DestId 4 and getting 9 back; unsuccessful sends are returned without the
			/// check.
			/// </summary>
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
			{
				// Check for ID field mismatch
				if (base.IsSuccess)
				{
					if (this.Request.DestId != this.Response.DestId)
					{
						throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(
							string.Format(
								"ID field mismatch! DestId value was {0}, is now {1}",
								this.Request.DestId,
								this.Response.DestId)
						);
					}
				}
			}

			public new SetDestinationLearningControlRequest Request
			{
				get { return (SetDestinationLearningControlRequest)base.Request; }
			}

			public new SetDestinationLearningControlResponse Response
			{
				get { return (SetDestinationLearningControlResponse)base.Response; }
			}
		}

		/// <summary>
		/// Explicit interface member; 0x019A is also the target ID of the Get descriptor's
		/// converters.
		/// </summary>
		ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
		{
			get { return 0x019A; }
		}

		private ushort destId;
		private ushort minLearningEntries;
		private ushort maxLearningEntries;
		private Ixnedex.Host.Messages.Tip.Structures.DestinationLearningOptions options;

		public SetDestinationLearningControlRequest()
		{
			this.destId = 0;
			this.minLearningEntries = 0;
			this.maxLearningEntries = 0;
			this.options = Tip.Structures.DestinationLearningOptions.None;
		}

		/// <summary>
		/// Runs the default constructor first, then assigns each value through its property as
		/// given; nothing here checks min against max.
		/// </summary>
		public SetDestinationLearningControlRequest(ushort destId, ushort minLearningEntries, ushort maxLearningEntries, Ixnedex.Host.Messages.Tip.Structures.DestinationLearningOptions options)
			: this()
		{
			this.DestId = destId;
			this.MinLearningEntries = minLearningEntries;
			this.MaxLearningEntries = maxLearningEntries;
			this.Options = options;
		}

		public ushort DestId
		{
			get { return this.destId; }
			set { this.destId = value; }
		}

		public ushort MinLearningEntries
		{
			get { return this.minLearningEntries; }
			set { this.minLearningEntries = value; }
		}

		public ushort MaxLearningEntries
		{
			get { return this.maxLearningEntries; }
			set { this.maxLearningEntries = value; }
		}

		public Ixnedex.Host.Messages.Tip.Structures.DestinationLearningOptions Options
		{
			get { return this.options; }
			set { this.options = value; }
		}

		/// <summary>
		/// Each overload pairs the request with a fresh, zeroed response and differs only in the
		/// timeout passed.
		/// </summary>
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			// Send the request and get the result
			var result = olt.Send(this, new SetDestinationLearningControlResponse());
			// Wrap the result
			var newResult = new SendResult(result);

			return newResult;
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
		{
			// Send the request and get the result
			var result = olt.Send(this, new SetDestinationLearningControlResponse(), timeout);
			// Wrap the result
			var newResult = new SendResult(result);

			return newResult;
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			// Send the request and get the result
			var result = olt.Send(this, new SetDestinationLearningControlResponse(), timeoutMs);
			// Wrap the result
			var newResult = new SendResult(result);

			return newResult;
		}

		/// <summary>
		/// Compares to another SetDestinationLearningControlRequest instance for equality
		/// </summary>
		/// <param name="other">Another SetDestinationLearningControlRequest object to compare to</param>
		/// <returns>true if both objects are equal, false otherwise</returns>
		public bool Equals(SetDestinationLearningControlRequest other)
		{
			// Null compares unequal; otherwise all four fields must match.
			if (other == null) return false;

			return (this.DestId == other.DestId) &&
				(this.MinLearningEntries == other.MinLearningEntries) &&
				(this.MaxLearningEntries == other.MaxLearningEntries) &&
				(this.Options == other.Options);
		}

		/// <summary>
		/// Writes little-endian UInt16s; Unpack reads in the same order and must change with it.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(this.DestId);
			writer.Write(this.MinLearningEntries);
			writer.Write(this.MaxLearningEntries);
			// Options goes out as 2 bytes through the explicit cast, whatever the enum's
			// underlying type.
			writer.Write((ushort)this.Options);
		}

		public override void Unpack(BinaryReader reader)
		{
			this.DestId = reader.ReadUInt16();
			this.MinLearningEntries = reader.ReadUInt16();
			this.MaxLearningEntries = reader.ReadUInt16();
			// No check that the value names a defined option; unknown bits are kept.
			this.Options = (Tip.Structures.DestinationLearningOptions)(reader.ReadUInt16());
		}

		/// <summary>
		/// Four 2-byte fields give 8; this has to track Pack.
		/// </summary>
		public int GetByteLength()
		{
			int len = 0;

			len += 2;

			len += 2;

			len += 2;

			len += 2;

			return len;
		}

		public SetDestinationLearningControlRequest Clone()
		{
			var result = new SetDestinationLearningControlRequest();

			result.DestId = this.DestId;
			result.MinLearningEntries = this.MinLearningEntries;
			result.MaxLearningEntries = this.MaxLearningEntries;
			result.Options = this.Options;

			return result;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Produces the Get response carrying this configuration, copying all four fields.
		/// </summary>
		public GetDestinationLearningControlResponse ToGetResponse()
		{
			var result = new GetDestinationLearningControlResponse();

			result.DestId = this.DestId;
			result.MinLearningEntries = this.MinLearningEntries;
			result.MaxLearningEntries = this.MaxLearningEntries;
			result.Options = this.Options;

			return result;
		}
	}

	#endregion // Request Message

	#region Response Message

	/// <summary>
	/// Only DestId comes back, so a reply is 2 bytes and the SendResult ID check covers all of its
	/// data.
	/// </summary>
	public sealed class SetDestinationLearningControlResponse : Ixnedex.Host.MessageFramework.PackableBase, Ixnedex.Host.MessageFramework.IMessageResponse, System.IEquatable<SetDestinationLearningControlResponse>, System.ICloneable
	{
		ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
		{
			get { return 0x019A; }
		}

		private ushort destId;

		public SetDestinationLearningControlResponse()
		{
			this.destId = 0;
		}

		public ushort DestId
		{
			get { return this.destId; }
			set { this.destId = value; }
		}

		/// <summary>
		/// Compares to another SetDestinationLearningControlResponse instance for equality
		/// </summary>
		/// <param name="other">Another SetDestinationLearningControlResponse object to compare to</param>
		/// <returns>true if both objects are equal, false otherwise</returns>
		public bool Equals(SetDestinationLearningControlResponse other)
		{
			// Equal exactly when the DestIds match; null is unequal.
			if (other == null) return false;

			return (this.DestId == other.DestId);
		}

		public override void Pack(BinaryWriter writer)
		{
			writer.Write(this.DestId);
		}

		public override void Unpack(BinaryReader reader)
		{
			this.DestId = reader.ReadUInt16();
		}

		public int GetByteLength()
		{
			int len = 0;

			len += 2;

			return len;
		}

		public SetDestinationLearningControlResponse Clone()
		{
			var result = new SetDestinationLearningControlResponse();

			result.DestId = this.DestId;

			return result;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Builds the Get request that queries the same destination, copying DestId.
		/// </summary>
		public GetDestinationLearningControlRequest ToGetRequest()
		{
			var result = new GetDestinationLearningControlRequest();

			result.DestId = this.DestId;

			return result;
		}
	}

	#endregion // Response Message
}
