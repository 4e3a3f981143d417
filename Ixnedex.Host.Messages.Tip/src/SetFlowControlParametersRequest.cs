/*
 * Holds the set request for message 0x0F: a port plus three UInt16 values, with binary packing,
 * equality, cloning and conversion to the get response. Send passes the request, together with a
 * new SetFlowControlParametersResponse, to OltCommunication and wraps the outcome in SendResult,
 * which checks that the reply names the same port. Pack, Unpack and GetByteLength must agree on
 * the order and size of the fields.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetFlowControlParametersRequest : PackableBase, IMessageRequest, IEquatable<SetFlowControlParametersRequest>, ICloneable
	{

		private PortLabel port;
		private UInt16 queueSize;
		private UInt16 highWm;
		private UInt16 lowLm;

		public SetFlowControlParametersRequest()
		    : base()
		{
			// port starts as a new PortLabel and the Port setter rejects null, so port is never
			// null and Pack, Unpack and GetByteLength can use it without a check.
			port = new PortLabel();
			queueSize = 0;
			highWm = 0;
			lowLm = 0;
		}

		public SetFlowControlParametersRequest(PortLabel port, UInt16 queueSize, UInt16 highWm, UInt16 lowLm)
			: this()
		{
			// Chaining to this() sets the defaults first; assigning through Port then throws
			// ArgumentNullException for a null port.
			this.Port = port;
			this.QueueSize = queueSize;
			this.HighWm = highWm;
			this.LowLm = lowLm;
		}

		public PortLabel Port
		{
			get
			{
				return port;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				port = value;
			}
		}

		public UInt16 QueueSize
		{
			get
			{
				return queueSize;
			}
			set
			{
				queueSize = value;
			}
		}

		public UInt16 HighWm
		{
			get
			{
				return highWm;
			}
			set
			{
				highWm = value;
			}
		}

		public UInt16 LowLm
		{
			get
			{
				return lowLm;
			}
			set
			{
				lowLm = value;
			}
		}

		UInt16 IMessagePart.MessageID
		{
			get { return 0x0F; }
		}

		#region IMessageRequest Members

		/// <summary>
		/// Each overload gives OltCommunication a new empty response to fill; the other two
		/// overloads differ only in the timeout argument they pass on.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetFlowControlParametersResponse()));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetFlowControlParametersResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetFlowControlParametersResponse(), timeoutMs));
		}

		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// Only a successful exchange is checked. If the reply's Port differs from the
				// request's, this constructor throws IDFieldMismatchException, so Send throws
				// instead of returning a result.
				if (this.IsSuccess)
				{
					if (!this.Request.Port.Equals(this.Response.Port))
					{
						throw new IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", this.Request.Port, this.Response.Port));
					}
				}
			}


			new public SetFlowControlParametersRequest Request
			{
				get { return (SetFlowControlParametersRequest)base.Request; }
			}

			new public SetFlowControlParametersResponse Response
			{
				get { return (SetFlowControlParametersResponse)base.Response; }
			}

		}

		#endregion

		#region IEquatable Members

		public bool Equals(SetFlowControlParametersRequest other)
		{
			if (other == null)
			{
				return false;
			}

			// Two requests are equal only when Port and all three UInt16 values match.
			return this.Port.Equals(other.Port)
				&& this.QueueSize.Equals(other.QueueSize)
				&& this.HighWm.Equals(other.HighWm)
				&& this.LowLm.Equals(other.LowLm);
		}

		#endregion



		#region IBytePackable Members

		public sealed override void Pack(BinaryWriter writer)
		{
			// Byte layout: the port's own encoding, then queueSize, highWm and lowLm as two-byte
			// little-endian values in that order; Unpack reads them back in the same order.
			port.Pack(writer);
			writer.Write(queueSize);
			writer.Write(highWm);
			writer.Write(lowLm);
		}

		public sealed override void Unpack(BinaryReader reader)
		{
			// Unpack fills the existing PortLabel in place rather than replacing it.
			port.Unpack(reader);
			queueSize = reader.ReadUInt16();
			highWm = reader.ReadUInt16();
			lowLm = reader.ReadUInt16();
		}

		#endregion

		#region IHasByteLength Members

		public Int32 GetByteLength()
		{
			// Example: a port that packs to 4 bytes gives 4 + 2 + 2 + 2 = 10.
			Int32 size = 0;
			size += port.GetByteLength();
			size += sizeof(System.UInt16); // queueSize
			size += sizeof(System.UInt16); // highWm
			size += sizeof(System.UInt16); // lowLm

			return size;
		}

		#endregion

		#region ICloneable Members

		public SetFlowControlParametersRequest Clone()
		{
			SetFlowControlParametersRequest clone = new SetFlowControlParametersRequest();
			clone.Port = this.Port.Clone();
			clone.QueueSize = this.QueueSize;
			clone.HighWm = this.HighWm;
			clone.LowLm = this.LowLm;
			return clone;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		public GetFlowControlParametersResponse ToGetResponse()
		{
		    GetFlowControlParametersResponse clone = new GetFlowControlParametersResponse();
		    clone.Port = this.Port.Clone();
		    clone.QueueSize = this.QueueSize;
		    clone.HighWm = this.HighWm;
		    clone.LowLm = this.LowLm;
		    return clone;
		}
	}
}
