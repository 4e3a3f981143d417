using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Glue code for invocation of GetLinkState.
    /// </summary>
    public class GetLinkStateRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetLinkStateRequest>
    {
        /// <summary>
        /// Backing variable for Target
        /// </summary>
        private MacAddress target;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public GetLinkStateRequest()
        {
            // Target is never null, which Pack, Equals and the SendResult ID check all rely on.
            target = new MacAddress();
        }

        /// <summary>
        /// C'tor with default-constructable members initialized.
        /// </summary>
        public GetLinkStateRequest(MacAddress target)
            : this()
        {
            // The value goes through the setter, so a null target throws ArgumentNullException
            // here.
            Target = target;
        }

        #region Properties

        /// <summary>
        /// OLT link to manage
        /// </summary>
        public MacAddress Target
        {
            get { return target; }
            set
            {
                // The equality check comes before the null check. Null is still rejected because
                // the stored target is never null.
                if (value == Target) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        #endregion

        /// <summary>
        /// Returns 0x18B
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // The request and the response both return 395, the ID registered in
            // GetLinkStateDescriptor.
            get { return 395; }
        }


        /// <summary>
        /// Sends an instance of GetLinkState to the OLT using the
        /// supplied OltCommunication.  Fails by returning a SendResult.
        /// </summary>
        /// <returns>SendResult object corresponding to the status of
        /// this operation.</returns>
        /// <param name="olt">The established OltCommunication object to use</param>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A new empty response is supplied for the reply to be unpacked into. Errors are
            // returned in the SendResult and not thrown.
            return new SendResult(olt.Send(this, new GetLinkStateResponse()));
        }

        /// <summary>
        /// Sends an instance of GetLinkState to the OLT using the 
        /// supplied OltCommunication.  Uses the timeout defined for the descriptor
        /// of the request.  Fails by throwing an exception.
        /// </summary>
        /// <exception cref="MessageProcessingErrorException">Thrown if the error indicated a link failure or an error in executing the
        /// requested message.</exception>
        /// <exception cref="MessageSendException">Thrown if the message could not be sent or if a response was not
        /// received before the message timed out.</exception>
        /// <exception cref="UnhandledMessageProcessingErrorException">Thrown if the request master processing failure.</exception>
        /// <returns>A SendResult object corresponding to the status of
        /// this operation.</returns>
        /// <param name="olt">The established OltCommunication object to use</param>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // This is the throwing variant. It raises the error recorded in the result and
            // otherwise returns the result unchanged.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends an instance of GetLinkState to the OLT using the
        /// supplied OltCommunication.  Fails by returning a SendResult.  Specifies
        /// a timeout override for this instance of the send process.
        /// </summary>
        /// <returns>SendResult object corresponding to the status of
        /// this operation.</returns>
        /// <param name="olt">The established OltCommunication object to use</param>
        /// <param name="timeout">The time while to wait for the request to complete.</param>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            // This overload is the same as TrySend(olt) except that the given timeout replaces the
            // default one for this call only.
            return new SendResult(olt.Send(this, new GetLinkStateResponse(), timeout));
        }
        /// <summary>
        /// Sends an instance of GetLinkState to the OLT using the 
        /// supplied OltCommunication.  Specifies a timeout override
        /// for this send process.  Fails by throwing an exception.
        /// </summary>
        /// <exception cref="MessageProcessingErrorException">Thrown if the error indicated a link failure or an error in executing the
        /// requested message.</exception>
        /// <exception cref="MessageSendException">Thrown if the message could not be sent or if a response was not
        /// received before the message timed out.</exception>
        /// <exception cref="UnhandledMessageProcessingErrorException">Thrown if the request master processing failure.</exception>
        /// <returns>A SendResult object corresponding to the status of
        /// this operation.</returns>
        /// <param name="olt">The established OltCommunication object to use</param>
        /// <param name="timeout">The time while to wait for the request to complete.</param>

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Sends an instance of GetLinkState to the OLT using the
        /// supplied OltCommunication.  Fails by returning a SendResult.  Specifies
        /// a timeout override for this instance of the send process.
        /// </summary>
        /// <returns>SendResult object corresponding to the status of
        /// this operation.</returns>
        /// <param name="olt">The established OltCommunication object to use</param>
        /// <param name="timeoutMs">The time while to wait for the request to complete.</param>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            // This takes the timeout in milliseconds. Otherwise it is the same as the TimeSpan
            // overload.
            return new SendResult(olt.Send(this, new GetLinkStateResponse(), timeoutMs));
        }
        /// <summary>
        /// Sends an instance of GetLinkState to the OLT using the 
        /// supplied OltCommunication.  Specifies a timeout override
        /// for this send process.  Fails by throwing an exception.
        /// </summary>
        /// <exception cref="MessageProcessingErrorException">Thrown if the error indicated a link failure or an error in executing the
        /// requested message.</exception>
        /// <exception cref="MessageSendException">Thrown if the message could not be sent or if a response was not
        /// received before the message timed out.</exception>
        /// <exception cref="UnhandledMessageProcessingErrorException">Thrown if the request master processing failure.</exception>
        /// <returns>A SendResult object corresponding to the status of
        /// this operation.</returns>
        /// <param name="olt">The established OltCommunication object to use</param>
        /// <param name="timeoutMs">The time while to wait for the request to complete.</param>

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary>
        /// Checks value equality for one instance against another.
        /// </summary>
        /// <param name="other">The instance to check against.</param>
        /// <returns>True if values are equal, false otherwise.</returns>
        public bool Equals(GetLinkStateRequest other)
        {
            if (other == null)
            {
                return false;
            }
            // Only Target is compared, because it is the request's only field.
            if (!Target.Equals(other.Target))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Network order serialization.
        /// </summary>
        /// <param name="writer">Stream to write to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The request body is just the 6-byte MAC address, as counted in GetByteLength.
            Target.Pack(writer);
        }

        /// <summary>
        /// Network order deserialization.
        /// </summary>
        /// <param name="reader">Stream to read from.</param>
        public override void Unpack(BinaryReader reader)
        {
            try { Target.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Target"); }
        }

        /// <summary>
        /// Computes the runtime length of this packable type.
        /// </summary>
        /// <returns>Total length in bytes</returns>
        public virtual int GetByteLength()
        {
            int length = 0;
            // The 6 is the length of the packed MacAddress. It must change if Pack changes.
            length += 6;
            return length;
        }


        /// <summary>
        /// Makes a copy of this message part.
        /// </summary>
        /// <returns></returns>
        public GetLinkStateRequest Clone()
        {
            var clone = new GetLinkStateRequest();
            // Target is cloned so the copy does not share a mutable MacAddress with the original.
            clone.Target = Target.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }


        /// <summary>
        /// SendResult object for requests.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {

            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // A successful reply for a different link is turned into an
                // IDFieldMismatchException. Failed sends skip this check because they may have no
                // valid response.
                if (IsSuccess && !Request.Target.Equals(Response.Target))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                }
            }

            /// <summary>
            /// Strongly typed request field.
            /// </summary>
            public new GetLinkStateRequest Request
            {
                get { return (GetLinkStateRequest)base.Request; }
            }

            /// <summary>
            /// Strongly typed response field.
            /// </summary>
            public new GetLinkStateResponse Response
            {
                get { return (GetLinkStateResponse)base.Response; }
            }

        }
    }
}
