/*
 * Request that sets the IGMP filter flag on one ONU port and sends it to the OLT, packed as the
 * port label followed by one boolean byte. Send pairs the request with a fresh response object and
 * wraps the outcome in SendResult, which checks that the reply names the same port.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Set ONU IGMP Filter (Velbenex).
	/// </summary>
	public sealed class SetIPMulticastFilterRequest : PackableBase, IMessageRequest, IEquatable<SetIPMulticastFilterRequest>
	{
		private PortLabel onuPort;
		private Boolean enabled;

		/// <summary>
		/// Starts with a non-null port so that Pack, Unpack, Equals and GetByteLength can
		/// dereference it without checks.
		/// </summary>
		public SetIPMulticastFilterRequest()
		{
			onuPort = new PortLabel();
			enabled = default(Boolean);
		}

		public SetIPMulticastFilterRequest(PortLabel onuPort, Boolean enabled)
			: this()
		{
			OnuPort = onuPort;
			Enabled = enabled;
		}

		/// <summary>
		/// Target ONU port.
		/// </summary>
		public PortLabel OnuPort
		{
			get { return onuPort; }
			set
			{
				// Null is rejected to keep the non-null port that the constructor established.
				if (value == null)
					throw new ArgumentNullException();

				onuPort = value;
			}
		}

		/// <summary>
		/// Whether or not IGMP filter is enabled.
		/// </summary>
		public Boolean Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		ushort IMessagePart.MessageID
		{
			get { return 0x1BF; }
		}

		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetIPMulticastFilterResponse()));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetIPMulticastFilterResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetIPMulticastFilterResponse(), timeoutMs));
		}

		public Boolean Equals(SetIPMulticastFilterRequest other)
		{
			if (other == null)
				return false;

			return OnuPort.Equals(other.OnuPort) &&
				Enabled.Equals(other.Enabled);
		}

		public override void Pack(BinaryWriter writer)
		{
			OnuPort.Pack(writer);
			writer.Write(Enabled);
		}

		/// <summary>
		/// Reads fields in the same order Pack writes them, and the port is filled in place in the
		/// existing PortLabel.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			OnuPort.Unpack(reader);
			Enabled = reader.ReadBoolean();
		}

		public Int32 GetByteLength()
		{
			var length = 0;
			length += OnuPort.GetByteLength();
			// A boolean takes one byte, so a port label of n bytes gives n + 1 in total; for
			// example, a 3-byte label gives 4.
			length += sizeof(Boolean);
			return length;
		}

		public SetIPMulticastFilterRequest Clone()
		{
			var clone = new SetIPMulticastFilterRequest();
			clone.OnuPort = OnuPort.Clone();
			clone.Enabled = Enabled;
			return clone;
		}

		Object ICloneable.Clone()
		{
			return Clone();
		}

		#region Send Result

		/// <summary>
		/// Send result.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// Only a successful exchange has a response to compare; a reply naming a different
				// port throws IDFieldMismatchException.
				if (IsSuccess)
				{
					if (!Request.OnuPort.Equals(Response.OnuPort))
						throw new IDFieldMismatchException(String.Format("ID field mismatch! OnuPort value was {0}, is now {1}", Request.OnuPort, Response.OnuPort));
				}
			}

			public new SetIPMulticastFilterRequest Request
			{
				get { return (SetIPMulticastFilterRequest)base.Request; }
			}

			public new SetIPMulticastFilterResponse Response
			{
				get { return (SetIPMulticastFilterResponse)base.Response; }
			}
		}

		#endregion
	}
}
