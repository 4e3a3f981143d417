using OltCommunicationLib;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Gathers information about the firmware loads on the ONU
    /// </summary>
    public class GetOnuLoadInformationRequest
        : PackableNotifyBase,
        IMessageRequest,
        IHasByteLength,
        ICloneable,
        IEquatable<GetOnuLoadInformationRequest>
    {
        /// <summary>
        /// The Result of a GetOnuLoadInformation Request+Response.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // A successful response for a different ONU than the one asked about throws, so
                // results cannot be attributed to the wrong terminal.
                if (IsSuccess && !Request.OnuMac.Equals(Response.OnuMac))
                    throw new IDFieldMismatchException(
                        "ID field mismatch! OnuMac value was " + Request.OnuMac.ToString()
                        + ", is now " + Response.OnuMac.ToString());
            }

            /// <summary>
            /// Gets the GetOnuLoadInformation Request.
            /// </summary>
            public new GetOnuLoadInformationRequest Request
            {
                get
                {
                    // The cast holds because TrySend always builds the result from this request
                    // type.
                    return (GetOnuLoadInformationRequest)base.Request;
                }
            }

            /// <summary>
            /// Gets the GetOnuLoadInformation Response.
            /// </summary>
            public new GetOnuLoadInformationResponse Response
            {
                get
                {
                    // The cast holds because TrySend always passes a new
                    // GetOnuLoadInformationResponse as the response object.
                    return (GetOnuLoadInformationResponse)base.Response;
                }
            }

        }

        /// <summary>
        /// ONU to gather information about
        /// </summary>
        public MacAddress OnuMac
        { 
			get { return onuMac; }
            set
            {
                // if the value is the same, there is nothing to do.
                if (value == OnuMac)
                    return;

                // if the value is null, throw an exception.
                if (value == null)
                    throw new ArgumentNullException();

                // otherwise, store the new value.
                onuMac = value;

                // send the PropertyChanged event.
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        /// <summary>
        /// Backing field for the OnuMac property.
        /// </summary>        
        private MacAddress onuMac;

        /// <summary>
        /// Constructs an instance of the GetOnuLoadInformationRequest class.
        /// </summary>
        public GetOnuLoadInformationRequest()
        {
            // Defaulting here keeps OnuMac non-null before the second constructor runs its setter.
            onuMac = new MacAddress();
        }

        /// <summary>
        /// Constructs an instance of the GetOnuLoadInformationRequest class.
        /// </summary>
        public GetOnuLoadInformationRequest(MacAddress onuMac)
            : this()
        {
            // Goes through the setter, so a null argument throws ArgumentNullException.
            OnuMac = onuMac;
        }

        /// <summary>
        /// Gets the message ID.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // Must equal the response's ID and the descriptor's ID, 169, for the pair to match.
            get { return 169; }
        }

        /// <summary>
        /// Sends the GetOnuLoadInformation Request and returns a SendGetOnuLoadInformationResult.
        /// </summary>
        /// <param name="olt">The OltCommunication to use to send the request.</param>
        /// <returns>Returns the SendResult object.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is supplied for the send to unpack the reply into.
            return new SendResult(
                olt.Send(this, new GetOnuLoadInformationResponse())
                );
        }

        /// <summary>
        /// Sends the GetOnuLoadInformation Request and returns a SendGetOnuLoadInformationResult.
        /// </summary>
        /// <param name="olt">The OltCommunication to use to send the request.</param>
        /// <returns>Returns the SendResult object.</returns>
        /// <exception cref="IOException">The Request or Response was Invalid, or there was a problem communicating with the OLT.</exception>
        /// <exception cref="System.TimeoutException">The message timed out before a response was received.</exception>
        /// <exception cref="ErrorCodeException">An error code was set in the Response from the OLT.</exception>
        public SendResult Send(OltCommunication olt)
        {
            // Unlike TrySend, this throws for timeouts, I/O faults and error codes instead of
            // returning them.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the GetOnuLoadInformation Request and returns a SendGetOnuLoadInformationResult.
        /// </summary>
        /// <param name="olt">The OltCommunication to use to send the request.</param>
        /// <param name="timeout">The length of time to wait for a response.</param>
        /// <returns>Returns the SendResult object.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as TrySend above but with a caller-chosen wait for the reply.
            return new SendResult(
                olt.Send(this, new GetOnuLoadInformationResponse(), timeout)
                );
        }

        /// <summary>
        /// Sends the GetOnuLoadInformation Request and returns a SendGetOnuLoadInformationResult.
        /// </summary>
        /// <param name="olt">The OltCommunication to use to send the request.</param>
        /// <param name="timeout">The length of time to wait for a response.</param>
        /// <returns>Returns the SendResult object.</returns>
        /// <exception cref="IOException">The Request or Response was Invalid, or there was a problem communicating with the OLT.</exception>
        /// <exception cref="System.TimeoutException">The message timed out before a response was received.</exception>
        /// <exception cref="ErrorCodeException">An error code was set in the Response from the OLT.</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the GetOnuLoadInformation Request and returns a SendGetOnuLoadInformationResult.
        /// </summary>
        /// <param name="olt">The OltCommunication to use to send the request.</param>
        /// <param name="timeoutMs">The number of milliseconds to wait for a response.</param>
        /// <returns>Returns the SendResult object.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Timeout given in milliseconds rather than as a TimeSpan.
            return new SendResult(
                olt.Send(this, new GetOnuLoadInformationResponse(), timeoutMs)
                );
        }

        /// <summary>
        /// Sends the GetOnuLoadInformation Request and returns a SendGetOnuLoadInformationResult.
        /// </summary>
        /// <param name="olt">The OltCommunication to use to send the request.</param>
        /// <param name="timeoutMs">The number of milliseconds to wait for a response.</param>
        /// <returns>Returns the SendResult object.</returns>
        /// <exception cref="IOException">The Request or Response was Invalid, or there was a problem communicating with the OLT.</exception>
        /// <exception cref="System.TimeoutException">The message timed out before a response was received.</exception>
        /// <exception cref="ErrorCodeException">An error code was set in the Response from the OLT.</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Determines whether the specified <see cref="GetOnuLoadInformationRequest"/> is equal to the current <see cref="GetOnuLoadInformationRequest"/>.
        /// </summary>
        /// <param name="other">The <see cref="GetOnuLoadInformationRequest"/> to compare.</param>
        /// <returns>
        /// Returns true if the specified <see cref="GetOnuLoadInformationRequest"/> is equal to the current <see cref="GetOnuLoadInformationRequest"/>
        /// </returns>
        public bool Equals(GetOnuLoadInformationRequest other)
        {
            if (other == null)
                return false;

            // Only the OnuMac is compared since it is the request's only field.
            if (!OnuMac.Equals(other.OnuMac))
                return false;

            return true;
        }

        /// <summary>
        /// The request body is just the six-byte MAC.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            OnuMac.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Any failure while reading the MAC is reported as an unpack error naming OnuMac.
            try { OnuMac.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("OnuMac"); }
        }

        public virtual int GetByteLength()
        {
            int length = 0;
            // Six bytes for the MAC, matching what Pack writes.
            length += 6; // onuMac
            return length;
        }

        public GetOnuLoadInformationRequest Clone()
        {
            GetOnuLoadInformationRequest clone = new GetOnuLoadInformationRequest();
            // The MAC is cloned so later changes to the clone do not alter this request.
            clone.OnuMac = OnuMac.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
