namespace Ixnedex.Host.Messages.Version1 {
    using System;
    using System.Linq;
    using System.IO;
    using Utilities;
    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1.Structures;
    
    /// <summary>
    /// Onu bridging mode
    /// Message ID 49 (0x0031)
    /// Request message sent from Host to the OLT
    /// </summary>
    public partial class SetOnuBridgingModeRequest : GetOnuBridgingModeResponseBase, IMessageRequest, IEquatable<SetOnuBridgingModeRequest>
    {
        /// <summary>
        /// Create a new instance of SetOnuBridgingModeRequest and populate with default values
        /// </summary>
        public SetOnuBridgingModeRequest() : base()
        {
        }
        
        /// <summary>
        /// Create a new instance of SetOnuBridgingModeRequest and populate with the provided values
        /// </summary>
        public SetOnuBridgingModeRequest(PortLabel port, UInt16 learnLimit, UInt16 ageLimit, OnuForwardMode fwMode, UInt16 minLearnLimit) : this()
        {
            // Set through properties after the defaults are built, so null ports throw;
            // HasMinLearnLimit stays true, so the minimum learn limit is sent.
            Port = port;
            LearnLimit = learnLimit;
            AgeLimit = ageLimit;
            FwMode = fwMode;
            MinLearnLimit = minLearnLimit;
        }
        
        #region From IMessagePart
        
        /// <summary>
        /// Get the message ID that is part of the message framework (49 for SetOnuBridgingModeRequest)
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // Set request and response share ID 0x0031; the get pair uses 0x0030.
            get { return 0x0031; }
        }
        
        #endregion From IMessagePart
        
        #region Sending Request
        
        /// <summary>
        /// Convenience method for sending SetOnuBridgingModeRequest and receiving the response
        /// </summary>
        /// <returns>
        /// SetOnuBridgingModeResponse object if the send succeeded, check SendResult.IsSuccess for status details.
        /// </returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response is supplied for the library to fill; SendResult then checks the
            // echoed port.
            return new SendResult(olt.Send(this, new SetOnuBridgingModeResponse()));
        }
        
        /// <summary>
        /// Convenience method for sending SetOnuBridgingModeRequest and receiving the response
        /// </summary>
        /// <returns>
        /// SetOnuBridgingModeResponse object if the send succeeded.
        /// Throws SendFailedException if the message request failed.
        /// </returns>
        public SendResult Send(OltCommunication olt)
        {
            // Turns a failed TrySend into an exception through ThrowErrorExceptions.
            var result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result; 
        }

        /// <summary>
        /// Convenience method for sending SetOnuBridgingModeRequest and receiving the response
        /// </summary>
        /// <param name="timeout">Amount of time you would like to wait until trying the command again</param>
        /// <returns>
        /// SetOnuBridgingModeResponse object if the send succeeded, check SendResult.IsSuccess for status details.
        /// </returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the plain overload, with the wait passed as a TimeSpan.
            return new SendResult(olt.Send(this, new SetOnuBridgingModeResponse(), timeout));
        }
        
        /// <summary>
        /// Convenience method for sending SetOnuBridgingModeRequest and receiving the response
        /// </summary>
        /// <param name="timeout">Amount of time you would like to wait until trying the command again</param>
        /// <returns>
        /// SetOnuBridgingModeResponse object if the send succeeded.
        /// Throws SendFailedException if the message request failed.
        /// </returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result; 
        }
        
        /// <summary>
        /// Convenience method for sending SetOnuBridgingModeRequest and receiving the response
        /// </summary>
        /// <param name="timeoutMs">Amount of time you would like to wait until trying the command again</param>
        /// <returns>
        /// SetOnuBridgingModeResponse object if the send succeeded, check SendResult.IsSuccess for status details.
        /// </returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Same as the plain overload, with the wait given in milliseconds.
            return new SendResult(olt.Send(this, new SetOnuBridgingModeResponse(), timeoutMs));
        }
        
        /// <summary>
        /// Convenience method for sending SetOnuBridgingModeRequest and receiving the response
        /// </summary>
        /// <param name="timeoutMs">Amount of time you would like to wait until trying the command again</param>
        /// <returns>
        /// SetOnuBridgingModeResponse object if the send succeeded.
        /// Throws SendFailedException if the message request failed.
        /// </returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result; 
        }
        
        /// <summary>
        /// SendResult provides the result from sending the SetOnuBridgingModeRequest, 
        /// Use IsSuccess property to determine success.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// The base copy runs first so Request and Response are filled before the port check.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Validate ID Fields in both directions if request and response succeeded before someone actually
                // uses them and could make some bad decisions because of communication errors.
                if (this.IsSuccess)
                {
                    // A successful reply for another port is rejected with
                    // IDFieldMismatchException so no caller acts on it.
                    if (!Request.Port.Equals(Response.Port)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
                }
            }
            
            /// <summary>
            /// The SetOnuBridgingModeRequest that was sent (also available through SendMessageResponse.Request)
            /// </summary>
            public new SetOnuBridgingModeRequest Request
            {
                // Holds because TrySend only ever sends this request type.
                get { return (SetOnuBridgingModeRequest)base.Request; }
            }
            
            /// <summary>
            /// The SetOnuBridgingModeResponse that was received (also available through SendMessageResponse.Response)
            /// </summary>
            public new SetOnuBridgingModeResponse Response
            {
                // Holds because TrySend always supplies a SetOnuBridgingModeResponse to fill.
                get { return (SetOnuBridgingModeResponse)base.Response; }
            }
        }
        
        #endregion
        
        /// <summary>
        /// Serializes this object (and all sub-objects) to the target byte array.
        /// Max message size is 21 bytes
        /// </summary>
         public override void Pack(BinaryWriter writer)
        {
            // No fields of its own; the layout and the optional trailing field come from the base.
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
            int result = 0;
            
            // 15 or 13 bytes depending on HasMinLearnLimit.
            result = result + base.GetByteLength();
            
            return result;
        }
        
        /// <summary>
        /// IEquatable implementation
        /// </summary>
        public bool Equals(SetOnuBridgingModeRequest other)
        {
            if (other == null) return false;
            
            return base.Equals(other);
        }
        
        /// <summary>
        /// Deep clone of this instance
        /// </summary>
        public new SetOnuBridgingModeRequest Clone()
        {
            var result = new SetOnuBridgingModeRequest();
            
            // The port is cloned so the copy shares no label; the rest are plain values.
            result.Port = this.Port.Clone();
            result.LearnLimit = this.LearnLimit;
            result.AgeLimit = this.AgeLimit;
            result.FwMode = this.FwMode;
            result.MinLearnLimit = this.MinLearnLimit;
            // The flag is copied as well, so a clone of a legacy message also packs without the
            // minimum learn limit.
            result.HasMinLearnLimit = this.HasMinLearnLimit;
            
            return result;
        }
        
        /// <summary>
        /// ICloneable implementation
        /// </summary>
        object ICloneable.Clone() { return Clone(); }
        
        /// <summary>
        /// Deep clone GetOnuBridgingModeResponse from SetOnuBridgingModeRequest
        /// </summary>
        public GetOnuBridgingModeResponse ToGetResponse()
        {
            // Builds the matching get response; HasMinLearnLimit is not copied, so the new object
            // keeps its own default.
            var resp = new GetOnuBridgingModeResponse();
            resp.Port = this.Port.Clone();
            resp.LearnLimit = this.LearnLimit;
            resp.AgeLimit = this.AgeLimit;
            resp.FwMode = this.FwMode;
            resp.MinLearnLimit = this.MinLearnLimit;
            
            return resp;
        }

    }
}
