using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Loop detect change. It carries the target and the new parameters, and the reply echoes only
    /// the target.
    /// </summary>
    public sealed class SetOnuLoopDetectRequest : PackableBase, IMessageRequest, IEquatable<SetOnuLoopDetectRequest>
    {
        #region Constructors
        public SetOnuLoopDetectRequest()
            : base()
        {
            target = new TaggedLabelUnknown();
            param = new OnuLoopDetectParam();
        }

        /// <summary>
        /// Both values go through the setters, so either one being null throws
        /// ArgumentNullException.
        /// </summary>
        public SetOnuLoopDetectRequest(TaggedLabelBase target, OnuLoopDetectParam param)
            : this()
        {
            Target = target;
            Param = param;
        }
        #endregion

        #region Properties
        private TaggedLabelBase target;
        public TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                target = value; 
            }
        }
        private OnuLoopDetectParam param;
        public OnuLoopDetectParam Param
        {
            get { return param; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                param = value; 
            }
        }
        #endregion

        #region Sending
        /// <summary>
        /// Sends this message to the ONU 
        /// </summary>
        /// <param name="olt">The OLT that will transmit this message over the wire.</param>
        /// <returns>A SendResult object with the result of this transaction.</returns>
        public SendResult Send(OltCommunication olt)
        {
            var response = new SetOnuLoopDetectResponse();
            return new SendResult(olt.Send(this, response));
        }

        /// <summary>
        /// Sends this message to the ONU 
        /// </summary>
        /// <param name="olt">The OLT that will transmit this message over the wire.</param>
        /// <param name="timeout">The amount of time to wait for a response to this packet.</param>
        /// <returns>A SendResult object with the result of this transaction.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var response = new SetOnuLoopDetectResponse();
            return new SendResult(olt.Send(this, response, timeout));
        }

        /// <summary>
        /// Sends this message to the ONU 
        /// </summary>
        /// <param name="olt">The OLT that will transmit this message over the wire.</param>
        /// <param name="timeoutMs">The amount of time in milliseconds to wait for a response to this packet.</param>
        /// <returns>A SendResult object with the result of this transaction.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var response = new SetOnuLoopDetectResponse();
            return new SendResult(olt.Send(this, response, timeoutMs));
        }

        /// <summary>
        /// Sending result class.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            #region Constructors
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The check is made only on success, because Response may be null after a failure.
                // A reply for another target throws IDFieldMismatchException.
                if (IsSuccess && !Request.Target.Equals(Response.Target))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                }
            }
            #endregion

            #region Properties
            /// <summary>
            /// Gets the request portion of a SendResult.
            /// </summary>
            public new SetOnuLoopDetectRequest Request { get { return (SetOnuLoopDetectRequest)base.Request; } }

            /// <summary>
            /// Gets the response portion of a SendResult (may be null if the send fails).
            /// </summary>
            public new SetOnuLoopDetectResponse Response { get { return (SetOnuLoopDetectResponse)base.Response; } }
            #endregion
        }
        #endregion

        #region IEquatable<IMessagePart> Members
        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        /// <param name="other">The object to compare with the current object. </param>
        public bool Equals(SetOnuLoopDetectRequest other)
        {
            if (other == null)
            {
                return false;
            }

            if (!Target.Equals(other.Target))
            {
                return false;
            }
            if (!Param.Equals(other.Param))
            {
                return false;
            }

            return true;
        }
        #endregion

        #region PackableBase Members

        /// <summary>
        /// Writes this object using a .NET BinaryWriter.
        /// </summary>
        /// <param name="writer">The .NET BinaryWriter object to use.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The order is target, then parameters. Unpack and GetByteLength have to match it.
            Target.Pack(writer);  
            Param.Pack(writer);  
        }

        /// <summary>
        /// Reads this object using a .NET BinaryReader.
        /// </summary>
        /// <param name="reader">The .NET BinaryReader object to use.</param>
        public override void Unpack(BinaryReader reader)
        {
            Target = TaggedLabelBase.StaticUnpack(reader);
            // Target is replaced with the label StaticUnpack creates, while Param is unpacked into
            // the existing object.
            Param.Unpack(reader);
        }

        #endregion

        #region IByteLength Members
        /// <summary>
        /// Returns the number of bytes this object will require when it is written to a .NET BinaryWriter.
        /// </summary>
        /// <returns>The length of this object in a raw byte array format.</returns>
        public int GetByteLength()
        {
            int size = 0;
            size += Target.GetByteLength();  
            size += Param.GetByteLength();  
            return size;
        }

        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Shared with SetOnuLoopDetectResponse. It is the ID the Get descriptor's converters name.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x1BB; } }

        #endregion

        #region ICloneable Members

        public SetOnuLoopDetectRequest Clone()
        {
            SetOnuLoopDetectRequest message = new SetOnuLoopDetectRequest();

            message.Target = (TaggedLabelBase)Target.Clone();
            message.Param = (OnuLoopDetectParam)Param.Clone();

            return message;
        }
        object ICloneable.Clone() { return Clone(); }
        #endregion

        #region Response Convert Helpers

        /// <summary>
        /// Builds the Get response that would report these settings. Both values are cloned.
        /// </summary>
        public GetOnuLoopDetectResponse ToGetResponse()
        {
            GetOnuLoopDetectResponse result = new GetOnuLoopDetectResponse();

            result.Target = (TaggedLabelBase)Target.Clone();
            result.Param = (OnuLoopDetectParam)Param.Clone();

            return result;
        }

        #endregion
    }
}
