using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request that sets the bypass flag on the switch of the ONU with the given MAC. It has the
    /// same seven-byte layout as the get response.
    /// </summary>
    public sealed class SetOnuSwitchBypassSoftwareLearningRequest : PackableBase, IMessageRequest, IEquatable<SetOnuSwitchBypassSoftwareLearningRequest>
    {
        private MacAddress onuMac;
        private bool bypass;

        /// <summary>
        /// Creates a new SetOnuSwitchBypassSoftwareLearningRequest
        /// </summary>
        public SetOnuSwitchBypassSoftwareLearningRequest()
        {
            onuMac = new MacAddress();
            bypass = false;
        }

        /// <summary>
        /// Creates a new SetOnuSwitchBypassSoftwareLearningRequest.
        /// </summary>
        /// <param name="onuMac">Target ONU MAC address</param>
        /// <param name="bypass">If set, software learning is disabled, boosting the learning rate but losing the capability for MAC access control</param>
        public SetOnuSwitchBypassSoftwareLearningRequest(MacAddress onuMac, bool bypass)
            : this()
        {
            // Going through the properties applies the null check on the MAC argument.
            OnuMac = onuMac;
            Bypass = bypass;
        }

        /// <summary>
        /// Target ONU MAC address
        /// </summary>
        public MacAddress OnuMac
        {
            get { return onuMac; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                onuMac = value;
            }
        }

        /// <summary>
        /// If set, software learning is disabled, boosting the learning rate but losing the capability for MAC access control
        /// </summary>
        public bool Bypass
        {
            get { return bypass; }
            set { bypass = value; }
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get { return MessageId.OltProvisioning.SetOnuSwitchBypassSoftwareLearningRequest; }
        }
        #endregion
        #region Send Methods

        /// <summary>
        /// Sends this request and creates a response of the correct type.
        /// </summary>
        /// <param name="olt">OLT to send the request on</param>
        /// <returns>The result of the operation</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh response object is passed so that the reply is unpacked into the correct
            // type.
            return new SendResult(olt.Send(this, new SetOnuSwitchBypassSoftwareLearningResponse()));
        }

        /// <summary>
        /// Sends this request with the specified timeout and creates a response of the correct type.
        /// </summary>
        /// <param name="olt">OLT to send the request on</param>
        /// <param name="timeout">The amount of time to wait for a response</param>
        /// <returns>The result of the operation</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuSwitchBypassSoftwareLearningResponse(), timeout));
        }

        /// <summary>
        /// Sends this request with the specified timeout and creates a response of the correct type.
        /// </summary>
        /// <param name="olt">OLT to send the request on</param>
        /// <param name="timeoutMs">The amount of time in milliseconds to wait for a response</param>
        /// <returns>The result of the operation</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuSwitchBypassSoftwareLearningResponse(), timeoutMs));
        }

        /// <summary>
        /// Encapsulates the result of the send operation.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// On success, the echoed MAC must equal the one sent. A reply for a different ONU is
            /// raised as IDFieldMismatchException instead of being returned.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess)
                {
                    if (!Request.OnuMac.Equals(Response.OnuMac))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! OnuMac value was {0}, is now {1}", Request.OnuMac, Response.OnuMac));
                    }
                }
            }

            /// <summary>
            /// The request that was sent
            /// </summary>
            public new SetOnuSwitchBypassSoftwareLearningRequest Request
            {
                // The cast holds because Send always builds this result from this request type.
                get { return (SetOnuSwitchBypassSoftwareLearningRequest)base.Request; }
            }

            /// <summary>
            /// The response that was received
            /// </summary>
            public new SetOnuSwitchBypassSoftwareLearningResponse Response
            {
                get { return (SetOnuSwitchBypassSoftwareLearningResponse)base.Response; }
            }
        }
        #endregion
        #region IBytePackable Members

        /// <summary>
        /// Same order as the get response: MAC, then one flag byte. Unpack and GetByteLength must
        /// match it.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            OnuMac.Pack(writer);
            writer.Write(Bypass);
        }

        public override void Unpack(BinaryReader reader)
        {
            OnuMac.Unpack(reader);
            Bypass = reader.ReadBoolean(); 
        }
        #endregion
        #region IHasByteLength Members

        public int GetByteLength()
        {
            int length = 0;
            length += 6; // OnuMac
            length += 1; // Bypass
            return length;
        }
        #endregion
        #region ICloneable<SetOnuSwitchBypassSoftwareLearningRequest> Members

        public SetOnuSwitchBypassSoftwareLearningRequest Clone()
        {
            var clone = new SetOnuSwitchBypassSoftwareLearningRequest();
            clone.OnuMac = OnuMac.Clone();
            clone.Bypass = Bypass;
            return clone;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
        #region IEquatable<SetOnuSwitchBypassSoftwareLearningRequest> Members

        public bool Equals(SetOnuSwitchBypassSoftwareLearningRequest other)
        {
            if (other == null)
            {
                return false;
            }

            if (!OnuMac.Equals(other.OnuMac))
            {
                return false;
            }

            if (!Bypass.Equals(other.Bypass))
            {
                return false;
            }

            return true;
        }
        #endregion
        /// <summary>
        /// Converts this message to a GetOnuSwitchBypassSoftwareLearningResponse
        /// </summary>
        /// <returns>The message as a GetOnuSwitchBypassSoftwareLearningResponse</returns>
        public GetOnuSwitchBypassSoftwareLearningResponse ToGetResponse()
        {
            var converted = new GetOnuSwitchBypassSoftwareLearningResponse();
            converted.OnuMac = OnuMac.Clone();
            converted.Bypass = Bypass;
            return converted;
        }
    }
}
