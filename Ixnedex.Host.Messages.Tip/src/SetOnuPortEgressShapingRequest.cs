using System;
using System.IO;

using Utilities;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Message class for Tip Set ONU port egress shaping request messages
    /// </summary>
    public sealed class SetOnuPortEgressShapingRequest : PackableBase, IMessageRequest, IEquatable<SetOnuPortEgressShapingRequest>
    {
        #region Fields
        private TaggedLabelBase target;
        private OnuEgressShapingParams param;
        #endregion

        #region Construction
        /// <summary>
        /// Creates a new instance of the SetOnuPortEgressShapingRequest class
        /// </summary>
        public SetOnuPortEgressShapingRequest()
        {
            // Starts with an unknown label so a default-built message never holds a null target,
            // which Equals, Pack and GetByteLength would dereference.
            target = new TaggedLabelUnknown();
            // Param is never null from construction on; Unpack fills this instance in place
            // instead of replacing it.
            param = new OnuEgressShapingParams();
        }

        /// <overloads>
        /// Creates a new instance of the SetOnuPortEgressShapingRequest class
        /// </overloads>
        /// <summary>
        /// Creates a new instance of the SetOnuPortEgressShapingRequest class and initializes the messages fields
        /// </summary>
        /// <param name="target">The initial value of target</param>
        /// <param name="param">The initial value of param</param>
        public SetOnuPortEgressShapingRequest(TaggedLabelBase target, OnuEgressShapingParams param): this()
        {
            // Goes through the property setters so a null argument throws ArgumentNullException
            // instead of being stored.
            this.Target = target;
            this.Param = param;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Accesses the underlying target field
        /// </summary>
        /// <value>The value of the target field</value>
        public TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                // Every member dereferences Target without a check, so null is refused here rather
                // than failing later.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                target = value;
            }
        }

        /// <summary>
        /// Accesses the underlying param field
        /// </summary>
        /// <value>The value of the param field</value>
        public OnuEgressShapingParams Param
        {
            get { return param; }
            set
            {
                // Same rule as Target: Equals, Pack, Clone and ToGetResponse all assume Param is
                // set.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                param = value;
            }
        }
        #endregion

        /// <summary>
        /// Gets the message ID of this message part
        /// </summary>
        ushort IMessagePart.MessageID
        { get { return 202; } }

        #region Network Send Methods
        /// <overloads>
        /// Sends this message to an OLT and waits for a response
        /// </overloads>
        /// <summary>
        /// Sends this message to an OLT using the default timeout and waits for a response
        /// </summary>
        /// <param name="olt">The OltCommunication instance to use for sending the message</param>
        /// <returns>A SendResult object containing the result of the send operation</returns>
        /// <remarks>In the case of an error, the returned SendResult's Error field will be non-null</remarks>
        public SendResult Send(OltCommunication olt)
        {
            // The empty response instance is the object the reply is unpacked into; SendResult
            // then checks that the reply addressed the same target.
            return new SendResult(olt.Send(this, new SetOnuPortEgressShapingResponse()));
        }
        /// <summary>
        /// Sends this message to an OLT using the supplied timeout and waits for a response
        /// </summary>
        /// <param name="olt">The OltCommunication instance to use for sending the message</param>
        /// <param name="timeout">A TimeSpan representing the send timeout to use</param>
        /// <returns>A SendResult object containing the result of the send operation</returns>
        /// <remarks>In the case of an error, the returned SendResult's Error field will be non-null</remarks>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuPortEgressShapingResponse(), timeout));
        }
        /// <summary>
        /// Sends this message to an OLT using the supplied timeout and waits for a response
        /// </summary>
        /// <param name="olt">The OltCommunication instance to use for sending the message</param>
        /// <param name="timeoutMs">An integer representing the send timeout to use, in milliseconds</param>
        /// <returns>A SendResult object containing the result of the send operation</returns>
        /// <remarks>In the case of an error, the returned SendResult's Error field will be non-null</remarks>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuPortEgressShapingResponse(), timeoutMs));
        }
        #endregion

        /// <summary>
        /// Determines if this message is identical to another message
        /// </summary>
        /// <param name="other">The message to compare to this instance</param>
        /// <returns>True if the value of the supplied message is equal to this message, otherwise false</returns>
        /// <remarks>A null reference is never equal to an instance</remarks>
        public bool Equals(SetOnuPortEgressShapingRequest other)
        {
            // A null other gives false instead of a NullReferenceException, as the remarks
            // promise.
            if (other == null)
            {
                return false;
            }
            else
            {
                return
                    this.Target.Equals(other.Target) &&
                    this.Param.Equals(other.Param);
            }
        }

        /// <summary>
        /// Packs this request into binary
        /// </summary>
        /// <param name="writer">The writer to write the bytes to</param>
        public override void Pack(BinaryWriter writer)
        {
            // Field order on the wire is target, then parameters; Unpack must read in the same
            // order or the parameter bytes are misread.
            this.Target.Pack(writer);
            this.Param.Pack(writer);
        }

        /// <summary>
        /// Unpacks this request from binary
        /// </summary>
        /// <param name="reader">The reader to read the bytes from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Target is replaced, not unpacked in place, because the concrete label subtype is
            // only known once its bytes are read, so StaticUnpack picks it.
            this.Target = TaggedLabelBase.StaticUnpack(reader);
            // Unlike Target, Param keeps its instance and overwrites its contents.
            this.Param.Unpack(reader);
        }

        /// <summary>
        /// Determines the byte length of an unpacked request
        /// </summary>
        /// <returns>The number of bytes in this request</returns>
        public int GetByteLength()
        {
            var length = 0;
            // The total is the sum of the two packed parts, so it must change together with Pack.
            length += this.Target.GetByteLength();
            length += this.Param.GetByteLength();
            return length;
        }

        /// <summary>
        /// Creates a deep copy of this request
        /// </summary>
        /// <returns>A new SetOnuPortEgressShapingRequest instance that contains the same values as this instance</returns>
        public SetOnuPortEgressShapingRequest Clone()
        {
            var copy = new SetOnuPortEgressShapingRequest();

            // Clone returns the base type, so the cast is needed; copying keeps later edits to the
            // copy off this request.
            copy.Target = (TaggedLabelBase)this.Target.Clone();
            copy.Param = this.Param.Clone();

            return copy;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Constructs a request for the corresponding get message with the same top level fields
        /// </summary>
        /// <returns>GetOnuPortEgressShapingResponse</returns>
        public GetOnuPortEgressShapingResponse ToGetResponse()
        {
            // A set request carries the same target and parameters as a get response, which is why
            // the conversion copies both fields.
            var request = new GetOnuPortEgressShapingResponse();

            request.Target = (TaggedLabelBase)this.Target.Clone();
            request.Param = this.Param.Clone();

            return request;
        }

        /// <summary>
        /// The result of a send operation with this message
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // A reply for a different target is refused with an exception instead of being
                // returned as a success; failed sends skip the check, since they may have no
                // usable response.
                if (this.IsSuccess && !this.Request.Target.Equals(this.Response.Target))
                {
                    throw new IDFieldMismatchException(
                        String.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target));
                }
            }

            /// <summary>
            /// Gets the message that was used for this send operation
            /// </summary>
            public new SetOnuPortEgressShapingRequest Request
            { get { return (SetOnuPortEgressShapingRequest)base.Request; } }

            /// <summary>
            /// Gets the response to the send operation
            /// </summary>
            public new SetOnuPortEgressShapingResponse Response
            { get { return (SetOnuPortEgressShapingResponse)base.Response; } }
        }
    }    
}
