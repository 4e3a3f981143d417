using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// A request with no payload; the message ID alone asks the OLT to restart its firmware.
    /// </summary>
    public class FirmwareRestartRequest :
        PackableNotifyBase, IMessageRequest, IMessagePart, IBytePackable, IPackable,
        IHasByteLength, ICloneable, IEquatable<FirmwareRestartRequest>
    {
        #region Message ID
        /// <summary>
        /// Returns Message ID for a Request.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return (UInt16)Messages.FirmwareRestart; } }

        #endregion

        #region Sending / Receiving

        /// <summary>
        /// Send the request and receive the response from the OLT
        /// </summary>
        /// <param name="olt">How we send the request</param>
        /// <returns>Class containing information about the success of Send / Receive</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // Whether a reply arrives after a restart depends on the connection and the device; a
            // failed status comes back in the result.
            return new SendResult(olt.Send(this, new FirmwareRestartResponse()));
        }

        /// <summary>
        /// Send the request and receive the response from the OLT. This function throws on error.
        /// </summary>
        /// <param name="olt">How we send the request</param>
        /// <returns>Class containing information about the success of Send / Receive</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Throws on any failed status, which can include a timeout while the device restarts.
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
            return new SendResult(olt.Send(this, new FirmwareRestartResponse(), timeout));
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
            return new SendResult(olt.Send(this, new FirmwareRestartResponse(), timeoutMs));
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
            /// <summary>
            /// There are no ID fields, so nothing needs to be checked between request and reply.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
            }

            #region Request and Response properties
        
            /// <summary>
            /// Request message that was sent.  Null on error.
            /// </summary>
            public new FirmwareRestartRequest Request { get { return (FirmwareRestartRequest)base.Request; } }
            /// <summary>
            /// Response message that was received.  Null on error.
            /// </summary>
            public new FirmwareRestartResponse Response { get { return (FirmwareRestartResponse)base.Response; } }

            #endregion
        }
 
        #endregion

        #region IEquatable<FirmwareRestartRequest> Members

        public bool Equals(FirmwareRestartRequest other)
        {
            if (other == null) return false;
            // There are no fields, so any two non-null instances are equal.
            return true;
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Unpacks this message from the given transport message.
        /// </summary>
        /// <param name="message">Transport message containing this message's bytes.</param>
        public override void Unpack(BinaryReader message)
        {
        }

        /// <summary>
        /// Packs this message into the given transport message.
        /// </summary>
        /// <param name="message">Transport message to pack this message into</param>
        public override void Pack(BinaryWriter message)
        {
        }

        #endregion

        #region IHasByteLength Members
        public virtual int GetByteLength()
        {
           // The body is empty, so the packed length is always 0.
           int len = 0;
           return len;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Performs a deep copy of this object.
        /// </summary>
        /// <returns></returns>
        public FirmwareRestartRequest Clone()
        {
            FirmwareRestartRequest retval = new FirmwareRestartRequest();

            return retval;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    
    }
}
