namespace Ixnedex.Host.Messages.Version1 {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.IO;
    using Utilities;
    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1.Structures;
    
    /// <summary>
    /// Manage ONU (switch) port ingress policing
    /// Message ID 204 (0x00CC)
    /// Request message sent from Host to the OLT
    /// </summary>
    public partial class SetOnuPortIngressPolicingRequest : GetOnuPortIngressPolicingResponseBase, IMessageRequest, IEquatable<SetOnuPortIngressPolicingRequest>
    {
        /// <summary>
        /// Create a new instance of SetOnuPortIngressPolicingRequest and populate with default values
        /// </summary>
        public SetOnuPortIngressPolicingRequest() : base()
        {
        }
        
        /// <summary>
        /// Create a new instance of SetOnuPortIngressPolicingRequest and populate with the provided values
        /// </summary>
        public SetOnuPortIngressPolicingRequest(PortLabel onuPort, OnuRateUnits rateUnits, IEnumerable<OnuIngressRateLevel> rates) : this()
        {
            // Properties are assigned after this() so the defaults exist first; the setter path
            // raises change notification and rejects a null port where the setter checks it.
            OnuPort = onuPort;
            RateUnits = rateUnits;
            // Rates are appended to the list created by the base defaults, so the list starts
            // empty; a null sequence fails inside AddRange.
            Rates.AddRange(rates);
        }
        
        /// <summary>
        /// Create a new instance of SetOnuPortIngressPolicingRequest and populate with the provided values
        /// </summary>
        public SetOnuPortIngressPolicingRequest(PortLabel onuPort, OnuRateUnits rateUnits, params OnuIngressRateLevel[] rates) : this()
        {
            // Same order as the enumerable overload; with no rates given the params array is empty
            // and the list stays empty.
            OnuPort = onuPort;
            RateUnits = rateUnits;
            Rates.AddRange(rates);
        }
        
        #region From IMessagePart
        
        /// <summary>
        /// Get the message ID that is part of the message framework (204 for SetOnuPortIngressPolicingRequest)
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // Set request and set response share ID 0x00CC; the descriptor tells them apart by
            // type, and the matching get pair uses 0x00CB.
            get { return 0x00CC; }
        }
        
        #endregion From IMessagePart
        
        #region Sending Request
        
