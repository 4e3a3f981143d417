/*
 * Set IGMP VLAN provisioning request, message ID 0xBA, whose body is the FCFS pool size, FCFS
 * alarm set and clear values and VLAN list inherited from the Get response base. TrySend overloads
 * pass it with a new SetIgmpVlanProvisioningResponse to OltCommunication.Send and wrap the outcome
 * in SendResult. Send overloads add a call to ThrowErrorExceptions. Clone and ToGetResponse copy
 * the scalar fields and assign a clone of the VLAN list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	public class SetIgmpVlanProvisioningRequest : GetIgmpVlanProvisioningResponseBase, IMessageRequest, IEquatable<SetIgmpVlanProvisioningRequest>
	{
		
		public SetIgmpVlanProvisioningRequest()
		{
		}
		
		/// <summary>
		/// Repeats the base constructor's work because C# constructors are not inherited. The
		/// entries are appended to the empty list created when the base is constructed.
		/// </summary>
		public SetIgmpVlanProvisioningRequest(uint fcfsPoolSizeKbps, uint fcfsAlarmSet, uint fcfsAlarmClear, IEnumerable<Structures.OltIgmpVlan> vlans)
			: this()
		{
			this.FcfsPoolSizeKbps = fcfsPoolSizeKbps;
			this.FcfsAlarmSet = fcfsAlarmSet;
			this.FcfsAlarmClear = fcfsAlarmClear;
			this.Vlans.AddRange(vlans);
		}

		/// <summary>
		/// Works like the enumerable overload but lets callers list VLANs inline; with no VLAN
		/// arguments, the empty array is passed to AddRange.
		/// </summary>
		public SetIgmpVlanProvisioningRequest(uint fcfsPoolSizeKbps, uint fcfsAlarmSet, uint fcfsAlarmClear, params Structures.OltIgmpVlan[] vlans)
			: this()
		{
			this.FcfsPoolSizeKbps = fcfsPoolSizeKbps;
			this.FcfsAlarmSet = fcfsAlarmSet;
			this.FcfsAlarmClear = fcfsAlarmClear;
			this.Vlans.AddRange(vlans);
		}
		
		#region IMessagePart Members
		ushort IMessagePart.MessageID
		{
			get { return 0xBA; }
		}
		#endregion

		#region IMessageRequest Members
		public SendResult TrySend(OltCommunication olt)
		{
			// A new SetIgmpVlanProvisioningResponse is created on each call, so no response object
			// is shared between sends.
			return new SendResult(olt.Send(this, new SetIgmpVlanProvisioningResponse()));
		}
		
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetIgmpVlanProvisioningResponse(), timeout));
		}
		
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
			
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetIgmpVlanProvisioningResponse(), timeoutMs));
		}
		
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		#endregion

		#region IEquatable<SetIgmpVlanProvisioningRequest> Members
		public bool Equals(SetIgmpVlanProvisioningRequest other)
		{
			if (other == null) {
				return false;
			}
			return base.Equals(other);
		}
		#endregion

		#region IBytePackable Members
		public override void Pack(BinaryWriter writer)
		{
			// pack base
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			// unpack base
			base.Unpack(reader);
		}

		public override int GetByteLength()
		{

			// Adds nothing to the base, so the length is 13 bytes plus 24 per VLAN; one VLAN gives
			// 37.
			int length = base.GetByteLength();

			return length;
		}
		#endregion
		
		#region ICloneable Members
		public SetIgmpVlanProvisioningRequest Clone() 
		{
			SetIgmpVlanProvisioningRequest duplicate = new SetIgmpVlanProvisioningRequest();
			duplicate.FcfsPoolSizeKbps = this.FcfsPoolSizeKbps;
			duplicate.FcfsAlarmSet = this.FcfsAlarmSet;
			duplicate.FcfsAlarmClear = this.FcfsAlarmClear;
			// Because this goes through the Vlans setter, the cloned list must keep the same
			// MinimumEntries and MaximumEntries, or the setter throws ArgumentException.
			duplicate.Vlans = this.Vlans.Clone();
		    return duplicate;
	    }
	
	    object ICloneable.Clone() 
		{
			return this.Clone();
		}
		#endregion
		
		/// <summary>
		/// Create a valid response message from this request message.
		/// </summary>
		/// <returns>A response message that references this request message.</returns>
		public GetIgmpVlanProvisioningResponse ToGetResponse()
		{
			GetIgmpVlanProvisioningResponse response = new GetIgmpVlanProvisioningResponse();
			response.FcfsPoolSizeKbps = this.FcfsPoolSizeKbps;
			response.FcfsAlarmSet = this.FcfsAlarmSet;
			response.FcfsAlarmClear = this.FcfsAlarmClear;
			// Subject to the same Vlans setter bound check as Clone above.
			response.Vlans = this.Vlans.Clone();
			return response;
		}
		
		public class SendResult : SendMessageResponse
		{
		    /// <summary>
		    /// Unlike the aggregate bandwidth SendResult, this one runs no ID field check on the
		    /// reply.
		    /// </summary>
		    internal SendResult(SendMessageResponse result)
		        : base(result)
		    {
		    }
		
		    /// <remarks>Overridden to provide proper return type.</remarks>
		    public new SetIgmpVlanProvisioningRequest Request
		    {
		        get { return (SetIgmpVlanProvisioningRequest)base.Request; }
		    }
		
		    /// <remarks>Overridden to provide proper return type.</remarks>
		    public new SetIgmpVlanProvisioningResponse Response
		    {
		        get { return (SetIgmpVlanProvisioningResponse)base.Response; }
		    }
		}
	}
}
