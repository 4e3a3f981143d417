using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Request for the soak times of one alarm; AlarmId is the only field it carries.
    /// </summary>
    public class GetAlarmSoakTimesRequest :
        GetAlarmSoakTimesRequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable,
        IHasByteLength, ICloneable, IEquatable<GetAlarmSoakTimesRequest>
    {
        #region Constructors

        
        public GetAlarmSoakTimesRequest() : base() {}
        public GetAlarmSoakTimesRequest(Alarm alarmId) : this()
	    {
            AlarmId = alarmId;
        }

        #endregion
        #region Message ID
        
        /// <summary>
        /// Returns Message ID for a Request.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return (UInt16)Messages.GetAlarmSoakTimes; } }

        #endregion

        #region Sending / Receiving

        /// <summary>
        /// Send the request and receive the response from the OLT
        /// </summary>
        /// <param name="olt">How we send the request</param>
        /// <returns>Class containing information about the success of Send / Receive</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // The response object is created up front so the connection has a typed target to
            // unpack the reply into.
            return new SendResult(olt.Send(this, new GetAlarmSoakTimesResponse()));
        }

        /// <summary>
        /// Send the request and receive the response from the OLT. This function throws on error.
        /// </summary>
        /// <param name="olt">How we send the request</param>
        /// <returns>Class containing information about the success of Send / Receive</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Same as TrySend, but a failed status becomes an exception here instead of being
            // returned.
            SendResult retval = TrySend(olt);
            retval.ThrowErrorExceptions();
            return retval;
        }

        /// <summary>
        /// Send the request and receive the response from the OLT
        /// </summary>
        /// <param name="olt">How we send the request</param>
        /// <param name="timeout">Time to way until response may be considered as not being sent</param>
        /// <returns>Class containing information about the success of Send / Receive</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // The overload that takes a TimeSpan passes the timeout on to the connection
            // unchanged.
            return new SendResult(olt.Send(this, new GetAlarmSoakTimesResponse(), timeout));
        }

        /// <summary>
        /// Send the request and receive the response from the OLT. This function throws on error.
        /// </summary>
        /// <param name="olt">How we send the request</param>
        /// <param name="timeout">Time to way until response may be considered as not being sent</param>
        /// <returns>Class containing information about the success of Send / Receive</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult retval = TrySend(olt, timeout);
            retval.ThrowErrorExceptions();
            return retval;
        }

        /// <summary>
        /// Send the request and receive the response from the OLT
        /// </summary>
        /// <param name="olt">How we send the request</param>
        /// <param name="timeoutMs">Time to way until response may be considered as not being sent</param>
        /// <returns>Class containing information about the success of Send / Receive</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // The timeout is given in milliseconds and passed through as it is.
            return new SendResult(olt.Send(this, new GetAlarmSoakTimesResponse(), timeoutMs));
        }

        /// <summary>
        /// Send the request and receive the response from the OLT. This function throws on error.
        /// </summary>
        /// <param name="olt">How we send the request</param>
        /// <param name="timeoutMs">Time to way until response may be considered as not being sent</param>
        /// <returns>Class containing information about the success of Send / Receive</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult retval = TrySend(olt, timeoutMs);
            retval.ThrowErrorExceptions();
            return retval;
        }

        /// <summary>
        /// Result class encapsulates how well the Request went (Status), and the Request and Response
        /// messages involved.  Note that the Request and Response will be null for the status indicates
        /// a failure.  Always inspect Status before examining the Request or Response.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Only a successful exchange is checked; on failure Request and Response may be
                // null.
                if (IsSuccess)
                {
                    //Start - Validate ID fields are the same

                    //Alarm ID field
                    if (!Request.AlarmId.Equals(Response.AlarmId))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! AlarmId value was {0}, is now {1}", Request.AlarmId, Response.AlarmId));

                    //End - Validate ID fields are the same
                }
              
            }

            #region Request and Response properties
        
            /// <summary>
            /// Request message that was sent.  Null on error.
            /// </summary>
            public new GetAlarmSoakTimesRequest Request { get { return (GetAlarmSoakTimesRequest)base.Request; } }
            /// <summary>
            /// Response message that was received.  Null on error.
            /// </summary>
            public new GetAlarmSoakTimesResponse Response { get { return (GetAlarmSoakTimesResponse)base.Response; } }

            #endregion
        }
 
        #endregion

        #region IEquatable<GetAlarmSoakTimesRequest> Members

        public bool Equals(GetAlarmSoakTimesRequest other)
        {
            if (other == null) return false;
            // Equality is left to the base class fields.
            return base.Equals(other);
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Unpacks this message from the given transport message.
        /// </summary>
        /// <param name="message">Transport message containing this message's bytes.</param>
        public override void Unpack(BinaryReader message)
        {
            base.Unpack(message);
        }

        /// <summary>
        /// Packs this message into the given transport message.
        /// </summary>
        /// <param name="message">Transport message to pack this message into</param>
        public override void Pack(BinaryWriter message)
        {
            base.Pack(message);
        }

        #endregion

        #region IHasByteLength Members
        public override int GetByteLength()
        {
           int len = base.GetByteLength();
           return len;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Performs a deep copy of this object.
        /// </summary>
        /// <returns></returns>
        public GetAlarmSoakTimesRequest Clone()
        {
            GetAlarmSoakTimesRequest retval = new GetAlarmSoakTimesRequest();

            // Alarm is copied by value, so this is a full copy.
            retval.AlarmId = AlarmId;

            return retval;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    
        #region ToSetResponse
    
        // this lets an incoming Request message spit out a new SetResponse message
        public SetAlarmSoakTimesResponse ToSetResponse()
        {
            SetAlarmSoakTimesResponse retval = new SetAlarmSoakTimesResponse();
            
            // The set response carries only the alarm ID; every other field stays at its default.
            retval.AlarmId = AlarmId;
            
            return retval;
        }
        
        #endregion
    }
}