        /// <summary>
        /// Convenience method for sending SetOnuPortIngressPolicingRequest and receiving the response
        /// </summary>
        /// <returns>
        /// SetOnuPortIngressPolicingResponse object if the send succeeded, check SendResult.IsSuccess for status details.
        /// </returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is passed in for the library to fill; SendResult then checks
            // the port echoed back.
            return new SendResult(olt.Send(this, new SetOnuPortIngressPolicingResponse()));
        }
        
        /// <summary>
        /// Convenience method for sending SetOnuPortIngressPolicingRequest and receiving the response
        /// </summary>
        /// <returns>
        /// SetOnuPortIngressPolicingResponse object if the send succeeded.
        /// Throws SendFailedException if the message request failed.
        /// </returns>
        public SendResult Send(OltCommunication olt)
        {
            // TrySend reports failure through SendResult; this overload adds ThrowErrorExceptions
            // so failures surface as exceptions.
            var result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result; 
        }

        /// <summary>
        /// Convenience method for sending SetOnuPortIngressPolicingRequest and receiving the response
        /// </summary>
        /// <param name="timeout">Amount of time you would like to wait until trying the command again</param>
        /// <returns>
        /// SetOnuPortIngressPolicingResponse object if the send succeeded, check SendResult.IsSuccess for status details.
        /// </returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the plain overload, with the wait passed as a TimeSpan.
            return new SendResult(olt.Send(this, new SetOnuPortIngressPolicingResponse(), timeout));
        }
        
        /// <summary>
        /// Convenience method for sending SetOnuPortIngressPolicingRequest and receiving the response
        /// </summary>
        /// <param name="timeout">Amount of time you would like to wait until trying the command again</param>
        /// <returns>
        /// SetOnuPortIngressPolicingResponse object if the send succeeded.
        /// Throws SendFailedException if the message request failed.
        /// </returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result; 
        }
        
        /// <summary>
        /// Convenience method for sending SetOnuPortIngressPolicingRequest and receiving the response
        /// </summary>
        /// <param name="timeoutMs">Amount of time you would like to wait until trying the command again</param>
        /// <returns>
        /// SetOnuPortIngressPolicingResponse object if the send succeeded, check SendResult.IsSuccess for status details.
        /// </returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Same as the plain overload, with the wait given in milliseconds.
            return new SendResult(olt.Send(this, new SetOnuPortIngressPolicingResponse(), timeoutMs));
        }
        
        /// <summary>
        /// Convenience method for sending SetOnuPortIngressPolicingRequest and receiving the response
        /// </summary>
        /// <param name="timeoutMs">Amount of time you would like to wait until trying the command again</param>
        /// <returns>
        /// SetOnuPortIngressPolicingResponse object if the send succeeded.
        /// Throws SendFailedException if the message request failed.
        /// </returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result; 
        }
        
        /// <summary>
        /// SendResult provides the result from sending the SetOnuPortIngressPolicingRequest, 
        /// Use IsSuccess property to determine success.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// The base copy runs first, so Request and Response below already hold the sent and
            /// received messages when the port check runs.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Validate ID Fields in both directions if request and response succeeded before someone actually
                // uses them and could make some bad decisions because of communication errors.
                if (this.IsSuccess)
                {
                    // A reply whose port differs from the one requested is rejected with
                    // IDFieldMismatchException even though the send itself succeeded; on a failed
                    // send no check is made.
                    if (!Request.OnuPort.Equals(Response.OnuPort)) throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuPort value was {0}, is now {1}", Request.OnuPort, Response.OnuPort));
                }
            }
            
            /// <summary>
            /// The SetOnuPortIngressPolicingRequest that was sent (also available through SendMessageResponse.Request)
            /// </summary>
            public new SetOnuPortIngressPolicingRequest Request
            {
                // This cast holds only because TrySend always sends this request type.
                get { return (SetOnuPortIngressPolicingRequest)base.Request; }
            }
            
            /// <summary>
            /// The SetOnuPortIngressPolicingResponse that was received (also available through SendMessageResponse.Response)
            /// </summary>
            public new SetOnuPortIngressPolicingResponse Response
            {
                // This cast holds only because TrySend always supplies a
                // SetOnuPortIngressPolicingResponse to fill.
                get { return (SetOnuPortIngressPolicingResponse)base.Response; }
            }
        }
        
        #endregion
        
        /// <summary>
        /// Serializes this object (and all sub-objects) to the target byte array.
        /// Max message size is 25 bytes
        /// </summary>
         public override void Pack(BinaryWriter writer)
        {
            // The request adds no fields of its own; its wire layout is the get response layout of
            // port, units, count and rates.
            base.Pack(writer);
        }
        
        /// <summary>
        /// Populate this object (and all sub-objects) from the target byte array
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        
        /// <summary>
        /// Return how many bytes the pack operation would serialize this instance into
        /// </summary>
        public override int GetByteLength()
        {
            // The size comes only from the base layout, so it grows with the number of rates.
            int result = 0;
            
            result = result + base.GetByteLength();
            
            return result;
        }
        
        /// <summary>
        /// IEquatable implementation
        /// </summary>
        public bool Equals(SetOnuPortIngressPolicingRequest other)
        {
            // Equality checks only the shared base fields, since the request adds none.
            if (other == null) return false;
            
            return base.Equals(other);
        }
        
        /// <summary>
        /// Deep clone of this instance
        /// </summary>
        public new SetOnuPortIngressPolicingRequest Clone()
        {
            var result = new SetOnuPortIngressPolicingRequest();
            
            // The port and the rates list are cloned so the copy shares no mutable state with the
            // original; RateUnits is a plain value.
            result.OnuPort = this.OnuPort.Clone();
            result.RateUnits = this.RateUnits;
            result.Rates = this.Rates.Clone();
            
            return result;
        }
        
        /// <summary>
        /// ICloneable implementation
        /// </summary>
        object ICloneable.Clone() { return Clone(); }
        
        /// <summary>
        /// Deep clone GetOnuPortIngressPolicingResponse from SetOnuPortIngressPolicingRequest
        /// </summary>
        public GetOnuPortIngressPolicingResponse ToGetResponse()
        {
            // Builds the get response this set request stands for, so tooling can show the data as
            // if it had been read back; values are cloned, not shared.
            var resp = new GetOnuPortIngressPolicingResponse();
            resp.OnuPort = this.OnuPort.Clone();
            resp.RateUnits = this.RateUnits;
            resp.Rates = this.Rates.Clone();
            
            return resp;
        }

    }
}
