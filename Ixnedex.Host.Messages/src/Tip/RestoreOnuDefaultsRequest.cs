using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set, Get, Event and Alarm Message for Restore ONU Defaults. 
    /// Restore ONU defaults from NVS
    /// </summary>
    public class RestoreOnuDefaultsRequest : PackableNotifyBase, IMessageRequest, IEquatable<RestoreOnuDefaultsRequest>, ICloneable
    {
        private MacAddress toRestore;

        /// <summary>
        /// Initializes a new instance of the RestoreOnuDefaultsRequest class.
        /// </summary>
        public RestoreOnuDefaultsRequest()
        {
            // Starts with an empty MacAddress so ToRestore is never null before a value is set.
            toRestore = new MacAddress();
        }
        
        /// <summary>
        /// Initializes a new instance of the RestoreOnuDefaultsRequest class.
        /// </summary>
        /// <param name="toRestore">
        /// ONU to restore defaults (erase NVS) on
        /// </param>
        public RestoreOnuDefaultsRequest(MacAddress toRestore)
            : this()
        {
            ToRestore = toRestore;
        }
        
        /// <summary>
        /// Gets or sets the ONU to restore defaults (erase NVS) on.
        /// </summary>
        public MacAddress ToRestore
        {
            get
            {
                return toRestore;
            }
            set
            {
                // Returns before the null check when the value is unchanged, so no event is raised
                // for a no-op set.
                if (value == ToRestore)
                {
                    return;
                }
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                toRestore = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ToRestore"));
            }
        }
		/// <summary>
		/// Request and response both use ID 136, and the descriptor registers the same value.
		/// </summary>
		UInt16 IMessagePart.MessageID
        {
            get { return 136; }
        }

        /// <summary>
        /// Sends this message and waits for a response.
        /// </summary>
        public RestoreOnuDefaultsRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh response object is handed to the send so the reply is unpacked into it.
            return new SendResult(olt.Send(this, new RestoreOnuDefaultsResponse()));
        }

        /// <summary>
        /// Sends this message and waits for a response.
        /// </summary>
        public RestoreOnuDefaultsRequest.SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Send differs from TrySend only in turning a failed result into an exception.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            
            return result;
        }
        /// <summary>
        /// Sends this message and waits for a response.
        /// </summary>
        public RestoreOnuDefaultsRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new RestoreOnuDefaultsResponse(), timeout));
        }

        /// <summary>
        /// Sends this message and waits for a response.
        /// </summary>
        public RestoreOnuDefaultsRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            
            return result;
        }
        /// <summary>
        /// Sends this message and waits for a response.
        /// </summary>
        public RestoreOnuDefaultsRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new RestoreOnuDefaultsResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends this message and waits for a response.
        /// </summary>
        public RestoreOnuDefaultsRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            
            return result;
        }
        /// <summary>
        /// Check to see if this object is equal to some other.
        /// </summary>
        /// <param name="other"> 
        /// The object to compare against.
        /// </param>
        /// <returns>
        /// True if the objects are equal
        /// </returns>
        public bool Equals(RestoreOnuDefaultsRequest other)
        {
            if (other == null)
            {
                return false;
            }

            // Equality is decided by the target ONU address alone.
            return ToRestore.Equals(other.ToRestore);
        }

        /// <summary>
        /// Writes the object to a BinaryWriter using the standard EPON serialization.
        /// </summary>
        /// <param name="writer">
        /// The BinaryWriter to write the serialization to.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            ToRestore.Pack(writer);
        }

        /// <summary>
        /// Reads the object from a BinaryReader using the standard EPON serialization.
        /// </summary>
        /// <param name="reader">
        /// The BinaryReader to read the serialization from.
        /// </param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                ToRestore.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ToRestore");
            }
        }

        /// <summary>
        /// Gets the length of the object in bytes when serialized.
        /// </summary>
        /// <returns>
        /// The length of the object in bytes when serialized.
        /// </returns>
        public virtual int GetByteLength()
        {
            int ret = 0;
            
            // Six bytes is the packed size of the target MAC address, the only field.
            ret += 6;
            
            return ret;
        }

        /// <summary>
        /// Creates a deep copy of the object.
        /// </summary>
        /// <returns>
        /// A copy of the object.
        /// </returns>
        public RestoreOnuDefaultsRequest Clone()
        {
            RestoreOnuDefaultsRequest result = new RestoreOnuDefaultsRequest();
            // The address is cloned so the copy does not share a mutable MacAddress with this
            // request.
            result.ToRestore = ToRestore.Clone();
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        
		/// <summary>
        /// The send result type for this message.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                // A successful reply must name the same ONU as the request, otherwise the result
                // is rejected with IDFieldMismatchException during construction.
                if (IsSuccess && !(Request.ToRestore.Equals(Response.ToRestore)))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! ToRestore value was {0}, is now {1}", Request.ToRestore, Response.ToRestore));
                }
            }

            /// <summary>
            /// Gets the Request object that was submitted with this message.
            /// </summary>
            public new RestoreOnuDefaultsRequest Request
            {
                // The casts hold because TrySend always sends this request type with a
                // RestoreOnuDefaultsResponse.
                get { return (RestoreOnuDefaultsRequest)base.Request; }
            }

            /// <summary>
            /// Gets the Response object that was received for this message, if any.
            /// </summary>
            public new RestoreOnuDefaultsResponse Response
            {
                get { return (RestoreOnuDefaultsResponse)base.Response; }
            }
        }
    }
}
