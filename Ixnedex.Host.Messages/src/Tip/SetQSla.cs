/*
 * Implements message 0x0180, which sets the SLA parameters of one OLT queue. SetQueueSlaRequest
 * takes the shape of the Get Queue SLA response (Target plus Param), and SetQueueSlaResponse takes
 * the shape of the Get request (Target only). Serialization, length and equality are delegated to
 * those bases. Sending pairs the request with a new response, and SendResult rejects a successful
 * reply whose Target differs. SetQueueSlaDescriptor describes the pair to the message framework
 * and lists its field descriptors. It also supplies converters that turn a Set request into a Get
 * response and a Set response into a Get request of message 0x017F.
 */
#region


using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Deriving from the Get response base gives the request both Target and Param, the full data a
    /// Get Queue SLA reply carries.
    /// </summary>
    public class SetQueueSlaRequest : GetQueueSlaResponseBase, IMessageRequest
    {
        #region Construction
        /// <summary>
        /// Leaves Target and Param at their defaults so that Clone and Unpack can fill them
        /// afterwards.
        /// </summary>
        public SetQueueSlaRequest()
        {
        }

        /// <summary>
        /// Target is the ID field checked against the reply; Param holds the SLA values to apply
        /// and is not compared.
        /// </summary>
        public SetQueueSlaRequest(OltQueueLabel target,
                                   SlaQueueParams param)
        {
            Target = target;
            Param = param;
        }
        #endregion Construction

        #region IMessagePart Support
        /// <summary>
        /// Explicit implementation, readable only through IMessagePart; SetQueueSlaResponse returns
        /// the same 0x0180.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 0x0180; }
        }

        #endregion IMessagePart Support

        #region Sending
        /// <summary>
        /// Does not raise error exceptions for a failed exchange, but constructing SendResult
        /// throws IDFieldMismatchException if a successful reply names another queue.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetQueueSlaResponse()));
        }

        /// <summary>
        /// TrySend plus ThrowErrorExceptions, so any error becomes an exception before the result
        /// is returned.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
                return result;
        }

        /// <summary>
        /// Same exchange with a TimeSpan timeout handed straight to OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt,
                                  TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetQueueSlaResponse(),
                           timeout));
        }

        public SendResult Send(OltCommunication olt,
                                  TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
                return result;
        }

        /// <summary>
        /// Millisecond variant of the timeout overload; the Int32 goes unchanged to
        /// OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt,
                                  Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetQueueSlaResponse(), 
                           timeoutMs));
        }

        public SendResult Send(OltCommunication olt,
                                  Int32 timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
                return result;
        }

        /// <summary>
        /// Narrows the framework result to this message's request and response types and validates
        /// the echoed ID.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            #region Construction
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only successful exchanges are checked, so a failed send never reaches the Target
                // comparison.
                if (IsSuccess)
                {
                    // Target is the single ID field. For example, a request for queue label Q1
                    // answered for Q2 throws with "Target value was Q1, is now Q2".
                    if (!Request.Target.Equals(Response.Target))
                    {
                        throw new IDFieldMismatchException(
                            String.Format("ID field mismatch! Target value was {0}, is now {1}",
                                Request.Target, Response.Target)
                        );
                    }
                }
            }
            #endregion Construction

            #region Public Properties
            /// <summary>
            /// The casts hold for results built by TrySend, which always pairs this request with a
            /// SetQueueSlaResponse.
            /// </summary>
            public new SetQueueSlaRequest Request
            {
                get { return (SetQueueSlaRequest) base.Request; }
            }

            public new SetQueueSlaResponse Response
            {
                get { return (SetQueueSlaResponse) base.Response; }
            }
            #endregion Public Properties
        }
        #endregion Sending

        #region IPackable Support
        #region Single Members
        #endregion Single Members

        #region Composite Members
        #endregion Composite Members

        /// <summary>
        /// Contributes nothing beyond the base, so the bytes written, read and counted are exactly
        /// those of the Get response base.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
                        base.Unpack(reader);
        }
        #endregion IPackable Support

        #region IHasByteLength Support
        #region Single Members
        #endregion Single Members

        #region Composite Members
        #endregion Composite Members

        public override Int32 GetByteLength()
        {
            var length = base.GetByteLength();
            return length;
        }
        #endregion IHasByteLength Support

        #region IEquatable<SetQueueSlaRequest> Support

        /// <summary>
        /// A null argument gives false; any other argument is judged by the base class comparison
        /// alone.
        /// </summary>
        public bool Equals(
            SetQueueSlaRequest other)
        {
            //Check for null.
            if (ReferenceEquals(other, null)) return false;

            //Check that fields are equal.
            return base.Equals(other);
        }

        #endregion IEquatable<SetQueueSlaRequest> Support

        #region ICloneable Support
        /// <summary>
        /// Both Target and Param go through Clone, so the copy shares neither object with the
        /// original.
        /// </summary>
        public new SetQueueSlaRequest Clone()
        {
            var result = new SetQueueSlaRequest();
            result.Target = Target.Clone();
            result.Param = Param.Clone();
            return result;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion ICloneable Support

        /// <summary>
        /// Produces the Get Queue SLA response holding the same queue and parameters; the
        /// descriptor's request converter calls this.
        /// </summary>
        public GetQueueSlaResponse ToGetResponse()
        {
            var result = new GetQueueSlaResponse();
            result.Target = Target.Clone();
                        result.Param = Param.Clone();
            return result;
        }
    }

    /// <summary>
    /// Deriving from the Get request base leaves the reply with only the Target it echoes; Clone
    /// and ToGetRequest copy nothing else.
    /// </summary>
    public class SetQueueSlaResponse : GetQueueSlaRequestBase,
                                       IMessageResponse
    {
        #region Construction
        public SetQueueSlaResponse()
        {
        }

        #endregion Construction

        #region IMessagePart support
        UInt16 IMessagePart.MessageID
        {
            get {
                                return 0x0180;
            }
        }
        #endregion IMessagePart support

        #region IPackable Support
        #region Single Members
        #endregion Single Members

        #region Composite Members
        #endregion Composite Members

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
                        base.Unpack(reader);
        }
        #endregion IPackable Support

        #region IHasByteLength Support
        #region Single Members
        #endregion Single Members

        #region Composite Members
        #endregion Composite Members

        public override Int32 GetByteLength()
        {
            var length = base.GetByteLength();
            return length;
        }
        #endregion IHasByteLength Support

        #region IEquatable<SetQueueSlaResponse> Support
        public bool Equals(SetQueueSlaResponse other)
        {
            //Check for null.
            if (ReferenceEquals(other, null)) return false;

            //Check that fields are equal.
            return base.Equals(other);
        }
        #endregion IEquatable<SetQueueSlaResponse> Support

        #region ICloneable Support
        /// <summary>
        /// Copies only Target, the value SendResult compares.
        /// </summary>
        public new SetQueueSlaResponse Clone()
        {
            var result = new SetQueueSlaResponse();
            result.Target = Target.Clone();   return result;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion ICloneable Support

        /// <summary>
        /// Gives a Get Queue SLA request for the same queue; the descriptor's response converter
        /// calls this.
        /// </summary>
        public GetQueueSlaRequest ToGetRequest()
        {
            var result = new GetQueueSlaRequest();
            result.Target = Target.Clone();
            return result;
        }
    }

    /// <summary>
    /// Passes the framework the request and response types, message ID 0x0180, a short name, a
    /// display name, a description and the SlaControl category.
    /// </summary>
    internal class SetQueueSlaDescriptor : MessageDescriptor
    {
        public SetQueueSlaDescriptor()
            : base(
                typeof (SetQueueSlaRequest),
                typeof (SetQueueSlaResponse),
                0x0180,
                "SetQueueSla",
                "Set Queue SLA",
                "Manage per-queue SLA parameters",
                Categories.SlaControl
            )
        {
        }

        /// <summary>
        /// Each read builds a new array holding one converter, which maps a Set request to a Get
        /// Queue SLA Response of message 0x017F.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                    {
                        new MessageConverter<SetQueueSlaRequest, 
                                                GetQueueSlaResponse>(
                                                    "Get Queue SLA Response",
                                                    0x017F,
                                                    ToGetResponse)
                    };
            }
        }

        /// <summary>
        /// Mirror of RequestConverters: each read builds one new converter that maps a Set reply to
        /// a Get Queue SLA Request of 0x017F.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
        get
            {
                return new IMessageConverter[]
                    {
                        new MessageConverter<SetQueueSlaResponse, 
                                                GetQueueSlaRequest>(
                                                    "Get Queue SLA Request",
                                                    0x017F,
                                                    ToGetRequest)
                    };
            }
        }

        /// <summary>
        /// Static adapters that let the converters take a method group; each forwards to the
        /// instance method on the source, which clones the relevant fields.
        /// </summary>
        private static GetQueueSlaResponse ToGetResponse(
                                                SetQueueSlaRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetQueueSlaRequest ToGetRequest(
                                                SetQueueSlaResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Lists the ID field first, then Param; the result is identical to GetRequestFields
        /// because the request carries every field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                       {
                          // Request - Members
                           // Request - ID Field Members
                           new GetQueueSla_IDField_TargetFieldDescriptor(),

                           // Request Field Members 
                           new GetQueueSla_Response_ParamFieldDescriptor(),

                       };
        }

        /// <summary>
        /// Target alone identifies the message; it is the same field SendResult compares.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                       {
                          // Request - ID Field Members
                           new GetQueueSla_IDField_TargetFieldDescriptor(),
                       };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                       {
                          // Request - Members
                           // Request - ID Field Members
                           new GetQueueSla_IDField_TargetFieldDescriptor(),

                           // Request Field Members 
                           new GetQueueSla_Response_ParamFieldDescriptor(),

                       };
        }

        /// <summary>
        /// The reply lists only the ID field, matching a response class that holds Target alone.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                       {
                           // Response - Id Field Members
                          new GetQueueSla_IDField_TargetFieldDescriptor(),

                       };
        }
    }
}
