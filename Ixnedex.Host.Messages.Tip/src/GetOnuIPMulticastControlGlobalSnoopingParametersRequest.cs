/*
 * Request for message 432, which asks the OLT for an ONU's global IP multicast snooping parameters
 * and carries only the target ONU's MAC address. Each Send overload hands the OLT connection this
 * request together with a new, empty response object. It then wraps the outcome in SendResult,
 * which checks that the response names the same ONU. Packing writes just the address, so
 * GetByteLength reports 6. ToSetResponse builds the matching Set response for the same ONU.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetOnuIPMulticastControlGlobalSnoopingParametersRequest : PackableBase,
        IMessageRequest,
        IEquatable<GetOnuIPMulticastControlGlobalSnoopingParametersRequest>
    {
        private MacAddress onu;
		


        #region Construction
        /// <summary>
        /// Initializes the required properties to default values.
        /// </summary>
        public GetOnuIPMulticastControlGlobalSnoopingParametersRequest()
            : base()
        {
            // Starting from a new MacAddress means Onu is never null, and the setter below also
            // rejects null.
            onu = new MacAddress();
        }

        public GetOnuIPMulticastControlGlobalSnoopingParametersRequest(MacAddress onu)
            : this()
        {
            Onu = onu;
        }
        #endregion

        #region Properties
        public MacAddress Onu
        {
            get { return (onu); }
			set
			{
				if (value == null) { throw new ArgumentNullException(); }
				
				this.onu = value;
			}
        }
		

        /// <summary>
        /// Explicit implementation, so the ID is only reachable through IMessagePart; the response
        /// class reports the same 432.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 432; }
        }
        #endregion


        #region Sending
		

        public SendResult Send(OltCommunication olt)
        {
            // A fresh response object is created on each call; the three overloads differ only in
            // whether and how the timeout is given.
            return new SendResult(olt.Send(this, new GetOnuIPMulticastControlGlobalSnoopingParametersResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuIPMulticastControlGlobalSnoopingParametersResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuIPMulticastControlGlobalSnoopingParametersResponse(), timeoutMs));
        }

        

        /// <summary>
        /// Contains the results of sending a GetOnuIPMulticastControlGlobalSnoopingParametersRequest.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
				// On a successful send, the ONU in the response must equal the one requested, or
				// construction fails with IDFieldMismatchException; unsuccessful sends skip the
				// check.
				if (IsSuccess && !this.Request.Onu.Equals(this.Response.Onu))
				{
					throw new IDFieldMismatchException(String.Format("ID field mismatch! Onu value was {0}, is now {1}", this.Request.Onu, this.Response.Onu));
				}
            }


            /// <summary>
            /// Gets the message that was sent.
            /// </summary>
            public new GetOnuIPMulticastControlGlobalSnoopingParametersRequest Request
            {
                get { return ((GetOnuIPMulticastControlGlobalSnoopingParametersRequest)(base.Request)); }
            }

            /// <summary>
            /// Gets the response that was received.
            /// </summary>
            public new GetOnuIPMulticastControlGlobalSnoopingParametersResponse Response
            {
                get { return ((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)(base.Response)); }
            }
        }
        #endregion



        #region Comparing
        

        public Boolean Equals(GetOnuIPMulticastControlGlobalSnoopingParametersRequest other)
        {
            // Only Onu is compared, since it is the request's only field.
            if (other == null) { return (false); }

			return (
			Onu.Equals(other.Onu)
			);
        }
        #endregion

        #region Packing
        public override void Pack(BinaryWriter writer)
        {
			// Pack and Unpack act on the MacAddress instance already held in Onu, so Unpack is
			// called on that object rather than assigning a new one.
			Onu.Pack(writer);
			
        }
        public override void Unpack(BinaryReader reader)
        {
			Onu.Unpack(reader);
			
        }

        public int GetByteLength()
        {
            var result = 0;

			// Six bytes counted for the ONU MAC address, the only packed field.
			result += 6;

			
            return (result);
        }
        #endregion

        #region ICloneable Members
        public GetOnuIPMulticastControlGlobalSnoopingParametersRequest Clone()
        {
            var result = new GetOnuIPMulticastControlGlobalSnoopingParametersRequest();
			// Onu is assigned through Onu.Clone() rather than by assigning the same reference.
			result.Onu = Onu.Clone();
			
			
            return (result);
        }

        /// <summary>
        /// Performs a clone of this object.
        /// </summary>
        /// <returns>a copy of this object.</returns>
        Object ICloneable.Clone()
        {
            return Clone();
        }
	/// <summary>
	/// Builds a Set response for the same ONU with the address passed through Clone(); Onu is the
	/// only property assigned.
	/// </summary>
	public SetOnuIPMulticastControlGlobalSnoopingParametersResponse ToSetResponse()
		{
            var result = new SetOnuIPMulticastControlGlobalSnoopingParametersResponse();
			result.Onu = Onu.Clone();
			
			

			return (result);
		}
        #endregion
    }
}
