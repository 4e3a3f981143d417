namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using OltCommunicationLib;
    using Ixnedex.Host.Messages.Tip.Structures;

    using Ixnedex.Host.MessageFramework;

    using Utilities;

    /// <summary>
    /// Request object.
    /// </summary>
    public class SetDhcpOption82DataRequest : GetDhcpOption82DataResponseBase, System.ICloneable, IEquatable<SetDhcpOption82DataRequest>, IMessageRequest
    {
        /// <summary>
        /// Empty constructor.
        /// </summary>
        public SetDhcpOption82DataRequest()
        {
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="data">The option 82 data.</param>
        public SetDhcpOption82DataRequest(MacAddress target, IEnumerable<byte> data) : this()
        {
            // Data is appended to, not replaced. It relies on the base constructor having created
            // an empty collection.
            this.Target = target;
            this.Data.AddRange(data);
        }

        /// <summary>
        /// Initializing constructor using param byte[].
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="data">The option 82 data.</param>
        public SetDhcpOption82DataRequest(MacAddress target, params byte[] data) : this()
        {
            // This takes the bytes as params. Calling it with only a target leaves Data empty.
            this.Target = target;
            this.Data.AddRange(data);
        }

        #region IMessage Members

        /// <summary>
        /// Gets the message ID.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // The request and response share ID 0xA0, the same as the descriptor.
            get { return 0xA0; }
        }

        /// <summary>
        /// Sends message via given communication handler.
        /// </summary>
        /// <param name="olt">Communication handler to use to send message.</param>
        /// <returns>Response object.</returns>
        public SetDhcpOption82DataRequest.SendResult TrySend(OltCommunication olt)
        {
            // A SendResult is built from the reply before it is returned, so the target check
            // below runs even for TrySend.
            return new SendResult(olt.Send(this, new SetDhcpOption82DataResponse())); 
        }

        /// <summary>
        /// Sends message via given communication handler.
        /// </summary>
        /// <param name="olt">Communication handler to use to send message.</param>
        /// <returns>Response object.</returns>
        public SetDhcpOption82DataRequest.SendResult Send(OltCommunication olt)
        {
            // This throws for any error recorded on the result. A target mismatch has already
            // thrown inside the SendResult constructor.
            SetDhcpOption82DataRequest.SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends message via given communication handler.
        /// </summary>
        /// <param name="olt">Communication handler to use to send message.</param>
        /// <param name="timeout">TimeSpan to use for response timeout.</param>
        /// <returns>Response object.</returns>
        public SetDhcpOption82DataRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetDhcpOption82DataResponse(), timeout)); 
        }

        /// <summary>
        /// Sends message via given communication handler.
        /// </summary>
        /// <param name="olt">Communication handler to use to send message.</param>
        /// <param name="timeout">TimeSpan to use for response timeout.</param>
        /// <returns>Response object.</returns>
        public SetDhcpOption82DataRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SetDhcpOption82DataRequest.SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends message via given communication handler.
        /// </summary>
        /// <param name="olt">Communication handler to use to send message.</param>
        /// <param name="timeoutMs">Timeout in milliseconds to use for response timeout.</param>
        /// <returns>Response object.</returns>
        public SetDhcpOption82DataRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetDhcpOption82DataResponse(), timeoutMs)); 
        }

        /// <summary>
        /// Sends message via given communication handler.
        /// </summary>
        /// <param name="olt">Communication handler to use to send message.</param>
        /// <param name="timeoutMs">Timeout in milliseconds to use for response timeout.</param>
        /// <returns>Response object.</returns>
        public SetDhcpOption82DataRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SetDhcpOption82DataRequest.SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion IMessage Members

        #region IEquatable<SetDhcpOption82DataRequest> Members

        /// <summary>
        /// Indicates whether or not the specified SetDhcpOption82Data_Request is equal to this one.
        /// </summary>
        /// <param name="other">SetDhcpOption82Data_Request to test for equality.</param>
        /// <returns>
        ///   <c>true</c> if the specified SetDhcpOption82Data_Request is equal to this one; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(SetDhcpOption82DataRequest other)
        {
            if (other == null)
            {
                 return false;
            }

            // Equality comes from the base class, which covers the target and data.
            return base.Equals(other);
        }

        #endregion IEquatable<SetDhcpOption82DataRequest> Members

        #region IPackable Members

        /// <summary>
        /// Packs this instance into the specified binary writer.
        /// </summary>
        /// <param name="writer">A writer to pack into.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks this instance from the specified binary reader.
        /// </summary>
        /// <param name="reader">A BinaryReader to unpack from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion IPackable Members

        #region IHasByteLength members

        /// <summary>
        /// Gets the size of the message in bytes.
        /// </summary>
        /// <returns>Size of the message in bytes.</returns>
        public override int GetByteLength()
        {
            int size = base.GetByteLength();
            return size;
        }

        #endregion IHasByteLength members

        #region ICloneable Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public SetDhcpOption82DataRequest Clone()
        {
            // The target and data are cloned, so edits to the copy do not reach this request.
            SetDhcpOption82DataRequest result = new SetDhcpOption82DataRequest(); 
            result.Target = this.Target.Clone();
            result.Data = this.Data.Clone();
            return result;
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// This builds the get response that should read back after this set. It uses separate
        /// copies of the target and data.
        /// </summary>
        public GetDhcpOption82DataResponse ToGetResponse()
        {
            GetDhcpOption82DataResponse result = new GetDhcpOption82DataResponse();

            result.Target = this.Target.Clone();
            result.Data = this.Data.Clone();

            return result;
        }

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The device must echo the target it was given. This check runs only on success,
                // and it throws from the constructor, so neither TrySend nor Send returns a result
                // whose target differs.
                if (this.IsSuccess && !this.Request.Target.Equals(this.Response.Target))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target));
                }
            }
            public new SetDhcpOption82DataRequest Request
            {
                get { return (SetDhcpOption82DataRequest)base.Request; }
            }

            public new SetDhcpOption82DataResponse Response
            {
                // The cast holds because TrySend always supplies a SetDhcpOption82DataResponse as
                // the reply object.
                get { return (SetDhcpOption82DataResponse)base.Response; }
            }
        }
    }

    /// <summary>
    /// Response object.
    /// </summary>
    public class SetDhcpOption82DataResponse : GetDhcpOption82DataRequestBase, System.ICloneable, IEquatable<SetDhcpOption82DataResponse>, IMessageResponse
    {
        /// <summary>
        /// Empty constructor.
        /// </summary>
        public SetDhcpOption82DataResponse()
        {
        }

        #region IMessage Members

        /// <summary>
        /// Gets the message ID.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // This must match the request's ID, 0xA0.
            get { return 0xA0; }
        }


        #endregion IMessage Members

        #region IEquatable<SetDhcpOption82DataResponse> Members

        /// <summary>
        /// Indicates whether or not the specified SetDhcpOption82Data_Response is equal to this one.
        /// </summary>
        /// <param name="other">SetDhcpOption82Data_Response to test for equality.</param>
        /// <returns>
        ///   <c>true</c> if the specified SetDhcpOption82Data_Response is equal to this one; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(SetDhcpOption82DataResponse other)
        {
            if (other == null)
            {
                 return false;
            }

            return base.Equals(other);
        }

        #endregion IEquatable<SetDhcpOption82DataResponse> Members

        #region IPackable Members

        /// <summary>
        /// Packs this instance into the specified binary writer.
        /// </summary>
        /// <param name="writer">A writer to pack into.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks this instance from the specified binary reader.
        /// </summary>
        /// <param name="reader">A BinaryReader to unpack from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion IPackable Members

        #region IHasByteLength members

        /// <summary>
        /// Gets the size of the message in bytes.
        /// </summary>
        /// <returns>Size of the message in bytes.</returns>
        public override int GetByteLength()
        {
            int size = base.GetByteLength();
            return size;
        }

        #endregion IHasByteLength members

        #region ICloneable Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public SetDhcpOption82DataResponse Clone()
        {
            // Only the target is copied, because the response body holds nothing else.
            SetDhcpOption82DataResponse result = new SetDhcpOption82DataResponse(); 
            result.Target = this.Target.Clone();
            return result;
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// This builds a get request for the same target, which reads back the option 82 data just
        /// set.
        /// </summary>
        public GetDhcpOption82DataRequest ToGetRequest()
        {
            GetDhcpOption82DataRequest result = new GetDhcpOption82DataRequest();

            result.Target = this.Target.Clone();

            return result;
        }
    }


    /// <summary>
    /// Defines a message descriptor.
    /// </summary>
    internal class SetDhcpOption82DataDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SetDhcpOption82DataDescriptor"/> class.
        /// </summary>
        public SetDhcpOption82DataDescriptor()
            : base(
            typeof(SetDhcpOption82DataRequest),
            typeof(SetDhcpOption82DataResponse),
            0xA0,
            "SetDhcpOption82Data",
            "Set DHCP Option 82 Data",
            "OLT DHCP Option 82 data",
            Categories.Layer3
            )
        {
        }

        /// <summary>
        /// Gets all specialized converters for this message descriptor.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetDhcpOption82DataRequest, GetDhcpOption82DataResponse>("Get DHCP Option 82 Data Response", 0x9F, ToGetResponse)
                };
            }
        }

        /// <summary>
        /// Gets all specialized converters for this message descriptor.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetDhcpOption82DataResponse, GetDhcpOption82DataRequest>("Get DHCP Option 82 Data Request", 0x9F, ToGetRequest)
                };
            }
        }

        /// <summary>
        /// Converts a Request to a Response.
        /// </summary>
        /// <param name="source">The source Request.</param>
        /// <returns>The destination Response.</returns>
        private static GetDhcpOption82DataResponse ToGetResponse(SetDhcpOption82DataRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Converts a Response to a Request.
        /// </summary>
        /// <param name="source">The source Response.</param>
        /// <returns>The destination Request.</returns>
        private static GetDhcpOption82DataRequest ToGetRequest(SetDhcpOption82DataResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Retreives all defined fields.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetDhcpOption82Data_IDField_TargetFieldDescriptor(),
                    new GetDhcpOption82Data_Response_DataCountFieldDescriptor(),
                    new GetDhcpOption82Data_Response_DataFieldDescriptor()                    
                };
        }

        /// <summary>
        /// Retrieves all ID fields.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetDhcpOption82Data_IDField_TargetFieldDescriptor()                    
                };
        }

        /// <summary>
        /// Retrieves all Request fields.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetDhcpOption82Data_IDField_TargetFieldDescriptor(),
                    new GetDhcpOption82Data_Response_DataCountFieldDescriptor(),
                    new GetDhcpOption82Data_Response_DataFieldDescriptor()                    
                };
        }

        /// <summary>
        /// Retrieves all Response fields.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The reply lists only the target, in line with what SetDhcpOption82DataResponse
            // carries.
            return new IFieldDescriptor[]
                {
                    new GetDhcpOption82Data_IDField_TargetFieldDescriptor()                    
                };
        }
    }
}
