/*
 * Models one request and response exchange with an OLT. The request carries only the target ONU's
 * MAC address, and the response echoes it back. On both sides that address is the whole payload
 * written by Pack and read by Unpack, and both report message ID 322. Each TrySend overload hands
 * the request and a fresh, empty response to OltCommunication.Send and wraps the outcome in
 * SendResult, whose constructor checks on success that the response's address matches the
 * request's. Each Send overload does the same and then throws if the result carries an error.
 */
using System;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Request:
	/// Clear all multicast groups from the ONU.
	/// </summary>
	public class TelbezoClearMulticastGroupsNIRequest : PackableNotifyBase, IMessageRequest, IEquatable<TelbezoClearMulticastGroupsNIRequest>
	{
		#region data members
		/// <summary>
		/// Never null, because the constructor creates it and the setter rejects null.
		/// </summary>
		private MacAddress targetOnu;
		#endregion

		#region constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		public TelbezoClearMulticastGroupsNIRequest()
		{
			this.targetOnu = new MacAddress();
		}

		/// <summary>
		/// Partial-data constructor.
		/// </summary>
		public TelbezoClearMulticastGroupsNIRequest(MacAddress targetOnu)
			: this()
		{
			// Goes through the setter, so a null argument throws ArgumentNullException, and an
			// address equal to the default one set by this() raises no PropertyChanged.
			TargetOnu = targetOnu;
		}
		#endregion

		#region properties
		/// <summary>
		/// Target ONU MAC address.
		/// </summary>
		public MacAddress TargetOnu
		{
			get { return targetOnu; }
			set
			{
				// Assigning an equal address returns early, so no change event fires.
				if (value == TargetOnu)
					return;
				if (value == null)
					throw new ArgumentNullException();

				targetOnu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
			}
		}
		#endregion

		#region equality overloads and methods
		public bool Equals(TelbezoClearMulticastGroupsNIRequest other)
		{
			if (other == null) return false;
			// Equality depends only on the target address, since it is the sole field.
			return TargetOnu.Equals(other.TargetOnu);
		}
		#endregion

		#region sending overloads and methods
		ushort IMessagePart.MessageID
		{
			get
			{
				// Matches the ID reported by the response class and registered by the descriptor.
				return 322;
			}
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			// The empty response object is passed in for Send to fill. TrySend does not throw on
			// an error status, but SendResult's constructor can still throw
			// IDFieldMismatchException.
			var response = olt.Send(this, new TelbezoClearMulticastGroupsNIResponse());

			return new SendResult(response);
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			var result = TrySend(olt);
			
			// Raises the errors that TrySend leaves inside the result; on success the same result
			// object is returned.
			result.ThrowErrorExceptions();

			return result;
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			var response = olt.Send(this, new TelbezoClearMulticastGroupsNIResponse(), timeout);

			return new SendResult(response);
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt, timeout);
			
			result.ThrowErrorExceptions();

			return result;
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			var response = olt.Send(this, new TelbezoClearMulticastGroupsNIResponse(), timeoutMs);

			return new SendResult(response);
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			var result = TrySend(olt, timeoutMs);
			
			result.ThrowErrorExceptions();

			return result;
		}
		
		#endregion sending overloads and methods

		#region IPackable Members

		public override void Pack(BinaryWriter writer) // IPackable
		{
			// TargetOnu, MacAddress
			TargetOnu.Pack(writer);
		}

		#endregion


		public override void Unpack(BinaryReader reader) // IPackable
		{
			// TargetOnu, MacAddress
			try {
				// Unpack fills the existing MacAddress in place instead of going through the
				// setter, so no PropertyChanged is raised.
				TargetOnu.Unpack(reader);
			} catch (Exception) {
				// Any exception from reading the address is replaced by a MessageUnpackException
				// naming the field, and the original exception is not kept.
				throw new MessageUnpackException("TargetOnu");
			}
		}

		#region IByteMeasured Members

		/// <summary>
		/// Always 6, because the payload is just the packed MAC address and the count does not look
		/// at its value.
		/// </summary>
		public virtual int GetByteLength() // IByteMeasured
		{
			int count = 0;
			// TargetOnu, MacAddress
			count += 6;
			return count;
		}
		#endregion



		#region ICloneable Members

		public TelbezoClearMulticastGroupsNIRequest Clone() // ICloneable
		{
			// Builds a new request and assigns TargetOnu.Clone() through the setter instead of
			// this request's own reference.
			TelbezoClearMulticastGroupsNIRequest result = new TelbezoClearMulticastGroupsNIRequest();
			// TargetOnu, MacAddress
			result.TargetOnu = this.TargetOnu.Clone();
			return result;
		}
		object ICloneable.Clone() // required ICloneable
		{
			return this.Clone();
		}
		#endregion

		#region nested classes

		/// <summary>
		/// This class encapuslates the results of a message send.
		/// It includes the request and response messages, as well
		/// as properties to check the status of the message.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// On a successful send the response must echo the request's TargetOnu, because it is
			/// the message's ID field. A different address throws IDFieldMismatchException out of
			/// this constructor, so even TrySend can throw. Failed sends skip the check.
			/// </summary>
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				if (IsSuccess)
				{
					if (!Request.TargetOnu.Equals(Response.TargetOnu))
						throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", Request.TargetOnu, Response.TargetOnu));
				}
			}

			/// <summary>
			/// Hides the base property with the typed request; the cast holds because every TrySend
			/// passes this request object to Send.
			/// </summary>
			public new TelbezoClearMulticastGroupsNIRequest Request
			{
				get
				{
					return (TelbezoClearMulticastGroupsNIRequest)base.Request;
				}
			}

			public new TelbezoClearMulticastGroupsNIResponse Response
			{
				get
				{
					// The cast holds because TrySend always supplies a
					// TelbezoClearMulticastGroupsNIResponse.
					return (TelbezoClearMulticastGroupsNIResponse)base.Response;
				}
			}
		}
		#endregion //nested classes
	}

	/// <summary>
	/// Response:
	/// Clear all multicast groups from the ONU.
	/// </summary>
	public class TelbezoClearMulticastGroupsNIResponse : PackableNotifyBase, IMessageResponse, IEquatable<TelbezoClearMulticastGroupsNIResponse>
	{
		#region data members
		private MacAddress targetOnu;
		#endregion

		#region constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		public TelbezoClearMulticastGroupsNIResponse()
		{
			this.targetOnu = new MacAddress();
		}
		#endregion

		#region properties
		/// <summary>
		/// Target ONU MAC address.
		/// </summary>
		public MacAddress TargetOnu
		{
			get { return targetOnu; }
			set
			{
				// Same early return and null check as the request's setter.
				if (value == TargetOnu)
					return;
				if (value == null)
					throw new ArgumentNullException();

				targetOnu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
			}
		}
		#endregion

		#region equality overloads and methods
		public bool Equals(TelbezoClearMulticastGroupsNIResponse other)
		{
			if (other == null) return false;
			return TargetOnu.Equals(other.TargetOnu);
		}
		#endregion

		#region sending overloads and methods
		ushort IMessagePart.MessageID
		{
			get
			{
				return 322;
			}
		}

		#endregion sending overloads and methods

		#region IPackable Members

		public override void Pack(BinaryWriter writer) // IPackable
		{
			// TargetOnu, MacAddress
			TargetOnu.Pack(writer);
		}

		#endregion


		public override void Unpack(BinaryReader reader) // IPackable
		{
			// TargetOnu, MacAddress
			try {
				// Like the request, this fills the existing address in place, and any failure
				// becomes a MessageUnpackException naming TargetOnu.
				TargetOnu.Unpack(reader);
			} catch (Exception) {
				throw new MessageUnpackException("TargetOnu");
			}
		}

		#region IByteMeasured Members

		public virtual int GetByteLength() // IByteMeasured
		{
			int count = 0;
			// TargetOnu, MacAddress
			count += 6;
			return count;
		}
		#endregion



		#region ICloneable Members

		public TelbezoClearMulticastGroupsNIResponse Clone() // ICloneable
		{
			TelbezoClearMulticastGroupsNIResponse result = new TelbezoClearMulticastGroupsNIResponse();
			// TargetOnu, MacAddress
			result.TargetOnu = this.TargetOnu.Clone();
			return result;
		}
		object ICloneable.Clone() // required ICloneable
		{
			return this.Clone();
		}
		#endregion
	}
}
