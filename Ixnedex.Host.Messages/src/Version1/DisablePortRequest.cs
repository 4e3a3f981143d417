#region automatically generated -- DO NOT MODIFY

using System.IO;
using System.ComponentModel;
using System.Linq;
using System;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// The Disable Port message allows an end user or personality to disable ethernet ports, CATV ports (not for ONUs currently), POTS ports, or PON ports. <p> The disable port attribute is not saved. </p>
	/// </summary>
	public class DisablePortRequest :
		PackableNotifyBase,
		IMessageRequest,
		ICloneable,
		IEquatable<DisablePortRequest>
	{
		/// <summary>
		/// The port label is never null: the constructor fills it and the setter rejects null, so
		/// Pack, Equals and Clone can use it without a check.
		/// </summary>
		private Ixnedex.Host.Messages.Version1.Structures.PortLabel portToDisable;

		public DisablePortRequest()
		{
			this.portToDisable = new Ixnedex.Host.Messages.Version1.Structures.PortLabel();
		}

		public DisablePortRequest(Ixnedex.Host.Messages.Version1.Structures.PortLabel portToDisable)
			: this()
		{
			PortToDisable = portToDisable;
		}

		/// <summary>
		/// Specifies the port to disable.
		/// </summary>
		public Ixnedex.Host.Messages.Version1.Structures.PortLabel PortToDisable
		{
			get { return portToDisable; }
			set
			{
				// The equality check runs before the null check, so assigning null when the field
				// already equals null would return quietly; since the field is never null, in
				// practice null always throws.
				if (value == this.PortToDisable) return;
				if (value == null) throw new System.ArgumentNullException();
				this.portToDisable = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PortToDisable"));
			}
		}

		/// <summary>
		/// The message ID for this message, called "Disable Port".
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0x0017; } }

		/// <summary>
		/// Attempts to send this message to the specified OLT.
		/// </summary>
		/// <param name="olt">The OLT connection to send the message to.</param>
		/// <returns>An object that describes the results of attempting to send the message, whether or not the message send succeeded.</returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is handed to the connection to be filled in; the SendResult
			// wrapper then checks that the reply names the same port.
			return new SendResult(olt.Send(this, new DisablePortResponse()));
		}
		
		/// <summary>
		/// Sends this message to the specified OLT, and throws an exception if the send fails.
		/// </summary>
		/// <param name="olt">The OLT connection to send the message to.</param>
		/// <returns>An object that describes the results of the request, if successful.</returns>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}


		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new DisablePortResponse(), timeout));
		}
		

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}


		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new DisablePortResponse(), timeoutMs));
		}
		

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Checks if this DisablePortRequest is equal to another.
		/// </summary>
		/// <param name="other">The other DisablePortRequest to compare.</param>
		/// <returns>True if the objects are equal, or false if they are not equal.</returns>
		public bool Equals(DisablePortRequest other)
		{
			if ((object)other == null) return false;

			// Only the port label takes part in equality, because it is the request's only field.
			if (!this.PortToDisable.Equals(other.PortToDisable)) return false;

			return true;
		}

		public override void Pack(BinaryWriter writer)
		{
			PortToDisable.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			// A nested unpack failure is rethrown under this field's name while keeping the inner
			// failure path, so the error shows where in the structure reading stopped.
			try { PortToDisable.Unpack(reader); } catch (MessageUnpackException ex) { throw new MessageUnpackException("PortToDisable", ex.FailurePath); }
		}

		public virtual int GetByteLength()
		{
			int length = 0;

			// The 8 bytes are the packed size of a PortLabel; this number must change if that
			// structure's layout changes.
			length += 8;

			return length;
		}

		public DisablePortRequest Clone()
		{
			var result = new DisablePortRequest();
			// The label is cloned so the copy and the original do not share one mutable PortLabel.
			result.PortToDisable = this.PortToDisable.Clone();
			return result;
		}
		object ICloneable.Clone() { return Clone(); }

		/// <summary>
		/// Describes the results of sending a DisablePortRequest message.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// On success the reply must echo the requested port; a different port throws
				// IDFieldMismatchException right here, so a mismatched reply never reaches the
				// caller as a success.
				if (IsSuccess && !Request.PortToDisable.Equals(Response.PortToDisable)) throw new IDFieldMismatchException(String.Format("ID field mismatch! PortToDisable value was {0}, is now {1}", Request.PortToDisable, Response.PortToDisable));
			}

			/// <summary>
			/// The original request that was sent.
			/// </summary>
			public new DisablePortRequest Request { get { return (DisablePortRequest)base.Request; } }

			/// <summary>
			/// The response that was received from the request sent.
			/// </summary>
			public new DisablePortResponse Response { get { return (DisablePortResponse)base.Response; } }
		}
	}
}

#endregion
