/*
 * Request half of message 447, carrying an ONU port label and an enable flag. TrySend hands this
 * request and a new empty response to the OLT connection, which fills the response, and wraps the
 * outcome in SendResult. Send does the same and then throws any reported error. SendResult checks
 * that the response names the same OnuPort as the request. On the wire the port label comes first,
 * followed by one byte for the flag.
 */
using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public class SetIPMulticastFilterRequest : PackableNotifyBase, IMessageRequest
	{
		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// On a successful reply, the response's OnuPort must equal the request's. Otherwise
			/// the constructor throws IDFieldMismatchException and no SendResult is returned.
			/// Failed results skip this check.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result) { if (IsSuccess && !Request.OnuPort.Equals(Response.OnuPort)) { throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuPort value was {0}, is now {1}", Request.OnuPort, Response.OnuPort)); }}
			public new SetIPMulticastFilterRequest Request { get { return (SetIPMulticastFilterRequest) base.Request; } }
			public new SetIPMulticastFilterResponse Response { get { return (SetIPMulticastFilterResponse) base.Response; } }
		}
		ushort IMessagePart.MessageID { get { return 447; } }

		PortLabel onuPort;
		bool enabled;

		// Default constructor
		public SetIPMulticastFilterRequest()
		{
			onuPort = new PortLabel();
			enabled = false;
		}

		// Constructor that takes values for all non-optional fields
		public SetIPMulticastFilterRequest(PortLabel onuPort, bool enabled) : this()
		{
			OnuPort = onuPort;
			Enabled = enabled;
		}

		// Field accessors
		public PortLabel OnuPort
		{
			get { return onuPort; }
			set
			{
				if (value == OnuPort)
					return;
				if (value == null)
					throw new ArgumentNullException();

				onuPort = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuPort"));
			}
		}

		public bool Enabled
		{
			get { return enabled; }
			set
			{
				if (value == Enabled)
					return;

				enabled = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Enabled"));
			}
		}
		// Send methods

		// Sends the message on the provided communication object and waits for a response
		public SendResult TrySend(OltCommunication olt) { return new SendResult(olt.Send(this, new SetIPMulticastFilterResponse())); }
		public SendResult Send(OltCommunication olt) { SendResult result = TrySend(olt); result.ThrowErrorExceptions(); return result; }
		// Sends the message on the provided communication object and waits for a response with a maximum timeout
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout) { return new SendResult(olt.Send(this, new SetIPMulticastFilterResponse(), timeout)); }
		public SendResult Send(OltCommunication olt, TimeSpan timeout) { SendResult result = TrySend(olt, timeout); result.ThrowErrorExceptions(); return result; }
		public SendResult TrySend(OltCommunication olt, int timeoutMs) { return new SendResult(olt.Send(this, new SetIPMulticastFilterResponse(), timeoutMs)); }
		public SendResult Send(OltCommunication olt, int timeoutMs) { SendResult result = TrySend(olt, timeoutMs); result.ThrowErrorExceptions(); return result; }

		// IEquatable
		public bool Equals(SetIPMulticastFilterRequest other)
		{
			if (other == null)
				return false;

			return OnuPort.Equals(other.OnuPort)
				&& Enabled.Equals(other.Enabled);
		}

		// Packable
		public override void Pack(BinaryWriter writer)
		{
			OnuPort.Pack(writer);
			writer.Write(Enabled);
		}
		public override void Unpack(BinaryReader reader)
		{
			// Any exception while reading is replaced by a MessageUnpackException that names the
			// field, for example EndOfStreamException on a buffer that is too short. The original
			// exception is not kept.
			try { OnuPort.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("OnuPort"); }

			try { Enabled = reader.ReadBoolean(); }
			catch (Exception) { throw new MessageUnpackException("Enabled"); }
		}
		// IByteLengthProvider
		public virtual int GetByteLength()
		{
			// The size is fixed: 8 bytes counted for the port label plus 1 for the flag, which
			// BinaryWriter.Write(bool) emits as a single byte, giving 9.
			int length = 0;
			length += 8;
			length += 1;
			return length;
		}

		// ICloneable
		public SetIPMulticastFilterRequest Clone()
		{
			SetIPMulticastFilterRequest clone = new SetIPMulticastFilterRequest();
			// The port label goes through its own Clone rather than sharing the reference, while
			// the flag is a value type and copies directly.
			clone.OnuPort = this.OnuPort.Clone();
			clone.Enabled = this.Enabled;
			return clone;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
