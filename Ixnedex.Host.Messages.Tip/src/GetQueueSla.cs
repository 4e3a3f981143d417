/*
 * Defines message 0x17F, which asks for the SLA parameters of one queue. The request carries an
 * OltQueueLabel target, and the reply echoes that target followed by an SlaQueueParams block. Send
 * wraps the framework result in a SendResult that, on success, throws IDFieldMismatchException
 * when the echoed target differs from the one sent. ToSetRequest and ToSetResponse copy these
 * values into the 0x180 set-message types, and the descriptor publishes them as converters so that
 * a read can become a write. The descriptor's field accessors also serve the 0x180 types, because
 * both message pairs share the Target and Param fields.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    #region Request

    public sealed class GetQueueSlaRequest : PackableBase, IMessageRequest, IEquatable<GetQueueSlaRequest>
    {
        #region Fields
        /// <summary>
        /// Never null: created in the constructor and guarded by the setter.
        /// </summary>
        private OltQueueLabel target;
        #endregion
        #region Constructors
        public GetQueueSlaRequest()
        {
            target = new OltQueueLabel();
        }

        /// <summary>
        /// Chains to this() and then assigns through the setter, so a null target throws
        /// ArgumentNullException and the default label is discarded.
        /// </summary>
        public GetQueueSlaRequest(OltQueueLabel target)
            : this()
        {
            this.Target = target;
        }
        #endregion
        #region Properties

        public OltQueueLabel Target { get { return target; } set { if (value == null) throw new ArgumentNullException(); target = value; } }

        /// <summary>
        /// Same ID as GetQueueSlaResponse and GetQueueSlaDescriptor.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 0x17F; }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Typed wrapper over the framework result that also validates Target, the ID field listed
        /// by the descriptor's GetIDFields.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The check runs inside the constructor, so a mismatch surfaces as an exception
                // from Send rather than as a returned result. When the send did not succeed, the
                // targets are not compared.
                if (IsSuccess && !this.Request.Target.Equals(this.Response.Target))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
            }

            public new GetQueueSlaRequest Request
            {
                get { return (GetQueueSlaRequest)base.Request; }
            }

            public new GetQueueSlaResponse Response
            {
                get { return (GetQueueSlaResponse)base.Response; }
            }
        }

        /// <summary>
        /// The overloads differ only in the timeout forwarded to OltCommunication.Send; each passes
        /// a new GetQueueSlaResponse and wraps the result, which can throw as SendResult describes.
        /// </summary>
        public GetQueueSlaRequest.SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetQueueSlaResponse()));
        }

        public GetQueueSlaRequest.SendResult Send(OltCommunication olt, System.TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetQueueSlaResponse(), timeout));
        }

        public GetQueueSlaRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetQueueSlaResponse(), timeoutMs));
        }

        public bool Equals(GetQueueSlaRequest other)
        {
            if (other == null) return false;
            return (Target.Equals(other.Target));
        }

        /// <summary>
        /// The request body is just the packed target; Unpack reads it back the same way, and
        /// GetByteLength reports the target's own length.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            Target.Unpack(reader);
        }

        public int GetByteLength()
        {
            int len = 0;
            len += Target.GetByteLength();
            return len;
        }

        public GetQueueSlaRequest Clone()
        {
            var instance = new GetQueueSlaRequest();
            // Copies the target with Clone() instead of sharing the reference.
            instance.Target = Target.Clone();
            return instance;
        }
        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Builds the matching 0x180 reply from this request, giving it a cloned target; the
        /// descriptor exposes this method as a request converter.
        /// </summary>
        public SetQueueSlaResponse ToSetResponse()
        {
            var response = new SetQueueSlaResponse();
            response.Target = this.Target.Clone();
            return response;
        }

        #endregion
    }
    #endregion
    #region Response

    /// <summary>
    /// Reply to 0x17F: the queue target followed by its SLA parameters.
    /// </summary>
    public sealed class GetQueueSlaResponse : PackableBase, IMessageResponse, IEquatable<GetQueueSlaResponse>
    {
        #region Fields
        private OltQueueLabel target;
        private SlaQueueParams param;
        #endregion
        #region Constructors
        public GetQueueSlaResponse()
        {
            target = new OltQueueLabel();
            param = new SlaQueueParams();
        }
        #endregion
        #region Properties

        public OltQueueLabel Target { get { return target; } set { if (value == null) throw new ArgumentNullException(); target = value; } }
        public SlaQueueParams Param { get { return param; } set { if (value == null) throw new ArgumentNullException(); param = value; } }

        UInt16 IMessagePart.MessageID
        {
            get { return 0x17F; }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Creates a duplicate message request based off this response message.
        /// Useful if you want to read some values from the OLT and write
        /// them back on it later.
        /// </summary>
        public SetQueueSlaRequest ToSetRequest()
        {
            // Both parts are cloned, so editing the new request does not touch this response's
            // Target or Param objects.
            var request = new SetQueueSlaRequest();
            request.Target = this.Target.Clone();
            request.Param = this.Param.Clone();
            return request;
        }

        public bool Equals(GetQueueSlaResponse other)
        {
            if (other == null) return false;
            // Equal only when both the target and the parameters compare equal.
            return (Target.Equals(other.Target) && Param.Equals(other.Param));
        }

        public override void Pack(BinaryWriter writer)
        {
            // Order matters: the target comes first, then the parameters, and Unpack must read
            // them in the same order for the reply to parse.
            Target.Pack(writer);
            Param.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            Target.Unpack(reader);
            Param.Unpack(reader);
        }

        public int GetByteLength()
        {
            int len = 0;
            // Sum of both parts, matching what Pack writes; a 6-byte target and 20-byte parameters
            // would give 26.
            len += Target.GetByteLength();
            len += Param.GetByteLength();
            return len;
        }

        public GetQueueSlaResponse Clone()
        {
            var instance = new GetQueueSlaResponse();
            // The copies go through the setters, which reject null.
            instance.Target = Target.Clone();
            instance.Param = Param.Clone();
            return instance;
        }
        object ICloneable.Clone() { return Clone(); }

        #endregion
    }
    #endregion
    /// <summary>
    /// Publishes 0x17F under the SlaControl category, with its ID, request and response fields and
    /// its converters to the 0x180 message.
    /// </summary>
    sealed class GetQueueSlaDescriptor : MessageDescriptor
    {
        #region Properties
        public override Type RequestType { get { return typeof(GetQueueSlaRequest); } }
        public override Type ResponseType { get { return typeof(GetQueueSlaResponse); } }
        public override ushort MessageID { get { return 0x17F; } }

        public override string ShortName { get { return "GetQueueSla"; } }
        public override string LongName { get { return "Get Queue SLA"; } }
        public override string Description { get { return "Manage per-queue SLA parameters"; } }

        public override ICategory Category { get { return Categories.SlaControl; } }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each enumeration builds a fresh array and yields its single converter lazily
                // through the iterator. The 0x180 given here is the MessageID that
                // SetQueueSlaRequest reports.
                IMessageConverter[]
                    set =
                    {
new MessageConverter<GetQueueSlaRequest, SetQueueSlaResponse>("To Set Queue SLA Response", 0x180, ToSetResponse),
                    };

                foreach (IMessageConverter converter in set)
                {
                    yield return converter;
                }
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Turns a reply into a SetQueueSlaRequest, so values read from the OLT can be
                // edited and sent back as message 0x180.
                IMessageConverter[]
                    set =
                    {
new MessageConverter<GetQueueSlaResponse, SetQueueSlaRequest>("To Set Queue SLA Request", 0x180, ToSetRequest),
                    };

                foreach (IMessageConverter converter in set)
                {
                    yield return converter;
                }
            }
        }

        /// <summary>
        /// Converter method for GetQueueSlaRequest.ToSetResponse
        /// </summary>
        private static SetQueueSlaResponse ToSetResponse(GetQueueSlaRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Converter method for GetQueueSlaResponse.ToSetRequest
        /// </summary>
        private static SetQueueSlaRequest ToSetRequest(GetQueueSlaResponse source)
        {
            return source.ToSetRequest();
        }

        #endregion
        #region Methods

        /// <summary>
        /// All fields of the message pair: Target and Param.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] descriptors = new IFieldDescriptor[]
            {
new TargetIDFieldDescriptor(), 
new ParamResponseFieldDescriptor()
            };
            return descriptors;
        }

        /// <summary>
        /// Target is the ID field, the one that SendResult compares between request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] descriptors = new IFieldDescriptor[]
            {
new TargetIDFieldDescriptor()
            };
            return descriptors;
        }

        /// <summary>
        /// Requests carry only Target, while replies carry Target and Param.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] descriptors = new IFieldDescriptor[]
            {
new TargetIDFieldDescriptor()
            };
            return descriptors;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] descriptors = new IFieldDescriptor[]
            {
new TargetIDFieldDescriptor(), 
new ParamResponseFieldDescriptor()
            };
            return descriptors;
        }
        #endregion

        #region Request Fields

        /// <summary>
        /// Accessor for Target, shared by four message types: both GetQueueSla classes and both
        /// SetQueueSla classes. Each branch tests one type in turn, and any other parent throws
        /// ArgumentException.
        /// </summary>
        private class TargetIDFieldDescriptor : FieldDescriptor<OltQueueLabel>
        {
            #region Properties

            public override String ShortName { get { return "Target"; } }
            public override String LongName { get { return "Target"; } }
            public override String Description { get { return "OLT queue to manage"; } }

            #endregion
            #region Methods

            public override OltQueueLabel GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (typeof(GetQueueSlaRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetQueueSlaRequest)parent).Target;
                }
                if (typeof(GetQueueSlaResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetQueueSlaResponse)parent).Target;
                }
                if (typeof(SetQueueSlaRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetQueueSlaRequest)parent).Target;
                }
                if (typeof(SetQueueSlaResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetQueueSlaResponse)parent).Target;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes through each type's Target setter, so a null value throws
            /// ArgumentNullException.
            /// </summary>
            public override void SetValue(Object parent, OltQueueLabel value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (typeof(GetQueueSlaRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetQueueSlaRequest)parent).Target = value;
                    return;
                }
                if (typeof(GetQueueSlaResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetQueueSlaResponse)parent).Target = value;
                    return;
                }
                if (typeof(SetQueueSlaRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetQueueSlaRequest)parent).Target = value;
                    return;
                }
                if (typeof(SetQueueSlaResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetQueueSlaResponse)parent).Target = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            #endregion
        }
        #endregion
        #region Response Fields

        /// <summary>
        /// Param exists only on GetQueueSlaResponse and SetQueueSlaRequest, the two types that
        /// carry SLA values, so only those are accepted as parents.
        /// </summary>
        private class ParamResponseFieldDescriptor : FieldDescriptor<SlaQueueParams>
        {
            #region Properties

            public override String ShortName { get { return "Param"; } }
            public override String LongName { get { return "Param"; } }
            public override String Description { get { return "SLA parameters"; } }

            #endregion
            #region Methods

            public override SlaQueueParams GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (typeof(GetQueueSlaResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetQueueSlaResponse)parent).Param;
                }
                if (typeof(SetQueueSlaRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetQueueSlaRequest)parent).Param;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Null values are rejected by the Param setters reached here.
            /// </summary>
            public override void SetValue(Object parent, SlaQueueParams value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (typeof(GetQueueSlaResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetQueueSlaResponse)parent).Param = value;
                    return;
                }
                if (typeof(SetQueueSlaRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetQueueSlaRequest)parent).Param = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            #endregion
        }
        #endregion
    }
}
