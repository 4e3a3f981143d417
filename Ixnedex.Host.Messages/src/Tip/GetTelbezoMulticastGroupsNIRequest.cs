using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get a list of multicast groups for an ONU - Request
    /// </summary>
    public class GetTelbezoMulticastGroupsNIRequest :
        PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetTelbezoMulticastGroupsNIRequest>
    {
        #region Constructors

        /// <summary>
        /// Get a list of multicast groups for an ONU - Request
        /// </summary>
        public GetTelbezoMulticastGroupsNIRequest()
        {
            // Starts with a new address so TargetOnu is never null and Pack can always write it.
            targetOnu = new MacAddress();
        }

        /// <summary>
        /// Get a list of multicast groups for an ONU - Request
        /// </summary>
        /// <param name="targetOnu">Target ONU</param>
        public GetTelbezoMulticastGroupsNIRequest(MacAddress targetOnu)
            : this()
        {
            TargetOnu = targetOnu;
        }

        #endregion
        #region Data Members/Properties

        private MacAddress targetOnu;

        /// <summary>
        /// Target ONU
        /// </summary>
        public MacAddress TargetOnu
        {
            get { return targetOnu; }
            set
            {
                // Assigning the same reference does nothing and raises no change event.
                if (value == TargetOnu)
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }

        #endregion
        #region IMessagePart Members

        UInt16 IMessagePart.MessageID
        {
            // Must equal the response's ID and the value registered in
            // GetTelbezoMulticastGroupsNIDescriptor; all three share 0x0143.
            get { return 0x0143; }
        }

        #endregion
        #region Send Methods

        /// <summary>
        /// Attempt to send a GetTelbezoMulticastGroupsNIRequest through the active OltCommunicationManager,
        /// Returns the request and response as well as any errors caused during transmission
        /// in a SendResult object on success.
        /// </summary>
        /// <param name="olt">Active OltCommunicationManager</param>
        /// <returns>SendResult object</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is made for each send, so results never share state.
            return new SendResult(olt.Send(this, new GetTelbezoMulticastGroupsNIResponse()));
        }

        /// <summary>
        /// Attempt to send a GetTelbezoMulticastGroupsNIRequest through the active OltCommunicationManager,
        /// Throws an exception if the transmisssion generated an error or
        /// the ID field check failed.
        /// </summary>
        /// <param name="olt">Active OltCommunicationManager</param>
        /// <returns>SendResult object</returns>
        /// <exception cref="NoOltCommunicationException">Not connected to the OLT; check your port settings</exception>
        /// <exception cref="SendMessageTimeoutException">OLT did not respond within the timeout period</exception>
        /// <exception cref="UnexpectedResponseReceivedException">ID fields did not match (but checksum was okay)</exception>
        /// <exception cref="OltErrorException">Some other error code (see its Response.ErrorText)</exception>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // Rethrows any recorded error; a successful result comes back unchanged.
            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Attempt to send a GetTelbezoMulticastGroupsNIRequest through the active OltCommunicationManager,
        /// Returns the request and response as well as any errors caused during transmission
        /// in a SendResult object on success.
        /// </summary>
        /// <param name="olt">Active OltCommunicationManager</param>
        /// <param name="timeout">Timespan to wait for a response</param>
        /// <returns>SendResult object</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezoMulticastGroupsNIResponse(), timeout));
        }

        /// <summary>
        /// Attempt to send a GetTelbezoMulticastGroupsNIRequest through the active OltCommunicationManager,
        /// Throws an exception if the transmisssion generated an error or
        /// the ID field check failed.
        /// </summary>
        /// <param name="olt">Active OltCommunicationManager</param>
        /// <param name="timeout">Timespan to wait for a response</param>
        /// <returns>SendResult object</returns>
        /// <exception cref="NoOltCommunicationException">Not connected to the OLT; check your port settings</exception>
        /// <exception cref="SendMessageTimeoutException">OLT did not respond within the timeout period</exception>
        /// <exception cref="UnexpectedResponseReceivedException">ID fields did not match (but checksum was okay)</exception>
        /// <exception cref="OltErrorException">Some other error code (see its Response.ErrorText)</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Attempt to send a GetTelbezoMulticastGroupsNIRequest through the active OltCommunicationManager,
        /// Returns the request and response as well as any errors caused during transmission
        /// in a SendResult object on success.
        /// </summary>
        /// <param name="olt">Active OltCommunicationManager</param>
        /// <param name="timeoutMs">Milliseconds to wait for a response</param>
        /// <returns>SendResult object</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezoMulticastGroupsNIResponse(), timeoutMs));
        }

        /// <summary>
        /// Attempt to send a GetTelbezoMulticastGroupsNIRequest through the active OltCommunicationManager,
        /// Throws an exception if the transmisssion generated an error or
        /// the ID field check failed.
        /// </summary>
        /// <param name="olt">Active OltCommunicationManager</param>
        /// <param name="timeoutMs">Milliseconds to wait for a response</param>
        /// <returns>SendResult object</returns>
        /// <exception cref="NoOltCommunicationException">Not connected to the OLT; check your port settings</exception>
        /// <exception cref="SendMessageTimeoutException">OLT did not respond within the timeout period</exception>
        /// <exception cref="UnexpectedResponseReceivedException">ID fields did not match (but checksum was okay)</exception>
        /// <exception cref="OltErrorException">Some other error code (see its Response.ErrorText)</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();

            return result;
        }

        #endregion
        #region IEquatable<GetTelbezoMulticastGroupsNIRequest> Members

        /// <summary>
        /// Strict equality comparison with other GetTelbezoMulticastGroupsNIRequest instance,
        /// if other is null returns false
        /// </summary>
        /// <param name="other">GetTelbezoMulticastGroupsNIRequest instance to compare against</param>
        public bool Equals(GetTelbezoMulticastGroupsNIRequest other)
        {
            if ((object)other == null)
                return false;

            return TargetOnu.Equals(other.TargetOnu);
        }

        #endregion
        #region PackableNotifyBase Overrides

        /// <summary>
        /// Pack this instance into the supplied BinaryWriter
        /// </summary>
        /// <param name="writer">BinaryWriter to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            targetOnu.Pack(writer);
        }

        /// <summary>
        /// Unpack this instance from the supplied BinaryReader
        /// </summary>
        /// <param name="reader">BinaryReader to unpack from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Any unpack failure is turned into a MessageUnpackException that names the field.
            try { targetOnu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("TargetOnu"); }
        }

        #endregion
        #region IHasByteLength Members

        /// <summary>
        /// Gets the length of this instance once it has been packed.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            // The request body is only the target ONU address, counted as 6 bytes.
            length += 6;

            return length;
        }

        #endregion
        #region ICloneable Members

        /// <summary>
        /// Clone
        /// </summary>
        public GetTelbezoMulticastGroupsNIRequest Clone()
        {
            var c = new GetTelbezoMulticastGroupsNIRequest();
            // The address is cloned so the copy can be changed without affecting this request.
            c.TargetOnu = TargetOnu.Clone();
            return c;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region Result Classes

        /// <summary>
        /// Get a list of multicast groups for an ONU - SendResult
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // On success the echoed TargetOnu must equal the one sent; if it differs, building
                // the result throws IDFieldMismatchException instead of returning a result with
                // IsSuccess true.
                if (IsSuccess)
                {
                    if (!Request.TargetOnu.Equals(Response.TargetOnu))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", Request.TargetOnu, Response.TargetOnu));

                }
            }
            /// <summary>
            /// Original request message
            /// </summary>
            public new GetTelbezoMulticastGroupsNIRequest Request
            {
                get
                {
                    // The cast assumes base.Request is always the request this result was built
                    // for.
                    return (GetTelbezoMulticastGroupsNIRequest)base.Request;
                }
            }
            /// <summary>
            /// Response received from OLT, null of none was received
            /// </summary>
            public new GetTelbezoMulticastGroupsNIResponse Response
            {
                get
                {
                    // Null when no response was received; check IsSuccess before reading it.
                    return (GetTelbezoMulticastGroupsNIResponse)base.Response;
                }
            }
        }

        #endregion
    }
}
