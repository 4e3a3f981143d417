using System;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;


namespace Ixnedex.Host.Messages.Tip
{

    /// <summary>
    /// Used to get ONU rstp status Legacy. 
    /// </summary>
    public class GetOnuRstpStatusLegacyRequest : PackableNotifyBase, IMessageRequest , ICloneable, IEquatable<GetOnuRstpStatusLegacyRequest>
    {
        // Parameterless constructor to create an instance
        public GetOnuRstpStatusLegacyRequest()
        {
            // The address starts non-null because Pack, Equals and Clone dereference it without
            // checking.
            this.onuMac = new MacAddress();
        }
    
    
        /// <summary>
        /// Class constructor which uses properties to seed values.
        /// </summary>
        /// <param name="onuMac">ONU MAC address format.</param>
        public GetOnuRstpStatusLegacyRequest(MacAddress onuMac) : this()
        {
            // Goes through the property so a null argument throws ArgumentNullException instead of
            // being stored.
            OnuMac = onuMac;
        }
    
        
        
        /// <summary>
        /// ONU MAC address format.
        /// </summary>
        public MacAddress OnuMac
        {
            get { return this.onuMac; }
            set
            {
                // Skips the change event when the same value is assigned again.
                if (value == this.OnuMac) return; // No change
                if (value == null) throw new ArgumentNullException();  // Can't assign NULL reference to non-nullable objects
                this.onuMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }
    
        /// <summary>
        /// RSTP status legacy message ID; the response class must report the same value for replies
        /// to pair with this request.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0xc4; } }
        
        /// <summary>
        /// Sends the request via the OLT communications object. This method does not throw if a message transmission or response reception failed.
        /// </summary>
        /// <param name="olt">The OLT communication object with which to send the message.</param>
        /// <returns>Returns an object that represents the metadata associated with the request/response exchange.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A new response object for each send keeps earlier results from leaking into this
            // exchange.
            return new SendResult(olt.Send(this, new GetOnuRstpStatusLegacyResponse()));
        }
    
        /// <summary>
        /// Sends the request via the OLT communications object.
        /// </summary>
        /// <param name="olt">The OLT communication object with which to send the message.</param>
        /// <returns>Returns an object that represents the metadata associated with the request/response exchange.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Adds ThrowErrorExceptions on top of TrySend, so both paths run the same ID check.
            SendResult retVal = this.TrySend(olt);
            retVal.ThrowErrorExceptions();
            return retVal;
        }
        
        /// <summary>
        /// Sends the request via the OLT communications object. This method does not throw if a message transmission or response reception failed.
        /// </summary>
        /// <param name="olt">The OLT communication object with which to send the message.</param>
        /// <param name="timeout">The amount of time to wait for a response before declaring timeout.</param>
        /// <returns>Returns an object that represents the metadata associated with the request/response exchange.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Waits only for the given TimeSpan before reporting a timeout.
            return new SendResult(olt.Send(this, new GetOnuRstpStatusLegacyResponse(), timeout));
        }
    
        /// <summary>
        /// Sends the request via the OLT communications object.
        /// </summary>
        /// <param name="olt">The OLT communication object with which to send the message.</param>
        /// <param name="timeout">The amount of time to wait for a response before declaring timeout.</param>
        /// <returns>Returns an object that represents the metadata associated with the request/response exchange.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult retVal = this.TrySend(olt, timeout);
            retVal.ThrowErrorExceptions();
            return retVal;
        }
        
        /// <summary>
        /// Sends the request via the OLT communications object. This method does not throw if a message transmission or response reception failed.
        /// </summary>
        /// <param name="olt">The OLT communication object with which to send the message.</param>
        /// <param name="timeoutMs">The number of milliseconds to wait for a response before declaring timeout.</param>
        /// <returns>Returns an object that represents the metadata associated with the request/response exchange.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Timeout given in milliseconds instead of as a TimeSpan.
            return new SendResult(olt.Send(this, new GetOnuRstpStatusLegacyResponse(), timeoutMs));
        }
    
        /// <summary>
        /// Sends the request via the OLT communications object.
        /// </summary>
        /// <param name="olt">The OLT communication object with which to send the message.</param>
        /// <param name="timeoutMs">The number of milliseconds to wait for a response before declaring timeout.</param>
        /// <returns>Returns an object that represents the metadata associated with the request/response exchange.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult retVal = this.TrySend(olt, timeoutMs);
            retVal.ThrowErrorExceptions();
            return retVal;
        }
        
        /// <summary>
        /// Class to encapsulate the results of a send. This is necessary in case the response message has not yet been received (the message is broken down into pieces of maximum 8 bytes, so odds are sometimes one or more of those 8 byte pieces is lost for reception failure).
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The reply's OnuMac is checked only after a successful exchange, because a failed
                // send may carry no usable response.
                if (this.IsSuccess)
                {
                    // A mismatched address throws from this constructor, so TrySend can throw even
                    // though transport failures do not.
                    if (!(this.Request.OnuMac.Equals(this.Response.OnuMac)))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuMac value was {0}, is now {1}", this.Request.OnuMac, this.Response.OnuMac));
                }
            }
        
            /// <summary>
            /// Typed views of the base Request and Response; a response of another type would throw
            /// on the cast.
            /// </summary>
            new public GetOnuRstpStatusLegacyRequest Request { get { return (GetOnuRstpStatusLegacyRequest)base.Request; } }
            new public GetOnuRstpStatusLegacyResponse Response { get { return (GetOnuRstpStatusLegacyResponse)base.Response; } }
        }
        
        /// <summary>
        /// Compares this instance to another and returns a value indicating whether they are equal.
        /// </summary>
        /// <param name="other">The other instance of the Request to compare to.</param>
        /// <returns>Returns true if both instances are the same.</returns>
        public bool Equals(GetOnuRstpStatusLegacyRequest other)
        {
            if (other == null) return false;
            // OnuMac is the only field, so equality is just address equality.
            return (this.OnuMac.Equals(other.OnuMac));
        }
        
        /// <summary>
        /// Packs the message's fields into binary stream of data for transmission.
        /// </summary>
        /// <param name="writer">The BinaryWriter that services the backing stream to which to write data.</param>
        public override void Pack(BinaryWriter writer)
        {
            this.OnuMac.Pack(writer);
        }
        
        /// <summary>
        /// Unpacks the message's fields from a binary stream of data for transmission.
        /// </summary>
        /// <param name="reader">The BinaryReader that services the backing stream from which to read data.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Any failure is reported as a MessageUnpackException naming OnuMac, and the original
            // exception is dropped.
            try { this.OnuMac.Unpack(reader); } catch { throw new MessageUnpackException("OnuMac"); }
        }
                
        public virtual int GetByteLength()
        {
            int length = 0;
            // Six bytes, the packed size of the MAC address; this must change along with Pack if
            // fields are added.
            length += 6;
            return length;
        }

        public GetOnuRstpStatusLegacyRequest Clone()
        {
            GetOnuRstpStatusLegacyRequest rhs = new GetOnuRstpStatusLegacyRequest();
            // The address is cloned so the copy can change without touching the original.
            rhs.OnuMac = this.OnuMac.Clone();
            return rhs;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        
        //Key Fields
        private MacAddress onuMac;
    }
}
