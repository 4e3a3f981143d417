using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get Loopback Timeout 
    /// </summary>
    /// <remarks><para>
    /// This command will retrieve the timeout value used to protect a device from loopback faults.  When this timeout expires the port will shut down.  Setting the timeout to 0 disables the protection.  Units of 100ms.
    /// </para></remarks>
    public class GetLoopbackTimeoutRequest : GetLoopbackTimeoutRequestBase, IMessageRequest
    {
        /// <summary>
        /// The body is empty; all fields live in the base class. A get request carries no payload.
        /// </summary>
        public GetLoopbackTimeoutRequest() : base()
        {
        }

        #region Non-generated code

        /// <summary>
        /// ID 2 must match 0x0002 in GetLoopbackTimeoutDescriptor, and the response uses the same
        /// ID.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 2; } }

        /// <summary>
        /// Sends this message as a request, attempting to receive the expected response.
        /// </summary>
        /// <param name="olt">The olt to send the message on.</param>
        /// <returns>Describes the message transmission.</returns>
        public new GetLoopbackTimeoutRequest.SendResult TrySend(OltCommunication olt)
        {
            // A new empty response is passed in for Send to fill. The result wraps it so the
            // caller gets typed access.
            return new GetLoopbackTimeoutRequest.SendResult(olt.Send(this, new GetLoopbackTimeoutResponse()));
        }

        /// <summary>
        /// Sends this message as a request, attempting to receive the expected response.
        /// </summary>
        /// <param name="olt">The olt to send the message on.</param>
        /// <returns>Describes the message transmission.</returns>
        public new GetLoopbackTimeoutRequest.SendResult Send(OltCommunication olt)
        {
            // The result is still returned, so a caller of Send can read the response without
            // another cast.
            GetLoopbackTimeoutRequest.SendResult result = this.TrySend(olt);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Sends this message as a request, attempting to receive the expected response.
        /// </summary>
        /// <param name="olt">The olt to send the message on.</param>
        /// <param name="timeout">Maximum time to wait for a response</param>
        /// <returns>Describes the message transmission.</returns>
        public new GetLoopbackTimeoutRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new GetLoopbackTimeoutRequest.SendResult(olt.Send(this, new GetLoopbackTimeoutResponse(), timeout));
        }

        /// <summary>
        /// Sends this message as a request, attempting to receive the expected response.
        /// </summary>
        /// <param name="olt">The olt to send the message on.</param>
        /// <param name="timeout">Maximum time to wait for a response</param>
        /// <returns>Describes the message transmission.</returns>
        public new GetLoopbackTimeoutRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            GetLoopbackTimeoutRequest.SendResult result = this.TrySend(olt, timeout);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Sends this message as a request, attempting to receive the expected response.
        /// </summary>
        /// <param name="olt">The olt to send the message on.</param>
        /// <param name="timeoutMs">Maximum time (in milliseconds) to wait for a response</param>
        /// <returns>Describes the message transmission.</returns>
        public new GetLoopbackTimeoutRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // The time limit here is an int in milliseconds. The TimeSpan overload above is the
            // alternative form.
            return new GetLoopbackTimeoutRequest.SendResult(olt.Send(this, new GetLoopbackTimeoutResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends this message as a request, attempting to receive the expected response.
        /// </summary>
        /// <param name="olt">The olt to send the message on.</param>
        /// <param name="timeoutMs">Maximum time (in milliseconds) to wait for a response</param>
        /// <returns>Describes the message transmission.</returns>
        public new GetLoopbackTimeoutRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            GetLoopbackTimeoutRequest.SendResult result = this.TrySend(olt, timeoutMs);

            result.ThrowErrorExceptions();

            return result;
        }
        /// <summary>
        /// Adds typed Request and Response over the base result. The casts hold because TrySend
        /// always pairs this request with a GetLoopbackTimeoutResponse.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result) { }

            public new GetLoopbackTimeoutRequest Request
            {
                get { return (GetLoopbackTimeoutRequest)base.Request; }
            }

            public new GetLoopbackTimeoutResponse Response
            {
                get { return (GetLoopbackTimeoutResponse)base.Response; }
            }
        }

        /// <summary>
        /// Determines whether the specified instance is equal to another.
        /// </summary>
        /// <param name="other">The instance to compare to this.</param>
        /// <returns>True if the values are the same, false otherwise.</returns>
        public bool Equals(GetLoopbackTimeoutRequest other)
        {
            if (other == null) return false;

            return base.Equals(other);
        }
        #endregion

        #region Generated code

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override Int32 GetByteLength()
        {
            Int32 size = base.GetByteLength();
            return size;
        }


        /// <summary>
        /// Creates a deep copy of this instance.
        /// </summary>
        /// <returns>The created deep copy.</returns>
        public new GetLoopbackTimeoutRequest Clone()
        {
            // Nothing is copied, because the request has no fields of its own to carry over.
            GetLoopbackTimeoutRequest clone = new GetLoopbackTimeoutRequest();
            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Creates a set response based on this request.
        /// </summary>
        /// <returns>The newly created response.</returns>
        public new SetLoopbackTimeoutResponse ToSetResponse()
        {
            // The set response has nothing to take from an empty get request, so a new default
            // response is returned.
            SetLoopbackTimeoutResponse asSet = new SetLoopbackTimeoutResponse();

            return asSet;
        }

        #endregion
    }

    /// <summary>
    /// Get Loopback Timeout 
    /// </summary>
    /// <remarks><para>
    /// This command will retrieve the timeout value used to protect a device from loopback faults.  When this timeout expires the port will shut down.  Setting the timeout to 0 disables the protection.  Units of 100ms.
    /// </para></remarks>
    public class GetLoopbackTimeoutResponse : GetLoopbackTimeoutResponseBase, IMessageResponse
    {
        public GetLoopbackTimeoutResponse()
        {
        }

        #region Non-generated code

        ushort IMessagePart.MessageID { get { return 2; } }

        /// <summary>
        /// Determines whether the specified instance is equal to another.
        /// </summary>
        /// <param name="other">The instance to compare to this.</param>
        /// <returns>True if the values are the same, false otherwise.</returns>
        public bool Equals(GetLoopbackTimeoutResponse other)
        {
            if (other == null) return false;

            return base.Equals(other);
        }
        #endregion

        #region Generated code

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override Int32 GetByteLength()
        {
            Int32 size = base.GetByteLength();
            return size;
        }


        /// <summary>
        /// Creates a deep copy of this instance.
        /// </summary>
        /// <returns>The created deep copy.</returns>
        public new GetLoopbackTimeoutResponse Clone()
        {
            GetLoopbackTimeoutResponse clone = new GetLoopbackTimeoutResponse();
            // Timeout is a UInt16 value, so copying it is enough for a full deep copy.
            clone.Timeout = this.Timeout;
            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Creates a set request based on this response.
        /// </summary>
        /// <returns>The newly created request.</returns>
        public new SetLoopbackTimeoutRequest ToSetRequest()
        {
            SetLoopbackTimeoutRequest asSet = new SetLoopbackTimeoutRequest();
            // Carries Timeout over unchanged (units of 100 ms; 0 turns protection off). A value
            // read from one device can then be written back as is.
            asSet.Timeout = this.Timeout;
            return asSet;
        }

        #endregion

    }

    /// <summary>
    /// Message 0x0002. Its converters link it to the set form, 0x0003, so tools can turn a read
    /// value into a write.
    /// </summary>
    internal class GetLoopbackTimeoutDescriptor : MessageDescriptor
    {
        public GetLoopbackTimeoutDescriptor() : base(
            typeof(GetLoopbackTimeoutRequest),
            typeof(GetLoopbackTimeoutResponse),
            0x0002,
            "GetLoopbackTimeout",
            "Get Loopback Timeout",
            "This command gets and sets the loopback failsafe timeout value",
            Categories.NetworkParams)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetLoopbackTimeoutRequest, SetLoopbackTimeoutResponse>("Set Loopback Timeout Response", 0x0003, delegate(GetLoopbackTimeoutRequest source) { return source.ToSetResponse(); }),
                };
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetLoopbackTimeoutResponse, SetLoopbackTimeoutRequest>("Set Loopback Timeout Request", 0x0003, delegate(GetLoopbackTimeoutResponse source) { return source.ToSetRequest(); }),
                };
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetLoopbackTimeout_Response_TimeoutFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetLoopbackTimeout_Response_TimeoutFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// Bound to the response base type, so it works on any class derived from
    /// GetLoopbackTimeoutResponseBase. Values are in units of 100 ms, so 50 means 5 seconds.
    /// </summary>
    internal class GetLoopbackTimeout_Response_TimeoutFieldDescriptor : FieldDescriptor<UInt16, GetLoopbackTimeoutResponseBase>
    {
        public GetLoopbackTimeout_Response_TimeoutFieldDescriptor() : base("Timeout", "Timeout", "Time to wait before automatically disabling loopback. Units of 100ms")
        {
        }
        public override UInt16 GetValue(GetLoopbackTimeoutResponseBase parent)
        {
            return parent.Timeout;
        }
        public override void SetValue(GetLoopbackTimeoutResponseBase parent, UInt16 value)
        {
            parent.Timeout = value;
        }
    }
}
