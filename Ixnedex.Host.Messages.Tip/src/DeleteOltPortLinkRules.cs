/*
 * Defines the delete-rules message for OLT port/link rules, with message ID 0x191. It has three
 * parts: a request that carries a Target label and a rule-parameter body, a response that carries
 * only Target, and a descriptor that registers both with the message framework. A caller builds
 * the request and calls Send with an OltCommunication. Send returns a SendResult that, on success,
 * checks that the response echoes the request's Target. Pack, Unpack and GetByteLength must agree
 * on field order. The descriptor supplies field accessors and converters that copy Target (and
 * Param) into the matching Get and Set messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request half of message 0x191. Target and Param are never null, because the default
    /// constructor fills both and both setters reject null.
    /// </summary>
    public sealed class DeleteOltPortLinkRulesRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeleteOltPortLinkRulesRequest>
    {
        /// <summary>
        /// Label that identifies the port or link. It starts as a TaggedLabelUnknown until it is
        /// assigned or unpacked.
        /// </summary>
        private TaggedLabelBase target;
        /// <summary>
        /// Rule-parameter body. It is created empty here and filled in place by Unpack.
        /// </summary>
        private OltGlobalRuleParams param;

        /// <summary>
        /// Clone uses this constructor, and it is the starting point for Unpack. Both fields get
        /// non-null values, so Pack, Equals and GetByteLength work before any assignment.
        /// </summary>
        public DeleteOltPortLinkRulesRequest()
        {
            target = new TaggedLabelUnknown();
            param = new OltGlobalRuleParams();
        }

        /// <summary>
        /// Chains to the default constructor, then assigns through the property setters. A null
        /// argument therefore throws ArgumentNullException instead of being stored.
        /// </summary>
        public DeleteOltPortLinkRulesRequest(
            TaggedLabelBase target,
            OltGlobalRuleParams param)
            : this()
        {
            Target = target;
            Param = param;
        }

        public TaggedLabelBase Target
        {
            get
            {
                return target;
            }
            set
            {
                // Rejecting null lets Pack, Equals, Clone and GetByteLength dereference Target
                // without checks.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                target = value;
            }
        }

        public OltGlobalRuleParams Param
        {
            get
            {
                return param;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                param = value;
            }
        }

        /// <summary>
        /// Must equal the MessageID reported by DeleteOltPortLinkRulesResponse and
        /// DeleteOltPortLinkRulesDescriptor, which is 0x191 in all three.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x191;
            }
        }

        /// <summary>
        /// Sends this request through olt with a fresh response object to be filled, then wraps the
        /// framework result. The three overloads differ only in the timeout argument they forward
        /// to olt.Send.
        /// </summary>
        public SendResult Send(
            OltCommunication olt)
        {
            return new SendResult(olt.Send(this,new DeleteOltPortLinkRulesResponse()));
        }

        public SendResult Send(
            OltCommunication olt,
             TimeSpan timeout)
        {
            return new SendResult(olt.Send(this,new DeleteOltPortLinkRulesResponse(),timeout));
        }

        public SendResult Send(
            OltCommunication olt,
            int timeoutMs)
        {
            return new SendResult(olt.Send(this,new DeleteOltPortLinkRulesResponse(),timeoutMs));
        }

        /// <summary>
        /// Typed view of SendMessageResponse whose constructor also checks that the Target IDs
        /// match.
        /// </summary>
        public sealed class SendResult
            : SendMessageResponse
        {
            internal SendResult(
                SendMessageResponse result)
                : base(result)
            {
                // After a successful exchange, the response must name the same Target as the
                // request. If it does not, the constructor throws IDFieldMismatchException, so
                // Send throws instead of returning a result. When IsSuccess is false, the check is
                // skipped.
                if (IsSuccess && !Request.Target.Equals(Response.Target))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}",Request.Target,Response.Target));
                }
            }

            /// <summary>
            /// This cast, and the Response cast below, rely on the result coming from one of the
            /// Send overloads above. Those overloads pass this request type and a new
            /// DeleteOltPortLinkRulesResponse.
            /// </summary>
            public new DeleteOltPortLinkRulesRequest Request
            {
                get
                {
                    return (DeleteOltPortLinkRulesRequest)base.Request;
                }
            }

            public new DeleteOltPortLinkRulesResponse Response
            {
                get
                {
                    return (DeleteOltPortLinkRulesResponse)base.Response;
                }
            }
        }

        /// <summary>
        /// Returns false for null. Otherwise both Target and Param must be equal by their own
        /// Equals.
        /// </summary>
        public bool Equals(DeleteOltPortLinkRulesRequest other)
        {
            if (other == null)
            {
                return false;
            }
            return Target.Equals(other.Target)&&Param.Equals(other.Param);
        }

        /// <summary>
        /// Wire order is Target, then Param. Unpack must read in the same order, and GetByteLength
        /// must count the same fields.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
            Param.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Replaces Target with the label that StaticUnpack builds from the stream, instead of
            // filling the existing object. Param, by contrast, is read into the existing instance
            // on the next line.
            Target = TaggedLabelBase.StaticUnpack(reader);
            Param.Unpack(reader);
        }

        /// <summary>
        /// Sum of the two parts' encoded lengths. For example, a 6-byte Target and a 10-byte Param
        /// give 16.
        /// </summary>
        public int GetByteLength()
        {
            int ar = 0;
            ar += Target.GetByteLength();
            ar += Param.GetByteLength();
            return ar;
        }

        /// <summary>
        /// The copy gets its own cloned Target and Param rather than sharing them with this
        /// instance. Both are assigned through the setters, so the non-null rule holds.
        /// </summary>
        public DeleteOltPortLinkRulesRequest Clone()
        {
            var ar = new DeleteOltPortLinkRulesRequest();
            ar.Target = (TaggedLabelBase)Target.Clone();
            ar.Param = Param.Clone();
            return ar;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds a Get response from clones of this request's Target and Param. The descriptor's
        /// request converter uses it.
        /// </summary>
        public GetOltPortLinkRulesResponse ToGetResponse()
        {
            var ar = new GetOltPortLinkRulesResponse();
            ar.Target = (TaggedLabelBase)Target.Clone();
            ar.Param = Param.Clone();
            return ar;
        }

        /// <summary>
        /// Same copying as ToGetResponse, but produces a Set request.
        /// </summary>
        public SetOltPortLinkRulesRequest ToSetRequest()
        {
            var ar = new SetOltPortLinkRulesRequest();
            ar.Target = (TaggedLabelBase)Target.Clone();
            ar.Param = Param.Clone();
            return ar;
        }
    }

    /// <summary>
    /// Response half of message 0x191. It carries only Target, which SendResult compares with the
    /// request's Target.
    /// </summary>
    public sealed class DeleteOltPortLinkRulesResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeleteOltPortLinkRulesResponse>
    {
        private TaggedLabelBase target;

        /// <summary>
        /// Sets a TaggedLabelUnknown so Target is non-null even before Unpack runs.
        /// </summary>
        public DeleteOltPortLinkRulesResponse()
        {
            target = new TaggedLabelUnknown();
        }

        public TaggedLabelBase Target
        {
            get
            {
                return target;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                target = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x191;
            }
        }

        /// <summary>
        /// Equal when other is non-null and its Target equals this one's.
        /// </summary>
        public bool Equals(DeleteOltPortLinkRulesResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return Target.Equals(other.Target);
        }

        /// <summary>
        /// Only Target goes on the wire, so GetByteLength is just the label's length.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }

        /// <summary>
        /// Target is replaced by the label StaticUnpack returns.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            Target = TaggedLabelBase.StaticUnpack(reader);
        }

        public int GetByteLength()
        {
            int ar = 0;
            ar += Target.GetByteLength();
            return ar;
        }

        /// <summary>
        /// The copy gets a cloned label, so it does not share Target with this instance.
        /// </summary>
        public DeleteOltPortLinkRulesResponse Clone()
        {
            var ar = new DeleteOltPortLinkRulesResponse();
            ar.Target = (TaggedLabelBase)Target.Clone();
            return ar;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds a Get request holding a clone of Target. The descriptor's response converter uses
        /// it.
        /// </summary>
        public GetOltPortLinkRulesRequest ToGetRequest()
        {
            var ar = new GetOltPortLinkRulesRequest();
            ar.Target = (TaggedLabelBase)Target.Clone();
            return ar;
        }

        /// <summary>
        /// Same as ToGetRequest, but produces a Set response.
        /// </summary>
        public SetOltPortLinkRulesResponse ToSetResponse()
        {
            var ar = new SetOltPortLinkRulesResponse();
            ar.Target = (TaggedLabelBase)Target.Clone();
            return ar;
        }
    }

    /// <summary>
    /// Describes message 0x191 to the framework: its types, names and category. It also provides
    /// converters to the related Get and Set messages, and field accessors that read and write
    /// Target and Param without knowing the concrete message class.
    /// </summary>
    internal sealed class DeleteOltPortLinkRulesDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get
            {
                return typeof(DeleteOltPortLinkRulesRequest);
            }
        }

        public override Type ResponseType
        {
            get
            {
                return typeof(DeleteOltPortLinkRulesResponse);
            }
        }

        /// <summary>
        /// Must match the MessageID that the request and response classes report.
        /// </summary>
        public override ushort MessageID
        {
            get
            {
                return 0x191;
            }
        }

        public override string ShortName
        {
            get
            {
                return @"DeleteOltPortLinkRules";
            }
        }

        public override string LongName
        {
            get
            {
                return "Delete OLT Port/Link Rules";
            }
        }

        public override string Description
        {
            get
            {
                return @"Manage OLT rules per port/link";
            }
        }

        /// <summary>
        /// Same category as SetOltPortLinkRulesDescriptor.
        /// </summary>
        public override ICategory Category
        {
            get
            {
                return Categories.Classification;
            }
        }

        /// <summary>
        /// Each converter wraps one of the private static helpers below. The 0x0190 entry matches
        /// the MessageID that SetOltPortLinkRulesDescriptor reports. A new array and new converter
        /// objects are built on every read.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<DeleteOltPortLinkRulesRequest, GetOltPortLinkRulesResponse>(
                        @"To Get OLT Port/Link Rules Response",
                        0x018f,
                        new MessagePartConverter<DeleteOltPortLinkRulesRequest, GetOltPortLinkRulesResponse>(ToGetResponse)
                    ),
                    new MessageConverter<DeleteOltPortLinkRulesRequest, SetOltPortLinkRulesRequest>(
                        @"To Set OLT Port/Link Rules Request",
                        0x0190,
                        new MessagePartConverter<DeleteOltPortLinkRulesRequest, SetOltPortLinkRulesRequest>(ToSetRequest)
                    ),
                };
            }
        }

        /// <summary>
        /// Response-side counterparts: a delete response becomes a Get request or a Set response,
        /// and only Target is copied.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<DeleteOltPortLinkRulesResponse, GetOltPortLinkRulesRequest>(
                        @"To Get OLT Port/Link Rules Request",
                        0x018f,
                        new MessagePartConverter<DeleteOltPortLinkRulesResponse, GetOltPortLinkRulesRequest>(ToGetRequest)
                    ),
                    new MessageConverter<DeleteOltPortLinkRulesResponse, SetOltPortLinkRulesResponse>(
                        @"To Set OLT Port/Link Rules Response",
                        0x0190,
                        new MessagePartConverter<DeleteOltPortLinkRulesResponse, SetOltPortLinkRulesResponse>(ToSetResponse)
                    ),
                };
            }
        }

        /// <summary>
        /// Static adapters handed to MessagePartConverter. Each forwards to an instance method on
        /// the source message, so the copying rules live in the message classes.
        /// </summary>
        private static GetOltPortLinkRulesResponse ToGetResponse(DeleteOltPortLinkRulesRequest source)
        {
            return source.ToGetResponse();
        }

        private static SetOltPortLinkRulesRequest ToSetRequest(DeleteOltPortLinkRulesRequest source)
        {
            return source.ToSetRequest();
        }

        private static GetOltPortLinkRulesRequest ToGetRequest(DeleteOltPortLinkRulesResponse source)
        {
            return source.ToGetRequest();
        }

        private static SetOltPortLinkRulesResponse ToSetResponse(DeleteOltPortLinkRulesResponse source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Lists Target, then Param. GetRequestFields returns the same pair, and GetIDFields
        /// returns only Target.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new TargetIDFieldDescriptor(),
                    new ParamResponseFieldDescriptor(),
                };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                {
                    new TargetIDFieldDescriptor(),
                };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                    new TargetIDFieldDescriptor(),
                    new ParamResponseFieldDescriptor(),
                };
        }

        /// <summary>
        /// The delete response has no Param, so only Target is listed.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new TargetIDFieldDescriptor(),
                };
        }

        /// <summary>
        /// Accessor for Target that works on all six Get, Set and Delete request and response
        /// types. An identical nested class exists in SetOltPortLinkRulesDescriptor, so a change to
        /// the supported types must be made in both.
        /// </summary>
        private class TargetIDFieldDescriptor : FieldDescriptor<TaggedLabelBase>
        {
            public override string ShortName
            {
                get
                {
                    return @"Target";
                }
            }

            public override string LongName
            {
                get
                {
                    return @"Target";
                }
            }

            public override string Description
            {
                get
                {
                    return @"OLT port/OLT link to which the rules apply";
                }
            }

            /// <summary>
            /// Tests parent against each supported type in turn and returns the first match's
            /// Target. A null parent throws ArgumentNullException, and an object of any other type
            /// throws ArgumentException.
            /// </summary>
            public override TaggedLabelBase GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException(@"parent");
                }
                if ((parent != null) && typeof(GetOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltPortLinkRulesRequest)parent).Target;
                }
                if ((parent != null) && typeof(GetOltPortLinkRulesResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltPortLinkRulesResponse)parent).Target;
                }
                if ((parent != null) && typeof(SetOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltPortLinkRulesRequest)parent).Target;
                }
                if ((parent != null) && typeof(SetOltPortLinkRulesResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltPortLinkRulesResponse)parent).Target;
                }
                if ((parent != null) && typeof(DeleteOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOltPortLinkRulesRequest)parent).Target;
                }
                if ((parent != null) && typeof(DeleteOltPortLinkRulesResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOltPortLinkRulesResponse)parent).Target;
                }
                throw new ArgumentException(@"parent was not of correct type for this field");
            }

            /// <summary>
            /// Uses the same type dispatch as GetValue and assigns through the matched type's
            /// Target setter. For the two delete types, a null value makes that setter throw
            /// ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, TaggedLabelBase value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException(@"parent");
                }
                if ((parent != null) && typeof(GetOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltPortLinkRulesRequest)parent).Target = value;
                }
                else if ((parent != null) && typeof(GetOltPortLinkRulesResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltPortLinkRulesResponse)parent).Target = value;
                }
                else if ((parent != null) && typeof(SetOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltPortLinkRulesRequest)parent).Target = value;
                }
                else if ((parent != null) && typeof(SetOltPortLinkRulesResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltPortLinkRulesResponse)parent).Target = value;
                }
                else if ((parent != null) && typeof(DeleteOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteOltPortLinkRulesRequest)parent).Target = value;
                }
                else if ((parent != null) && typeof(DeleteOltPortLinkRulesResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteOltPortLinkRulesResponse)parent).Target = value;
                }
                else
                {
                    throw new ArgumentException(@"parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Accessor for Param, covering only the three types that carry it: the Get response, the
        /// Set request and the Delete request.
        /// </summary>
        private class ParamResponseFieldDescriptor : FieldDescriptor<OltGlobalRuleParams>
        {
            public override string ShortName
            {
                get
                {
                    return @"Param";
                }
            }

            public override string LongName
            {
                get
                {
                    return @"Param";
                }
            }

            public override string Description
            {
                get
                {
                    return @"Rule parameters body";
                }
            }

            /// <summary>
            /// A Get request, a Set or Delete response, or any other object falls through to the
            /// ArgumentException below.
            /// </summary>
            public override OltGlobalRuleParams GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException(@"parent");
                }
                if ((parent != null) && typeof(GetOltPortLinkRulesResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltPortLinkRulesResponse)parent).Param;
                }
                if ((parent != null) && typeof(SetOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltPortLinkRulesRequest)parent).Param;
                }
                if ((parent != null) && typeof(DeleteOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOltPortLinkRulesRequest)parent).Param;
                }
                throw new ArgumentException(@"parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns through the matched type's Param setter. For DeleteOltPortLinkRulesRequest,
            /// a null value throws ArgumentNullException there.
            /// </summary>
            public override void SetValue(object parent, OltGlobalRuleParams value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException(@"parent");
                }
                if ((parent != null) && typeof(GetOltPortLinkRulesResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltPortLinkRulesResponse)parent).Param = value;
                }
                else if ((parent != null) && typeof(SetOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltPortLinkRulesRequest)parent).Param = value;
                }
                else if ((parent != null) && typeof(DeleteOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteOltPortLinkRulesRequest)parent).Param = value;
                }
                else
                {
                    throw new ArgumentException(@"parent was not of correct type for this field");
                }
            }
        }
    }
}
