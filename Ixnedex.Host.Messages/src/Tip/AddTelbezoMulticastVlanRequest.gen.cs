using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	#region AddTelbezoMulticastVlan Request
	
	/// <summary>
	/// Add, Get, and Delete are flags used when working with TELBEZO VLANs. A specific VLAN can be added to a TELBEZO port, the VLANs associated with a TELBEZO port can be retrieved, or a specific VLAN can be removed from a TELBEZO port with these flags.  Add and Delete may return an rspAlreadyExist/rspNotExist result code, respectively, if the VLAN already exists or does not exist.
	/// </summary>
    public
	class
		AddTelbezoMulticastVlanRequest
            :GetTelbezoMulticastVlanResponseBase, IMessageRequest, IEquatable<AddTelbezoMulticastVlanRequest>
	{
		#region Constructor

        /// <summary>
        /// Registers under ID 0x0115. The wire layout comes from the Get-response base, meaning
        /// TargetPort plus VlanTags.
        /// </summary>
        public AddTelbezoMulticastVlanRequest()
		{
        }

        public AddTelbezoMulticastVlanRequest(Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase targetPort, IEnumerable<Utilities.VlanTag> vlanTags) : this()
		{
			TargetPort = targetPort;
            // An empty tag sequence leaves the list empty.
            VlanTags.AddRange(vlanTags);
		}

        public AddTelbezoMulticastVlanRequest(Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase targetPort, params Utilities.VlanTag[] vlanTags) : this()
		{
			TargetPort = targetPort;
            VlanTags.AddRange(vlanTags);
		}
		#endregion Constructor

	    #region IMessagePart Members

		/// <summary>
		/// Must match the ID of the response and of the descriptor, or replies cannot be paired
		/// with requests.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0x0115; } }
		#endregion

		#region Send Methods
		/// <summary>
		/// Sends this message through the OltCommunication object.  Returns a SendResult object.
		/// Can throw IDFieldMismatchException if MatchingFields are ignored.
		/// See OltCommunication.Send(IMessageRequest request, IMessageResponse response) for more details.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
            return new SendResult(olt.Send(this, new AddTelbezoMulticastVlanResponse()));
		}

        /// <summary>
        /// Sends this message through the OltCommunication object.  Returns a SendResult object.
        /// Can throw IDFieldMismatchException TimeoutException or ErrorResultException regardless of MatchingFields.
        /// See OltCommunication.Send(IMessageRequest request, IMessageResponse response) for more details.
        /// </summary>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Sends this message through the OltCommunication object.  Returns a SendResult object.
        /// Can throw IDFieldMismatchException if MatchingFields are ignored.
		/// See OltCommunication.Send(IMessageRequest request, IMessageResponse response) for more details.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
            return new SendResult(olt.Send(this, new AddTelbezoMulticastVlanResponse(), timeout));
		}

		/// <summary>
		/// Sends this message through the OltCommunication object.  Returns a SendResult object.
        /// Can throw IDFieldMismatchException TimeoutException or ErrorResultException regardless of MatchingFields.
		/// See OltCommunication.Send(IMessageRequest request, IMessageResponse response) for more details.
		/// </summary>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Sends this message through the OltCommunication object.  Returns a SendResult object.
        /// Can throw IDFieldMismatchException if MatchingFields are ignored.
		/// See OltCommunication.Send(IMessageRequest request, IMessageResponse response) for more details.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
            return new SendResult(olt.Send(this, new AddTelbezoMulticastVlanResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends this message through the OltCommunication object.  Returns a SendResult object.
        /// Can throw IDFieldMismatchException TimeoutException or ErrorResultException regardless of MatchingFields.
		/// See OltCommunication.Send(IMessageRequest request, IMessageResponse response) for more details.
		/// </summary>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

	    /// <summary>
	    /// A wrapper for the SendResponse object returned when sending this object
	    /// </summary>
	    public class SendResult : SendMessageResponse
	    {
            internal SendResult(SendMessageResponse result) : base(result)
	        {
                // A successful reply has to echo the same TargetPort. A mismatch throws even from
                // TrySend.
                if (IsSuccess && !Request.TargetPort.Equals(Response.TargetPort))
                    throw new IDFieldMismatchException(
                        String.Format("ID field mismatch! TargetPort value was {0}, is now {1}",
                                      Request.TargetPort, Response.TargetPort));
	        }

            /// <summary>
            /// The request message sent to the OLT
            /// </summary>
            public new AddTelbezoMulticastVlanRequest Request
            {
                get { return (AddTelbezoMulticastVlanRequest)base.Request; }
            }

            /// <summary>
            /// The response message sent from the OLT
            /// </summary>
            public new AddTelbezoMulticastVlanResponse Response
            {
                get { return (AddTelbezoMulticastVlanResponse)base.Response; }
            }

	    }
		#endregion Send methods
		#region Comparison Methods

		public bool Equals(AddTelbezoMulticastVlanRequest other)
		{
			if (other == null) return false;
			
			if (!base.Equals(other)) return false;
			return true;
		}
		#endregion

		#region Serialization

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
    		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		
		public override int GetByteLength()
		{
			int computedValue = 0;
			computedValue += base.GetByteLength();
			return computedValue;
		}
		
		public AddTelbezoMulticastVlanRequest Clone()
		{
			AddTelbezoMulticastVlanRequest newMsg = new AddTelbezoMulticastVlanRequest();
            // Clones the port and tag list so the copy shares no mutable state with this request.
            newMsg.TargetPort = (Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase)TargetPort.Clone();
            newMsg.VlanTags = VlanTags.Clone();
			return newMsg;
		}

        object ICloneable.Clone()
        {
            return Clone();
        }
		#endregion
		#region Conversion methods
		
		/// <summary>
		/// Converts an instance of the AddTelbezoMulticastVlanRequest object to GetTelbezoMulticastVlanResponse
		/// </summary>
		public GetTelbezoMulticastVlanResponse ToGetResponse()
		{
			// The VlanTags are carried over, so the Get response shows the VLANs that were added.
			GetTelbezoMulticastVlanResponse newMsg = new GetTelbezoMulticastVlanResponse();
		    newMsg.TargetPort = (Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase)TargetPort.Clone();
            newMsg.VlanTags = VlanTags.Clone();
			return newMsg;
		}
		
		/// <summary>
		/// Converts an instance of the AddTelbezoMulticastVlanRequest object to DeleteTelbezoMulticastVlanRequest
		/// </summary>
		public DeleteTelbezoMulticastVlanRequest ToDeleteRequest()
		{
			DeleteTelbezoMulticastVlanRequest newMsg = new DeleteTelbezoMulticastVlanRequest();
		    newMsg.TargetPort = (Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase)TargetPort.Clone();
            newMsg.VlanTags = VlanTags.Clone();
			return newMsg;
		}
		#endregion


	        
	}
	#endregion
}
