/*
 * Builds and sends the request half of message 305: a single port label naming the ONU Ethernet
 * port to query. The TrySend overloads pass the request and a fresh response object to
 * OltCommunication.Send, with no timeout, a TimeSpan or milliseconds, and wrap the outcome in
 * SendResult. When the send succeeds, SendResult checks that the echoed TargetPort equals the one
 * sent. Pack, Unpack and GetByteLength must agree on the 8-byte layout.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using System.ComponentModel;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	public class GetTelbezoOnuEthPortStatusRequest : PackableNotifyBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetTelbezoOnuEthPortStatusRequest>
	{
		/// <summary>
		/// Typed view over SendMessageResponse: Request and Response cast the base values to this
		/// message's types.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			public new GetTelbezoOnuEthPortStatusRequest Request
			{
				get
				{
					return (GetTelbezoOnuEthPortStatusRequest)base.Request;
				}
			}

			public new GetTelbezoOnuEthPortStatusResponse Response
			{
				get
				{
					return (GetTelbezoOnuEthPortStatusResponse)base.Response;
				}
			}

			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// On failure the ID check is skipped and the result is kept as it is.
				if (!base.IsSuccess)
				{
					return;
				}
				// A reply carrying a different port makes construction throw
				// IDFieldMismatchException, naming both values.
				if (!this.Request.TargetPort.Equals(this.Response.TargetPort))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", this.Request.TargetPort, this.Response.TargetPort));
				}
			}
		}

		private TelbezoOnuPortLabel targetPort;

		public TelbezoOnuPortLabel TargetPort
		{
			get
			{
				return this.targetPort;
			}
			set
			{
				// An equal value returns before the null check, so assigning the current label
				// again raises no PropertyChanged.
				if (value == this.TargetPort)
				{
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				this.targetPort = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
			}
		}

		ushort IMessagePart.MessageID
		{
			get
			{
				return 305;
			}
		}

		public GetTelbezoOnuEthPortStatusRequest()
		{
			// Starts with a new label so that Pack and Unpack, which act on TargetPort in place,
			// have an object to use.
			this.targetPort = new TelbezoOnuPortLabel();
		}

		public GetTelbezoOnuEthPortStatusRequest(TelbezoOnuPortLabel targetPort)
			: this()
		{
			this.TargetPort = targetPort;
		}

		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetTelbezoOnuEthPortStatusResponse()));
		}

		/// <summary>
		/// Differs from TrySend only in calling ThrowErrorExceptions on the result before returning
		/// it, as do the other Send overloads.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = this.TrySend(olt);
			((SendRawMessageResponse)result).ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetTelbezoOnuEthPortStatusResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = this.TrySend(olt, timeout);
			((SendRawMessageResponse)result).ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetTelbezoOnuEthPortStatusResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = this.TrySend(olt, timeoutMs);
			((SendRawMessageResponse)result).ThrowErrorExceptions();
			return result;
		}

		public bool Equals(GetTelbezoOnuEthPortStatusRequest other)
		{
			if (System.Object.ReferenceEquals(other, null))
			{
				return false;
			}
			return this.TargetPort.Equals(other.TargetPort);
		}

		public override void Pack(BinaryWriter writer)
		{
			this.TargetPort.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// The label is filled in place. A failure inside it is rethrown with "TargetPort"
				// and the inner FailurePath, so the error names the field that failed.
				this.TargetPort.Unpack(reader);
			}
			catch (MessageUnpackException exception)
			{
				throw new MessageUnpackException("TargetPort", exception.FailurePath);
			}
		}

		public virtual int GetByteLength()
		{
			int num = 0;
			// The fixed length of the port label is 8 bytes, written as 4 * 2; it must stay in
			// step with TelbezoOnuPortLabel.Pack.
			num += 4 * 2;
			return num;
		}

		public GetTelbezoOnuEthPortStatusRequest Clone()
		{
			// The copy gets TargetPort.Clone() instead of the same label object.
			GetTelbezoOnuEthPortStatusRequest getTelbezoOnuEthPortStatusRequest = new GetTelbezoOnuEthPortStatusRequest();
			getTelbezoOnuEthPortStatusRequest.TargetPort = this.TargetPort.Clone();
			return getTelbezoOnuEthPortStatusRequest;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}
	}
}
