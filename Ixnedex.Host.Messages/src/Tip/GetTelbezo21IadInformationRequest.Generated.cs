using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get TELBEZO 2.1 IAD Information
    /// </summary>
    public class GetTelbezo21IadInformationRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetTelbezo21IadInformationRequest>
    {

        /// <summary>
        /// (Required ID Field) Target ONU MAC address
        /// </summary>
        private MacAddress targetOnu;

        /// <summary>
        /// Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Tip.GetTelbezo21IadInformationRequest"/> class.
        /// </summary>
        public GetTelbezo21IadInformationRequest()

        {
            // Starts with an empty MAC so TargetOnu is never null for Pack, Equals or Clone.
            targetOnu = new MacAddress();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Tip.GetTelbezo21IadInformationRequest"/> class.
        /// </summary>
        public GetTelbezo21IadInformationRequest(MacAddress targetOnu)
            : this()
        {

			this.TargetOnu = targetOnu;
        }

        /// <summary>
        /// Target ONU MAC address
        /// </summary>
        public MacAddress TargetOnu
        {
            get { return targetOnu; }
            set
            {
                // Same reference returns without a change event; null is rejected after this
                // check.
                if (value == this.TargetOnu) { return; }
                 
                if (value == null) { throw new System.ArgumentNullException(); }
                
                targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }
        
        /// <summary>
        /// Request Message ID
        /// </summary>
        ushort IMessagePart.MessageID { get { return 607; } }
        /// <summary>
        /// Sends Request, Returning a <see cref="OltCommunicationLib.ResultStatus"/>
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is supplied for the connection to fill in; the result
            // wrapper then verifies the ID field.
            return new SendResult(olt.Send(this, new GetTelbezo21IadInformationResponse()));
        }
        
        /// <summary>
        /// Sends Request, Throwing a <see cref="MessageUnpackException"/> if there are errors.
        /// </summary>
        /// <returns><see cref="SendResult"/></returns>
        public SendResult Send(OltCommunication olt)
        {
            // Send variants differ from TrySend only in throwing on error; the result is still
            // returned on success.
            var result = this.TrySend(olt);
            result.ThrowErrorExceptions();

            return result;
        }
        
        /// <summary>
        /// Sends Request, Returning a <see cref="OltCommunicationLib.ResultStatus"/>
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezo21IadInformationResponse(), timeout));
        }
        
        /// <summary>
        /// Sends Request with a specified timeout, Throwing a <see cref="MessageUnpackException"/> if there are errors.
        /// </summary>
        /// <returns><see cref="SendResult"/></returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();

            return result;
        }
        
        /// <summary>
        /// Sends Request, Returning a <see cref="OltCommunicationLib.ResultStatus"/>
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezo21IadInformationResponse(), timeoutMs));
        }
        
        /// <summary>
        /// Sends Request with a specified timeout, Throwing a <see cref="MessageUnpackException"/> if there are errors.
        /// </summary>
        /// <returns><see cref="SendResult"/></returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();

            return result;
        }

        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Creates a SendResult instance, and checks for request/response id mismatches.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Make sure we got back the ids we expected. No large buffers here, so we just do some string formatting to make it easier if they are weird.
                if (this.IsSuccess)
                {
					// The reply must echo the requested ONU MAC; a different one means the answer
					// belongs to another request, so it is rejected with both values in the
					// message.
					if (!this.Request.TargetOnu.Equals(this.Response.TargetOnu)) { throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", this.Request.TargetOnu, this.Response.TargetOnu)); }
                }
            }

            /// <summary>
            /// Request object used in send
            /// </summary>
            public new GetTelbezo21IadInformationRequest Request { get { return (GetTelbezo21IadInformationRequest)base.Request; } }

            /// <summary>
            /// Response object provided by message send. May not be filled out completely if ProcessResult is not <see cref="GA.OltCommunication.OltResult.OLTMSG_RESULT_SUCCESS"/>
            /// </summary>
            public new GetTelbezo21IadInformationResponse Response { get { return (GetTelbezo21IadInformationResponse)base.Response; } }
        }
        
        /// <summary>
        /// Determines whether this instance and another specified <see cref="Ixnedex.Host.Messages.Tip.GetTelbezo21IadInformationRequest"/> object have the same value.
        /// </summary>
        /// <param name="other">The other <see cref="Ixnedex.Host.Messages.Tip.GetTelbezo21IadInformationRequest"/> to compare to this one.</param>
        public bool Equals(GetTelbezo21IadInformationRequest other)
        {
            if (other == null)
            {
                return false;
            }

            // Only the ONU MAC is compared, since it is the only field.
            if (this.TargetOnu.Equals(other.TargetOnu)) { return true; }; 

            return false;
        }

        public override void Pack(BinaryWriter writer)
        {
            this.TargetOnu.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Any failure, including a short read, is reported as a TargetOnu unpack error with
            // the original exception dropped.
            try { this.TargetOnu.Unpack(reader); }
            catch (Exception ex) { throw new MessageUnpackException("TargetOnu"); }
        }

		public virtual int GetByteLength()
		{
			var length = 0;
			// A MAC address is 6 bytes, so the request body is always 6 bytes.
			length += 6; // TargetOnu
			
			return length;
		}

        /// <summary>
        /// Creates a copy of this object.
        /// </summary>
        /// <returns>A copy of this object</returns>
        public GetTelbezo21IadInformationRequest Clone()
        {
            var obj = new GetTelbezo21IadInformationRequest();
            // The MAC is cloned so the copy does not share the address object.
            obj.TargetOnu = this.TargetOnu.Clone();
            return obj;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
