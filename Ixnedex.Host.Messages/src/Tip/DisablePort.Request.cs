using System;
using System.ComponentModel;
using System.Linq;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request that asks the OLT to disable one port. Message ID 23 must match the response and the
    /// descriptor.
    /// </summary>
    public class DisablePortRequest : PackableNotifyBase, IMessageRequest, IBytePackable, IHasByteLength, ICloneable, IEquatable<DisablePortRequest>
    {
        private PortLabel portToDisable;

        /// <summary>
        /// Creates a new DisablePortRequest
        /// </summary>
        public DisablePortRequest()
        {
            portToDisable = new PortLabel();
        }

        /// <summary>
        /// Creates a new DisablePortRequest for the given port
        /// </summary>
        public DisablePortRequest(PortLabel portToDisable)
            : this()
        {
            // Goes through the property, so a null port throws ArgumentNullException.
            PortToDisable = portToDisable;
        }

        /// <summary>
        /// Gets and sets the OLT/ONU port to disable
        /// </summary>
        public PortLabel PortToDisable
        {
            get { return portToDisable; }
            set
            {
                if (value == PortToDisable)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                portToDisable = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PortToDisable"));
            }
        }

        #region IMessageRequest Members

        /// <summary>
        /// Tries sending the message through the given <paramref name="olt"/> and returns it's response.
        /// Check the returned object's members to find out whether or not there
        /// was an error communicating with the OLT/device
        /// </summary>
        /// <exception cref="MessageFramework.IDFieldMismatchException">If there was a mismatch between the send info and the response</exception>
        public DisablePortRequest.SendResult TrySend(OltCommunication olt)
        {
            // olt must not be null here, because it is dereferenced directly. The empty response
            // object is filled in by the send.
            return new SendResult(olt.Send(this, new DisablePortResponse()));
        }

        /// <summary>
        /// Sends the message through the given <paramref name="olt"/> and returns it's response
        /// </summary>
        /// <exception cref="MessageFramework.IDFieldMismatchException">If there was a mismatch between the send info and the response</exception>
        /// <exception cref="MessageFramework.MessageFrameworkOperationException">If there was an underlaying MessageFramework exception</exception>
        /// <exception cref="OltCommunication.OpticalLineException">If there was a problem with the optical line</exception>
        /// <exception cref="OltCommunication.CommunicationTimeoutException">If the operation timed out while waiting for a response</exception>
        /// <exception cref="Exception">If there was some other unspecified error</exception>
        public DisablePortRequest.SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            // Throws the stored error after the result is built. An ID mismatch has already thrown
            // inside the SendResult constructor.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Tries sending the message through the given <paramref name="olt"/> and returns it's response
        /// with a pre-determined <param name="timeout">timeout</param>.
        /// Check the returned object's members to find out whether or not there
        /// was an error communicating with the OLT/device
        /// </summary>
        /// <exception cref="MessageFramework.IDFieldMismatchException">If there was a mismatch between the send info and the response</exception>
        public DisablePortRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DisablePortResponse(), timeout));
        }

        /// <summary>
        /// Sends the message through the given <paramref name="olt"/> and returns it's response
        /// with a pre-determined <param name="timeout">timeout</param>.
        /// </summary>
        /// <exception cref="MessageFramework.IDFieldMismatchException">If there was a mismatch between the send info and the response</exception>
        /// <exception cref="MessageFramework.MessageFrameworkOperationException">If there was an underlaying MessageFramework exception</exception>
        /// <exception cref="OltCommunication.OpticalLineException">If there was a problem with the optical line</exception>
        /// <exception cref="OltCommunication.CommunicationTimeoutException">If the operation timed out while waiting for a response</exception>
        /// <exception cref="Exception">If there was some other unspecified error</exception>
        public DisablePortRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Tries sending the message through the given <paramref name="olt"/> and returns it's response
        /// using the number of <paramref name="timeoutMs"/> milliseconds as the timeout.
        /// Check the returned object's members to find out whether or not there
        /// was an error communicating with the OLT/device
        /// </summary>
        /// <exception cref="MessageFramework.IDFieldMismatchException">If there was a mismatch between the send info and the response</exception>
        public DisablePortRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DisablePortResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the message through the given <paramref name="olt"/> and returns it's response
        /// using the number of <paramref name="timeoutMs"/> milliseconds as the timeout.
        /// </summary>
        /// <exception cref="MessageFramework.IDFieldMismatchException">If there was a mismatch between the send info and the response</exception>
        /// <exception cref="MessageFramework.MessageFrameworkOperationException">If there was an underlaying MessageFramework exception</exception>
        /// <exception cref="OltCommunication.OpticalLineException">If there was a problem with the optical line</exception>
        /// <exception cref="OltCommunication.CommunicationTimeoutException">If the operation timed out while waiting for a response</exception>
        /// <exception cref="Exception">If there was some other unspecified error</exception>
        public DisablePortRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        ushort IMessagePart.MessageID
        {
            // 23 is shared with DisablePortResponse and DisablePortDescriptor, and all three must
            // change together.
            get { return 23; }
        }
        #endregion

        #region IEquatable<DisablePortRequest> Members

        public bool Equals(DisablePortRequest other)
        {
            if (other == null)
                return false;
            return PortToDisable.Equals(other.PortToDisable);
        }

        #endregion

        #region IBytePackable Members

        public override void Pack(BinaryWriter writer)
        {
            PortToDisable.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Unpacks into the existing PortLabel instance in place, so no change event is
                // raised for this property.
                PortToDisable.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PortToDisable");
            }
        }

        /// <summary>
        /// Returns calculated size of packed data
        /// </summary>
        public virtual int GetByteLength()
        {
            var length = 0;
            // Fixed 8 bytes, which must stay in step with PortLabel.Pack.
            length += 8; // PortToDisable
            return length;
        }

        #endregion

        #region ICloneable Members

        public DisablePortRequest Clone()
        {
            var ret = new DisablePortRequest();
            // The port is deep-cloned, so the copy does not share a label with the original.
            ret.PortToDisable = PortToDisable.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion


        #region SendResult
        /// <summary>
        /// Represents the result from a Request.TrySend(...)
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Checks for ID fields equality
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // On success the echoed port must equal the one sent. Otherwise the constructor
                // throws, even from TrySend.
                if (IsSuccess)
                {
					if (!Request.PortToDisable.Equals(Response.PortToDisable))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! PortToDisable value was {0}, is now {1}",
						                                                Request.PortToDisable, Response.PortToDisable));
                }
            }

            /// <summary>
            /// The sent request
            /// </summary>
            new public DisablePortRequest Request
            {
                get { return (DisablePortRequest)base.Request; }
            }

            /// <summary>
            /// The returned response
            /// </summary>
            new public DisablePortResponse Response
            {
                get { return (DisablePortResponse)base.Response; }
            }
        }
        #endregion
    }
}
