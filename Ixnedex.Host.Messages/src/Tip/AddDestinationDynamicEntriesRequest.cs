using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Add dynamic entries for a destination
    /// </summary>
    public class AddDestinationDynamicEntriesRequest :
        GetDestinationDynamicEntriesResponseBase,
        IMessageRequest,
        IMessagePart,
        IBytePackable,
        ICloneable,
        IEquatable<AddDestinationDynamicEntriesRequest>
    {
        /// <summary>
        /// Adds learned MAC entries; it reuses the Get response base, so its payload is a
        /// destination ID plus a MAC list.
        /// </summary>
        public AddDestinationDynamicEntriesRequest()
        {
        }

        public AddDestinationDynamicEntriesRequest(
            ushort destID,
            IEnumerable<MacAddress> macs) :
            this()
        {
            this.DestID = destID;
            // AddRange appends to the list that already exists.
            this.Macs.AddRange(macs);
        }

        public AddDestinationDynamicEntriesRequest(
            ushort destID,
            params MacAddress[] macs) :
            this()
        {
            this.DestID = destID;
            this.Macs.AddRange(macs);
        }
        
        #region Send Functions

        ushort IMessagePart.MessageID
        {
			// Message ID 564 must agree with the response and the descriptor.
			get { return 564; }
        }

        /// <summary>
        /// Send this request over the specified olt communication.
        /// Uses whatever timeout OltCommunication was initialized with.
        /// 
        /// This method will not throw OltCommunicationErrorExceptions,
        /// and instead will pass back the error information in the
        /// returned SendResult.
        /// 
        /// If the return status is MessageSent,
        /// then the device responded in time, and the the response is valid.
        /// If it is not, you MUST NOT use the response at all,
        /// other than to report the error information.
        /// If the response indicates an error, the Erro field in the payload
        /// will be of type DeviceErrors.
        /// 
        /// If any other return status is given, Response will be null.
        /// </summary>
        /// <param name="olt">Communication to send request over</param>
        /// <returns>Result of send command</returns>
        public new SendResult TrySend(OltCommunication olt)
        {
            // An empty response is created for the send call to fill in.
            return new SendResult(
                olt.Send(
                    this,
                    new AddDestinationDynamicEntriesResponse()));
        }
        
        /// <summary>
        /// Send this request over the specified olt communication.
        /// Uses whatever timeout OltCommunication was initialized with.
        /// 
        /// This method will throw a OltCommunicationErrorException if the
        /// host did not send any response or an invalid response.
        /// Be sure to catch them!
        /// Please don't write exception-safe code with the Try methods!!
        /// </summary>
        /// <param name="olt">Communication to send request over</param>
        /// <returns>Result of send command</returns>
        public new SendResult Send(OltCommunication olt)
        {
            // Throwing variant; the result is checked before it is returned.
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Send this request over the specified communication, 
        /// and wait the specified time for a response
        /// 
        /// This method will not throw OltCommunicationErrorExceptions,
        /// and instead will pass back the error information in the
        /// returned SendResult.
        /// 
        /// If the return status is MessageSent,
        /// then the device responded in time, and the the response is valid.
        /// If it is not, you MUST NOT use the response at all,
        /// other than to report the error information.
        /// If the response indicates an error, the Erro field in the payload
        /// will be of type DeviceErrors.
        /// 
        /// If any other return status is given, Response will be null.
        /// </summary>
        /// <param name="olt">Communication to send request over</param>
        /// <param name="timeout">Time to wait for a response</param>
        /// <returns>Result of send command</returns>
        public new SendResult TrySend(
            OltCommunication olt,
            TimeSpan timeout)
        {
            return new SendResult(
                olt.Send(
					this,
                    new AddDestinationDynamicEntriesResponse(),
                    timeout));
        }

        /// <summary>
        /// Send this request over the specified communication, 
        /// and wait the specified time for a response
        /// 
        /// This method will throw a OltCommunicationErrorException if the
        /// host did not send any response or an invalid response.
        /// Be sure to catch them!
        /// Please don't write exception-safe code with the Try methods!!
        /// </summary>
        /// <param name="olt">Communication to send request over</param>
        /// <param name="timeout">Time to wait for a response</param>
        /// <returns>Result of send command</returns>
        public new SendResult Send(
            OltCommunication olt,
            TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Send this request over the specified communication, 
        /// and wait the specified time in ms for a response
        /// 
        /// This method will not throw OltCommunicationErrorExceptions,
        /// and instead will pass back the error information in the
        /// returned SendResult.
        /// 
        /// If the return status is MessageSent,
        /// then the device responded in time, and the the response is valid.
        /// If it is not, you MUST NOT use the response at all,
        /// other than to report the error information.
        /// If the response indicates an error, the Erro field in the payload
        /// will be of type DeviceErrors.
        /// 
        /// If any other return status is given, Response will be null.
        /// </summary>
        /// <param name="olt">Communication to send request over</param>
        /// <param name="timeoutMs">ms to wait for a response</param>
        /// <returns>Result of send command</returns>
        public new SendResult TrySend(
            OltCommunication olt,
            int timeoutMs)
        {
            return new SendResult(
                olt.Send(
					this,
                    new AddDestinationDynamicEntriesResponse(),
                    timeoutMs));
        }

        /// <summary>
        /// Send this request over the specified communication, 
        /// and wait the specified time in ms for a response
        /// 
        /// This method will throw a OltCommunicationErrorException if the
        /// host did not send any response or an invalid response.
        /// Be sure to catch them!
        /// Please don't write exception-safe code with the Try methods!!
        /// </summary>
        /// <param name="olt">Communication to send request over</param>
        /// <param name="timeoutMs">ms to wait for a response</param>
        /// <returns>Result of send command</returns>
        public new SendResult Send(
            OltCommunication olt,
            int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Result of send operation for AddDestinationDynamicEntriesRequest
        /// and AddDestinationDynamicEntriesResponse
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // DestID is the ID field: the reply must echo it on success, or construction
                // throws IDFieldMismatchException.
                if (this.IsSuccess)
                {
                    // Response is null unless IsSuccess, so it is read only inside this branch.
                    if (!Request.DestID.Equals(Response.DestID))
                    {
                        throw new IDFieldMismatchException(
                            string.Format(
                            "ID field mismatch! " +
                            "DestID value was " +
                            "{0}, is now {1}",
                            this.Request.DestID ,
                            this.Response.DestID));
                    }
                }
            }
            
            /// <summary>
            /// The request that was sent
            /// </summary>
            public new AddDestinationDynamicEntriesRequest Request
            {
                get
                {
                    // The casts are valid because every send overload pairs this request with an
                    // AddDestinationDynamicEntriesResponse.
                    return (AddDestinationDynamicEntriesRequest)
                        base.Request;
                }
            }
            
            /// <summary>
            /// The response that was received, or null if error
            /// </summary>
            public new AddDestinationDynamicEntriesResponse Response
            {
                get
                {
                    return (AddDestinationDynamicEntriesResponse)
                        base.Response;
                }
            }
        }
        #endregion

        #region IEquatable<AddDestinationDynamicEntriesRequest> Members

        /// <summary>
        /// Determines whether the specified
        /// AddDestinationDynamicEntriesRequest is equal to the current
        /// AddDestinationDynamicEntriesRequest.
        /// </summary>
        public new bool Equals(AddDestinationDynamicEntriesRequest other)
        {
            if ((object)other == null)
            {
                return false;
            }          
			
            // Equality comes from the base, covering DestID and the MAC list; a null argument
            // gives false.
            return base.Equals(other);
        }

        #endregion

        #region PackableNotifyBase Members

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// The length is the base's (DestID plus the MAC list); this type adds no fields.
        /// </summary>
        public override int GetByteLength()
        {
            int byteCount = base.GetByteLength();
            return byteCount;
        }
        
        #endregion

        #region ICloneable Member

        public new AddDestinationDynamicEntriesRequest Clone()
        {
            AddDestinationDynamicEntriesRequest result =
                new AddDestinationDynamicEntriesRequest();
                
            result.DestID = this.DestID;
            // The MAC list is cloned so the copy can be edited without changing this request.
            result.Macs = this.Macs.Clone();
            
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Converts to a Get response carrying the same DestID and a copy of the MACs, used by the
        /// descriptor's converter to 470.
        /// </summary>
        public new GetDestinationDynamicEntriesResponse ToGetResponse()
        {
            GetDestinationDynamicEntriesResponse result =
                new GetDestinationDynamicEntriesResponse();
                
            result.DestID = this.DestID;
            result.Macs = this.Macs.Clone();
            
            return result;
        }
        
        /// <summary>
        /// Converts to a Delete request with the same ID and a copied list, used by the converter
        /// to 529.
        /// </summary>
        public new DeleteDestinationDynamicEntriesRequest ToDeleteRequest()
        {
            DeleteDestinationDynamicEntriesRequest result =
                new DeleteDestinationDynamicEntriesRequest();
                
            result.DestID = this.DestID;
            result.Macs = this.Macs.Clone();
            
            return result;
        }
        #endregion
    }
}
