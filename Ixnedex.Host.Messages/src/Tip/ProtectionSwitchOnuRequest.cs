using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request the ONU perform a protection switch.
    /// </summary>
    public class ProtectionSwitchOnuRequest : PackableNotifyBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<ProtectionSwitchOnuRequest>
    {
        /// <summary>
        /// Never null after construction: the constructor sets a default and the setter rejects
        /// null, so Pack, Equals and Clone dereference it without checks.
        /// </summary>
        private PortLabel onuPortLabel;

        /// <summary>
        /// Create an instance.
        /// </summary>
        public ProtectionSwitchOnuRequest()
        {
            onuPortLabel = new PortLabel();
        }

        /// <summary>
        /// Create an instance with the specified properties.
        /// </summary>
        public ProtectionSwitchOnuRequest(PortLabel onuPortLabel)
            : this()
        {
            OnuPortLabel = onuPortLabel;
        }

        /// <summary>
        /// Label for ONU port
        /// </summary>
        public PortLabel OnuPortLabel
        {
            get { return onuPortLabel; }
            set
            {
                // The equality check runs before the null check, so assigning null while the
                // current label is also null would return silently; in practice the field is never
                // null, so null always throws.
                if (value == OnuPortLabel) return;
                if (value == null) throw new ArgumentNullException();
                onuPortLabel = value;
                // Fires only on a real change, so listeners never see a notification for
                // reassigning the same label.
                OnPropertyChanged(new PropertyChangedEventArgs("OnuPortLabel"));
            }
        }


        ushort IMessagePart.MessageID
        {
            // Shared with ProtectionSwitchOnuResponse and the descriptor; all three must carry the
            // same ID or request and response will not be paired.
            get { return 662; }
        }

    #region StronglyTypedSendOperation

        ///<summary>
        /// Sends the request returning a SendResult instance.
        ///</summary>
        /// <remarks>Intended for strongly-typed use. Most users should use the core SendMessageResponse-based Send operation.</remarks>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh empty response is passed so the send can unpack the reply into the matching
            // type that SendResult.Response later casts to.
            return new SendResult(olt.Send(this, new ProtectionSwitchOnuResponse()));
        }

        /// <summary>
        /// Sends the request returning a SendResult instance and throws MessageSendException on error.
        /// </summary>
        /// <remarks>Intended for strongly-typed use. Most users should use the core SendMessageResponse-based Send operation.</remarks>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // Send differs from TrySend only in this call, which turns an error result into an
            // exception.
            result.ThrowErrorExceptions();
            return result;
        }

        ///<summary>
        /// Sends the request returning a SendResult instance.
        ///</summary>
        /// <remarks>Intended for strongly-typed use. Most users should use the core SendMessageResponse-based Send operation.</remarks>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new ProtectionSwitchOnuResponse(), timeout));
        }

        /// <summary>
        /// Sends the request returning a SendResult instance and throws MessageSendException on error.
        /// </summary>
        /// <remarks>Intended for strongly-typed use. Most users should use the core SendMessageResponse-based Send operation.</remarks>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        ///<summary>
        /// Sends the request returning a SendResult instance.
        ///</summary>
        ///<param name="olt">OLT context of request</param>
        ///<param name="timeoutMs">OLT timeout, in milliseconds</param>
        /// <remarks>Intended for strongly-typed use. Most users should use the core SendMessageResponse-based Send operation.</remarks>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new ProtectionSwitchOnuResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the request returning a SendResult instance and throws MessageSendException on error.
        /// </summary>
        ///<param name="olt">OLT context of request</param>
        ///<param name="timeoutMs">OLT timeout, in milliseconds</param>
        /// <remarks>Intended for strongly-typed use. Most users should use the core SendMessageResponse-based Send operation.</remarks>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Result when using SendMessage operations on an OltCommunication object with ProtectionSwitchOnuRequest.
        /// </summary>
        /// <remarks>Intended for strongly-typed use. Most users should use the core SendMessageResponse-based Send operation.</remarks>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>
            /// Convert MessageResponse into Request Message type.
            /// </summary>
            public new ProtectionSwitchOnuRequest Request { get { return (ProtectionSwitchOnuRequest)base.Request; } }

            /// <summary>
            /// Convert MessageResponse into Response Message type.
            /// </summary>
            public new ProtectionSwitchOnuResponse Response { get { return (ProtectionSwitchOnuResponse)base.Response; } }
        }
#endregion

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        public bool Equals(ProtectionSwitchOnuRequest other)
        {
            if (other == null) return false;
            // Only the port label is compared, so two requests targeting the same port are equal
            // regardless of identity.
            return OnuPortLabel.Equals(other.OnuPortLabel);
        }

        #region IPackable Members
        public override void Pack(BinaryWriter writer)
        {
            // The wire body is just the label; its size must match the 8 bytes reported by
            // GetByteLength.
            OnuPortLabel.Pack(writer);
        }


        #endregion

        #region IPackable Members
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                OnuPortLabel.Unpack(reader);
            }
            catch (Exception)
            {
                // Any read failure, including a short stream, is reported under the field name so
                // the caller can tell which field was truncated.
                throw new MessageUnpackException("OnuPortLabel");
            }
        }
        #endregion

        /// <summary>
        /// Gets the byte length of this message part.
        /// Used internally.
        /// </summary>
        public virtual int GetByteLength()
        {
            int ret = 0;

            // Fixed size of the packed PortLabel; update this if the label's wire format changes
            // or length-based framing will be off.
            ret += 8;   // onuPortLabel 

            return ret;
        }

        /// <summary>
        /// Creates an exact copy of this ProtectionSwitchOnuRequest object.
        /// </summary>
        /// <returns>the ProtectionSwitchOnuRequest object this method creates, cast as an object</returns>
        public ProtectionSwitchOnuRequest Clone()
        {
            ProtectionSwitchOnuRequest ret = new ProtectionSwitchOnuRequest();

            // The label is cloned so the copy can be edited without changing this request's label.
            ret.OnuPortLabel = (PortLabel)OnuPortLabel.Clone();

            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
