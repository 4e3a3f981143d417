using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Set ONU IGMP VLAN Provisioning
	/// </summary>
	public class  SetOnuIgmpVlanProvisioningRequest : GetOnuIgmpVlanProvisioningResponseBase, IMessageRequest, IEquatable<SetOnuIgmpVlanProvisioningRequest>
	{
		/// <summary>
		/// Initializes a new instance of SetOnuIgmpVlanProvisioningRequest.
		/// </summary>
		public SetOnuIgmpVlanProvisioningRequest()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of SetOnuIgmpVlanProvisioningRequest with initial values.
		/// </summary>
		public SetOnuIgmpVlanProvisioningRequest(MacAddress onu, OnuIgmpVlanGroupAction actionForUnmanaged, IEnumerable<OnuOneIgmpVlan> vlans)
			: this()
		{
			Onu						= onu;
			ActionForUnmanaged		= actionForUnmanaged;
			// Vlans is assumed to be already created by the base; the given VLANs are appended in
			// order, so duplicates are kept.
			Vlans.AddRange(vlans);
		}

		/// <summary>
		/// Initializes a new instance of SetOnuIgmpVlanProvisioningRequest with initial values.
		/// </summary>
		public SetOnuIgmpVlanProvisioningRequest(MacAddress onu, OnuIgmpVlanGroupAction actionForUnmanaged, params OnuOneIgmpVlan[] vlans)
			: this()
		{
			Onu						= onu;
			ActionForUnmanaged		= actionForUnmanaged;
			// The params form behaves like the enumerable form; with no VLANs given the list stays
			// empty.
			Vlans.AddRange(vlans);
		}

		/// <summary>
		/// Gets the Message ID.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 212; } }

		/// <summary>
		/// Attempts to send a Set ONU IGMP VLAN Provisioning.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is handed to the OLT layer to receive the reply for message
			// 212.
			return new SendResult(olt.Send(this, new SetOnuIgmpVlanProvisioningResponse()));
		}

		/// <summary>
		/// Sends a Set ONU IGMP VLAN Provisioning.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Attempts to send a Set ONU IGMP VLAN Provisioning with a given timeout.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetOnuIgmpVlanProvisioningResponse(), timeout));
		}

		/// <summary>
		/// Sends a Set ONU IGMP VLAN Provisioning with a given timeout.
		/// </summary>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Attempts to send a Set ONU IGMP VLAN Provisioning with a given timeout in milliseconds.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetOnuIgmpVlanProvisioningResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends a Set ONU IGMP VLAN Provisioning with a given timeout in milliseconds.
		/// </summary>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Send Result container for Set ONU IGMP VLAN Provisioning.
		/// </summary>
		public class  SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// The reply must echo the same ONU MAC address; if it does not, a successful send
				// still throws. Failed sends skip the check.
				if (IsSuccess && !Request.Onu.Equals(Response.Onu))
					throw new IDFieldMismatchException(string.Format(
						 "ID field mismatch! Onu value was {0}, is now {1}",
						 Request.Onu,
						 Response.Onu));
			}
			
			/// <summary>
			/// Gets the Set ONU IGMP VLAN Provisioning Request.
			/// </summary>
			public new SetOnuIgmpVlanProvisioningRequest Request { get { return (SetOnuIgmpVlanProvisioningRequest) base.Request; } }

			/// <summary>
			/// Gets the Set ONU IGMP VLAN Provisioning Response.
			/// </summary>
			public new SetOnuIgmpVlanProvisioningResponse Response { get { return (SetOnuIgmpVlanProvisioningResponse) base.Response; } }
		}

		/// <summary>
		/// Checks if this instance is equal to another instance of Set ONU IGMP VLAN Provisioning through value comparison.
		/// </summary>
		public bool Equals(SetOnuIgmpVlanProvisioningRequest other)
		{
			if (other == null)
				return false;

			// Equality, packing and length are all inherited from the Get response base, so this
			// message matches that layout byte for byte.
			return base.Equals(other);
		}
		
		/// <summary>
		/// Packs the Set ONU IGMP VLAN Provisioning into a binary stream.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks the Set ONU IGMP VLAN Provisioning from a binary stream.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Gets the byte length of the Set ONU IGMP VLAN Provisioning.
		/// </summary>
		public override int GetByteLength()
		{
			int length = 0;
			length += base.GetByteLength();
			return length;
		}

		/// <summary>
		/// Creates a cloned copy of Set ONU IGMP VLAN Provisioning.
		/// </summary>
		public SetOnuIgmpVlanProvisioningRequest Clone()
		{
			var clone = new SetOnuIgmpVlanProvisioningRequest();
			// Onu and Vlans are cloned so later edits to the copy leave this message unchanged.
			clone.Onu = Onu.Clone();
			clone.ActionForUnmanaged = ActionForUnmanaged;
			clone.Vlans = Vlans.Clone();
			return clone;
		}
		
		/// <summary>
		/// Gets a copy of this object.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Convert this request message into a Get ONU IGMP VLAN Provisioning Response message
		/// </summary>
		public GetOnuIgmpVlanProvisioningResponse ToGetResponse()
		{
			// The provisioned values, including a cloned VLAN list, become a Get response so the
			// new state is known without querying the unit.
			var newMessage = new GetOnuIgmpVlanProvisioningResponse();
			newMessage.Onu = Onu.Clone();
			newMessage.ActionForUnmanaged = ActionForUnmanaged;
			newMessage.Vlans = Vlans.Clone();
			return newMessage;
		}
		
	}
}
