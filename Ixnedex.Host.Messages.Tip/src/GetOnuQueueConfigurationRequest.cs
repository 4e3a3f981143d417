namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using OltCommunicationLib;
    using Utilities;
    
    /// <summary>
    /// Asks for one terminal's queue settings; the request body is only that terminal's MAC, and
    /// the reply is a GetOnuQueueConfigurationResponse.
    /// </summary>
    public sealed class GetOnuQueueConfigurationRequest : PackableBase, IMessageRequest, IEquatable<GetOnuQueueConfigurationRequest>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GetOnuQueueConfigurationRequest"/> class.
        /// </summary>
        public GetOnuQueueConfigurationRequest()
        {
            // Initialize fields
            this.onuMac = new MacAddress();

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetOnuQueueConfigurationRequest"/> class.
        /// </summary>
        public GetOnuQueueConfigurationRequest(MacAddress onuMac) : this()
        {
            // Goes through the property so a null MAC is rejected here as well.
            this.OnuMac = onuMac;
        }
        
        #endregion
        #region OnuMac

        private MacAddress onuMac;
        
        public MacAddress OnuMac
        {
            [DebuggerStepThrough]
            get { return this.onuMac; }
            [DebuggerStepThrough]
            set
            {
                // A null MAC would break Pack, Equals and Clone, which all dereference it without
                // checking.
                if (value == null) { throw new ArgumentNullException(); }

                this.onuMac = value;
            }            
        }

        #endregion

        #region Implementation of IMessagePart
        ushort IMessagePart.MessageID
        {
            // Must equal the response's MessageID so the pair is matched as one exchange.
            [DebuggerStepThrough]
            get { return 0x57; }
        }
        #endregion

        #region Implementation of IMessageRequest

        /// <summary>
        /// Sends this request to the specified olt.
        /// </summary>
        /// <param name="olt">The olt.</param>
        /// <returns><see cref="SendResult"/> containing the send information and the response, if applicable</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh empty response is handed over for the reply to be unpacked into.
            return new SendResult(olt.Send(this, new GetOnuQueueConfigurationResponse()));
        }
        
        /// <summary>
        /// Sends this request to the specified olt.
        /// </summary>
        /// <param name="olt">The olt.</param>
        /// <param name="timeout">The <see cref="TimeSpan"/> to wait for a response to this request</param>
        /// <returns><see cref="SendResult"/> containing the send information and the response, if applicable</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuQueueConfigurationResponse(), timeout));
        }
        
        /// <summary>
        /// Sends this request to the specified olt.
        /// </summary>
        /// <param name="olt">The olt.</param>
        /// <param name="timeoutMs">The timeout, in milliseconds to wait for a response to this request</param>
        /// <returns><see cref="SendResult"/> containing the send information and the response, if applicable</returns>

        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            // SendResult checks that the reply names the same terminal, so this call can throw
            // even when the send itself succeeded.
            return new SendResult(olt.Send(this, new GetOnuQueueConfigurationResponse(), timeoutMs));
        }

        #region IMessageResponse conversion

        /// <summary>
        /// Populates a new <see cref="SetOnuQueueConfigurationResponse"/> message with the values in this <see cref="GetOnuQueueConfigurationRequest"/>
        /// </summary>
        /// <returns>A new <see cref="SetOnuQueueConfigurationResponse"/> message containing the same values, where applicable</returns>
        public SetOnuQueueConfigurationResponse ToSetResponse()
        {
            SetOnuQueueConfigurationResponse message = new SetOnuQueueConfigurationResponse();                       
            // The MAC is cloned so the new message and this request never share one mutable
            // address.
            message.OnuMac = this.OnuMac.Clone();
            return message;
        }
        #endregion
        #region SendResult

        /// <summary>
        /// Contains the result of a call to the <see cref="OltCommunication.Send"/> method
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="SendResult"/> class.
            /// </summary>
            /// <param name="result">The result.</param>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Only checked on success, because on failure Response may hold no unpacked data;
                // a reply for another terminal is treated as an error rather than returned.
                if (this.IsSuccess && !this.Request.OnuMac.Equals(this.Response.OnuMac))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuMac value was {0}, is now {1}",
                            this.Request.OnuMac, this.Response.OnuMac));
                }

            }
            
            /// <summary>
            /// Gets the request.
            /// </summary>
            /// <value>The request.</value>
            public new GetOnuQueueConfigurationRequest Request
            {
                // The cast holds because Send always passes this request type.
                [DebuggerStepThrough]
                get { return (GetOnuQueueConfigurationRequest)base.Request; }
            }

            /// <summary>
            /// Gets the response.
            /// </summary>
            /// <value>The response. Check <see cref="OltCommunicationLib.SendMessageResponse.IsResponseValid"/> before accessing.</value>
            public new GetOnuQueueConfigurationResponse Response
            {
                [DebuggerStepThrough]
                get { return (GetOnuQueueConfigurationResponse)base.Response; }
            }
        }
        #endregion
        #endregion

        #region Implementation of IEquatable<GetOnuQueueConfigurationRequest>

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// True if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        public bool Equals(GetOnuQueueConfigurationRequest other)
        {
            if (ReferenceEquals(other, null)) { return false; }
            
            // Equality rests on the MAC alone, since it is the only field.
            return (this.OnuMac.Equals(other.OnuMac));
        }
        #endregion
        #region Implementation of IPackable

        /// <summary>
        /// Packs this instance into a stream
        /// </summary>
        /// <param name="writer">The stream.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire body is just the MAC, whose length is counted as 6 in GetByteLength.
            this.OnuMac.Pack(writer);
        }

        /// <summary>
        /// Unpacks this instance from a stream
        /// </summary>
        /// <param name="reader">The stream.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Unpacks into the existing MAC object instead of replacing it.
            this.OnuMac.Unpack(reader);
        }
        #endregion
        #region Implementation of IHasByteLength

        /// <summary>
        /// Gets the byte length for this type. 
        /// </summary>
        /// <returns>The byte length for this type.</returns>
        /// <remarks>Some implementing types may not know exactly how long their included
        /// objects will be until they are actually packed, this should be treated as as 
        /// accurate estimate, and not used to determine actual packed byte length</remarks>
        public int GetByteLength()
        {
            // Fixed length: 6 bytes for the MAC and nothing else.
            int ret = 0;
            unchecked
            {
                // OnuMac                
                ret += 6;
            }
            return ret;
        }
        #endregion
            #region Implementation of ICloneable
        /// <summary>
        /// Creates a new instance with the same values as this instance
        /// </summary>
        /// <returns>A new instance with the same values as this instance</returns>
        public GetOnuQueueConfigurationRequest Clone()
        {
            GetOnuQueueConfigurationRequest ret = new GetOnuQueueConfigurationRequest();
            // The MAC is cloned so changing the copy leaves this instance untouched.
            ret.OnuMac = this.OnuMac.Clone();
            return ret;
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

    }
}
