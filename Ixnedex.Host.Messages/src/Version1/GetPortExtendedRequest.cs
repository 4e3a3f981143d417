/*
 * Builds a request with message ID 161 that carries one PortLabel, sends it over an
 * OltCommunication link paired with a fresh GetPortExtendedResponse, and wraps the reply in a
 * SendResult. The TrySend overloads return the result without raising its error exceptions. The
 * Send overloads call the matching TrySend and then ThrowErrorExceptions. Packing and unpacking
 * hand all work to the Port structure.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	public class GetPortExtendedRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetPortExtendedRequest>
	{
		private PortLabel port;

		public GetPortExtendedRequest()
		{
			this.port = new PortLabel();
		}

		public GetPortExtendedRequest(PortLabel port)
			: this()
		{
			this.Port = port;
		}

		#region Public Properties

		public PortLabel Port
		{
			get { return this.port; }
			set
			{
				// Assigning the current value returns early without a change notification; null is
				// rejected so Pack, Unpack, Equals and Clone can dereference Port without checks.
				if (value == this.Port)
					return;
				if (value == null)
					throw new ArgumentNullException();
				this.port = value;
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Port"));
			}
		}

		#endregion
		#region IMessagePart Members

		ushort IMessagePart.MessageID { get { return 161; } }

		#endregion
		#region Send Methods

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetPortExtendedResponse()));
		}
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			var result = this.TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetPortExtendedResponse(), timeout));
		}
		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			var result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetPortExtendedResponse(), timeoutMs));
		}
		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			var result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#endregion
		#region IEquatable<GetPortExtendedRequest> Members

		public bool Equals(GetPortExtendedRequest other)
		{
			if (other == null)
				return false;
			return this.Port.Equals(other.Port);
		}

		#endregion
		#region IBytePackable Members

		public override void Pack(BinaryWriter writer)
		{
			this.Port.Pack(writer);
		}
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.Port.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				// Rewraps the nested failure under "Port" so the failure path starts with the
				// field in which reading broke.
				throw new MessageUnpackException("Port", ex.FailurePath);
			}
		}

		#endregion
		#region IHasByteLength Members

		/// <summary>
		/// Returns a constant 8 for the packed Port instead of asking Port for its own length, so
		/// this figure has to agree with what PortLabel.Pack writes.
		/// </summary>
		public virtual int GetByteLength()
		{
			int c = 0;
			c += 8;
			return c;
		}

		#endregion
		#region ICloneable Members

		public GetPortExtendedRequest Clone()
		{
			GetPortExtendedRequest m = new GetPortExtendedRequest();
			// Port is cloned rather than shared, so changing the copy's port leaves this request
			// untouched.
			m.Port = this.Port.Clone();
			return m;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
			{
				// Only successful replies are checked; if the response carries a different port,
				// this constructor throws IDFieldMismatchException, so even TrySend can throw.
				if (this.IsSuccess && !Request.Port.Equals(Response.Port))
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
			}

			/// <summary>
			/// Hides the base members with typed casts so callers get the request and response
			/// types without casting.
			/// </summary>
			public new GetPortExtendedRequest Request { get { return (GetPortExtendedRequest)base.Request; } }
			public new GetPortExtendedResponse Response { get { return (GetPortExtendedResponse)base.Response; } }
		}
	}
}
