using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Reset ONU
    /// 
    /// Performs a hardware reset of the specified ONU. This can be used on downstream ONU's as well.
    /// </summary>
    public class ResetOnuRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<ResetOnuRequest>
    {
        /// <summary>
        /// Always non-null: initialized in the constructor and the setter rejects null.
        /// </summary>
        private MacAddress toReset;
        
        /// <summary>
        /// Create a new ResetOnuRequest with default values
        /// </summary>
        public ResetOnuRequest()
        {
            this.toReset = new MacAddress();
        }
        
        /// <summary>
        /// Create a new ResetOnuRequest with initialized members
        /// </summary>
        /// <param name="toReset">MAC.</param>
        public ResetOnuRequest(
            MacAddress toReset)
            : this()
        {
            ToReset = toReset;
        }
        
        /// <summary>
        /// MAC to reset
        /// </summary>
        public MacAddress ToReset
        {
            get { return toReset; }
            set
            {
                // Compared with == before the null check, so assigning null while the field is
                // non-null still reaches the throw.
                if (value == ToReset) return;
                if (value == null) throw new ArgumentNullException();
                
                toReset = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ToReset"));
            }
        }
        
        #region IMessagePart implementation
        UInt16 IMessagePart.MessageID
        {
            // Must match the ID in ResetOnuResponse and ResetOnuDescriptor (0x53) so the reply is
            // paired with this request.
            get { return 0x53; }
        }
        
        /// <summary>
        /// Try to send this message
        /// </summary>
        /// <param name="olt">OLT to send through</param>
        /// <returns>Result of the send attempt</returns>
        public ResetOnuRequest.SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is supplied on each send for the connection to fill in.
            var response = olt.Send(this, new ResetOnuResponse());
            
            return new ResetOnuRequest.SendResult(response);
        }
        
        /// <summary>
        /// Send this message, throwing an exception if it could not be sent
        /// </summary>
        /// <param name="olt">OLT to send through</param>
        /// <returns>Result of the send attempt</returns>
        public ResetOnuRequest.SendResult Send(OltCommunication olt)
        {
            ResetOnuRequest.SendResult result = TrySend(olt);

            // Throwing is left to the result, so Send and TrySend share one construction path.
            result.ThrowErrorExceptions();
            
            return result;
        }
        
        /// <summary>
        /// Try to send this message
        /// </summary>
        /// <param name="olt">OLT to send through</param>
        /// <param name="timeout">Time to wait for a response</param>
        /// <returns>Result of the send attempt</returns>
        public ResetOnuRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            var response = olt.Send(this, new ResetOnuResponse(), timeout);
           
            return new ResetOnuRequest.SendResult(response);
        }
        
        /// <summary>
        /// Send this message, throwing an exception if it could not be sent
        /// </summary>
        /// <param name="olt">OLT to send through</param>
        /// <param name="timeout">Time to wait for a response</param>
        /// <returns>Result of the send attempt</returns>
        public ResetOnuRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            ResetOnuRequest.SendResult result = TrySend(olt, timeout);

            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Try to send this message
        /// </summary>
        /// <param name="olt">OLT to send through</param>
        /// <param name="timeoutMs">Time (in ms) to wait for a response</param>
        /// <returns>Result of the send attempt</returns>
        public ResetOnuRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            var response = olt.Send(this, new ResetOnuResponse(), timeoutMs);
           
            return new ResetOnuRequest.SendResult(response);
        }
        
        /// <summary>
        /// Send this message, throwing an exception if it could not be sent
        /// </summary>
        /// <param name="olt">OLT to send through</param>
        /// <param name="timeoutMs">Time (in ms) to wait for a response</param>
        /// <returns>Result of the send attempt</returns>
        public ResetOnuRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            ResetOnuRequest.SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        #endregion

        /// <summary>
        /// Delegate to Clone()
        /// </summary>
        object ICloneable.Clone()
        {
        	return Clone();
        }
        
        /// <summary>
        /// Return a deep copy of this object.
        /// </summary>
        public ResetOnuRequest Clone()
        {
        	ResetOnuRequest clone = new ResetOnuRequest();
        	// The MAC is cloned so the copy and the original can be changed independently.
        	clone.ToReset = this.ToReset.Clone();

        	return clone;
        }
        
        
        #region IEquatable implementation
        /// <summary>
        /// Test for equality with other ResetOnuRequest objects (ignores CLI Context objects)
        /// </summary>
        /// <param name="other">Object to test against</param>
        /// <returns>True if equal (ignoring CLI context info)</returns>
        public bool Equals(ResetOnuRequest other)
        {
            if (other == null) return false;
            
            if (!this.ToReset.Equals(other.ToReset)) return false;
            

            return true;
        }
        
        #endregion
        
        /// <summary>
        /// Packing function
        /// </summary>
        /// <param name="writer">BinaryWriter object to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            // The only field; GetByteLength counts it as 6 bytes.
            ToReset.Pack(writer);

        }
        
        /// <summary>
        /// Unpack function
        /// </summary>
        /// <param name="reader">BinaryReader object to unpack from</param>
        public override void Unpack(BinaryReader reader)
        {
            try { ToReset.Unpack(reader); }
            catch(Exception) { throw new MessageUnpackException("ToReset"); }

        }
        
		/// <summary>
		/// Returns the summed length of all of the fields in an unpacked state.
		/// </summary>
		public virtual int GetByteLength()
		{
			int ret = 0;
			
			// A MAC address occupies 6 bytes when packed.
			ret += 6; // ToReset
			return ret;
		}
        
        // SendResult internal class ---------------------------------------------------------------
        /// <summary>
        /// Derived from SendMessageResponse, replacing Request and Response
        /// members with typed ResetOnuRequest and ResetOnuResponse objects.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // ID field verification -------------------------------------------------------------
                
                if (IsSuccess) // Only check if everything else (send/ack/etc.) was successful
                {
                    // ToReset is the message's ID field: a reply naming a different MAC raises
                    // IDFieldMismatchException from the constructor rather than returning a
                    // result.
                    if (!Request.ToReset.Equals(Response.ToReset)) throw new IDFieldMismatchException(String.Format("ID field mismatch! ToReset value was {0}, is now {1}", Request.ToReset, Response.ToReset));
                }
            }

            /// <summary>
            /// Typed reference to request object
            /// </summary>
            public new ResetOnuRequest Request
            {
                get { return (ResetOnuRequest)base.Request; }
            }

            /// <summary>
            /// Typed reference to response object
            /// </summary>
            public new ResetOnuResponse Response
            {
                get { return (ResetOnuResponse)base.Response; }
            }
        }
    }
}
