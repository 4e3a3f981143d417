/*
 * Defines the request and response for message 135, each carrying one OnuLink MAC address. The
 * request's TrySend overloads send it with a new response through OltCommunication.Send, using no
 * timeout, a TimeSpan or milliseconds. The Send overloads add ThrowErrorExceptions. SendResult
 * checks in its constructor that a successful reply echoes the same OnuLink, so a mismatch throws
 * even from TrySend. Both classes keep OnuLink non-null. They pack it as a 6-byte field, clone it
 * deeply, and base equality on it alone.
 */
namespace Ixnedex.Host.Messages.Version1
{
	using System;
	using System.ComponentModel;

	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.OltCommunicationLib;
	using Ixnedex.Host.Messages.Version1.Structures;
	using Utilities;

	partial class ResetOnuStatisticCountersRequest
	{
		/// <summary>
		/// Must match the descriptor's 135 and the response's ID.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return (ushort) 135 ; }
		}
	}

	public partial class ResetOnuStatisticCountersRequest
	{
		public SendResult TrySend(OltCommunication olt)
		{
			// Throws IDFieldMismatchException, raised in the SendResult constructor, when the
			// echoed OnuLink differs; it does not return a failed result in that case.
			return new SendResult(
				olt.Send(this, new ResetOnuStatisticCountersResponse()));
		}

		/// <summary>
		/// Returns only when neither the ID check nor ThrowErrorExceptions throws.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(
				olt.Send(this, new ResetOnuStatisticCountersResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(
				olt.Send(this, new ResetOnuStatisticCountersResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// The check runs only on success, when the response is meaningful. It uses Equals
				// rather than reference identity, so a freshly unpacked but identical address
				// passes. The exception message shows the sent value and then the received one.
				if (this.IsSuccess && !this.Request.OnuLink.Equals(this.Response.OnuLink))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuLink value was {0}, is now {1}", this.Request.OnuLink, this.Response.OnuLink));
				}
			}

			public new ResetOnuStatisticCountersRequest Request
			{
				get { return (ResetOnuStatisticCountersRequest)base.Request; }
			}

			public new ResetOnuStatisticCountersResponse Response
			{
				get { return (ResetOnuStatisticCountersResponse)base.Response; }
			}
		}
	}

	public partial class ResetOnuStatisticCountersRequest
		: PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<ResetOnuStatisticCountersRequest>
	{
		private MacAddress onuLink;

		/// <summary>
		/// Starts with a fresh MacAddress so the property is never null.
		/// </summary>
		public ResetOnuStatisticCountersRequest()
		{
			this.onuLink = new MacAddress();
		}

		/// <summary>
		/// Assigns through the setter, so a null argument throws ArgumentNullException.
		/// </summary>
		public ResetOnuStatisticCountersRequest(MacAddress onuLink)
			: this()
		{
			this.OnuLink = onuLink;
		}

		public MacAddress OnuLink
		{
			get
			{
				return onuLink;
			}
			set
			{
				// An unchanged value returns early without a change event; null is rejected after
				// that check.
				if (value == this.OnuLink)
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				onuLink = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("OnuLink"));
			}
		}




		public bool Equals(ResetOnuStatisticCountersRequest other)
		{
			if (other == null)
			{
				return false;
			}
			return
				(this.OnuLink.Equals(other.OnuLink));
		}

		#region Packable methods

		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Writes only the MAC address; GetByteLength must count the same bytes.
			this.OnuLink.Pack(writer);
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			try
			{
				// Fills the existing MacAddress in place; any failure becomes a
				// MessageUnpackException naming OnuLink.
				this.OnuLink.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException(@"OnuLink");
			}
		}

		public virtual int GetByteLength()
		{
			int length = 0;
			// Six bytes, the size of one MAC address, the only field packed.
			length += 6;

			return length;
		}

		#endregion

		public ResetOnuStatisticCountersRequest Clone()
		{
			var result = new ResetOnuStatisticCountersRequest();
			// Copies the address through MacAddress.Clone, so the clone does not share the
			// original's MacAddress object.
			result.OnuLink = this.OnuLink.Clone();

			return result;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}
	}

	partial class ResetOnuStatisticCountersResponse : IMessagePart
	{
		ushort IMessagePart.MessageID
		{
			// Same ID as the request, which lets the pair be matched.
			get { return (ushort) 135 ; }
		}
	}

	public partial class ResetOnuStatisticCountersResponse
		: PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<ResetOnuStatisticCountersResponse>
	{
		private MacAddress onuLink;

		public ResetOnuStatisticCountersResponse()
		{
			// Never null from construction onward; the setter refuses null.
			this.onuLink = new MacAddress();
		}

		public MacAddress OnuLink
		{
			get
			{
				return onuLink;
			}
			set
			{
				if (value == this.OnuLink)
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				onuLink = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("OnuLink"));
			}
		}




		public bool Equals(ResetOnuStatisticCountersResponse other)
		{
			if (other == null)
			{
				return false;
			}
			return
				(this.OnuLink.Equals(other.OnuLink));
		}

		#region Packable methods

		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Uses the same layout as the request, so one 6-byte address is read back by Unpack.
			this.OnuLink.Pack(writer);
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			try
			{
				this.OnuLink.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException(@"OnuLink");
			}
		}

		public virtual int GetByteLength()
		{
			int length = 0;
			// Counts the single 6-byte address that Pack writes.
			length += 6;

			return length;
		}

		#endregion

		public ResetOnuStatisticCountersResponse Clone()
		{
			var result = new ResetOnuStatisticCountersResponse();
			// Deep copy of the address, as in the request's Clone.
			result.OnuLink = this.OnuLink.Clone();

			return result;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}
	}
}
