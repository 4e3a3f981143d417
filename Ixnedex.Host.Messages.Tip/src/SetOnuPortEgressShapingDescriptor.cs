/*
 * Describes the Set ONU port egress shaping message pair to the message framework: which request
 * and response classes it uses, its ID and names, how each side converts into the matching Get
 * message, and which fields each side carries. The converter lists hand a source message to the
 * private static helpers, which call ToGetResponse or ToGetRequest on the Set classes, so each
 * conversion yields a new message with a cloned Target and, for requests, a cloned Param. The two
 * nested field descriptors read and write Target and Param on whichever message object they are
 * given, choosing the cast by its runtime type, so one descriptor serves both the Get and Set
 * classes.
 */
using System;
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    #region Message Descriptor
    internal sealed class SetOnuPortEgressShapingDescriptor : MessageDescriptor
    {
        public override Type RequestType
        { get { return typeof(SetOnuPortEgressShapingRequest); } }
        public override Type ResponseType
        { get { return typeof(SetOnuPortEgressShapingResponse); } }
        
        /// <summary>
        /// 0xCA is 202 decimal, the same value the Set request and response classes return from
        /// IMessagePart.MessageID, so the two must stay in step.
        /// </summary>
        public override UInt16 MessageID
        { get { return 0xCA; } }
        public override string ShortName
        { get { return "SetOnuPortEgressShaping"; } }
        public override string LongName
        { get { return "Set ONU Port Egress Shaping"; } }
        public override string Description
        { get { return "Manage ONU (switch) port/link egress shaping"; } }
        public override ICategory Category
        { get { return Categories.SwitchProvisioning; } }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A fresh array is built on every read. The single converter turns a Set request
                // into a Get response tagged with message ID 201; the conversion clones Target and
                // Param from the request, so editing the result leaves the source untouched.
                return new IMessageConverter[]
                    {
                        new MessageConverter<SetOnuPortEgressShapingRequest, GetOnuPortEgressShapingResponse>(
                            "To Get ONU Port Egress Shaping Response", 
                            (ushort)201, 
                            new MessagePartConverter<SetOnuPortEgressShapingRequest, GetOnuPortEgressShapingResponse>(ToGetResponse))
                    };
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // This mirrors the request converter: a Set response becomes a Get request under
                // ID 201, carrying a clone of Target only, since the Set response has no Param.
                return new IMessageConverter[]
                    {
                        new MessageConverter<SetOnuPortEgressShapingResponse, GetOnuPortEgressShapingRequest>(
                            "To Get ONU Port Egress Shaping Request", 
                            (ushort)201, 
                            new MessagePartConverter<SetOnuPortEgressShapingResponse, GetOnuPortEgressShapingRequest>(ToGetRequest))
                    };
            }
        }
        private static GetOnuPortEgressShapingResponse ToGetResponse(SetOnuPortEgressShapingRequest source)
        { return source.ToGetResponse(); }
        private static GetOnuPortEgressShapingRequest ToGetRequest(SetOnuPortEgressShapingResponse source)
        { return source.ToGetRequest(); }
        
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new TargetIDFieldDescriptor(),
                    new ParamResponseFieldDescriptor()
                };
        }
        /// <summary>
        /// Only Target is an ID field. This matches SendResult on the Set request, which throws
        /// IDFieldMismatchException when a successful response's Target differs from the request's.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                {
                    new TargetIDFieldDescriptor()
                };
        }
        /// <summary>
        /// The request side lists Target and Param, the same two fields
        /// SetOnuPortEgressShapingRequest packs in that order.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                    new TargetIDFieldDescriptor(),
                    new ParamResponseFieldDescriptor()
                };
        }
        /// <summary>
        /// The response side lists only Target, matching what SetOnuPortEgressShapingResponse packs
        /// and unpacks.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new TargetIDFieldDescriptor()
                };
        }
        

        #region Field Descriptors
        /// <summary>
        /// Target is accepted on all four egress shaping message classes, Get and Set, request and
        /// response; any other parent type is rejected with ArgumentException.
        /// </summary>
        private class TargetIDFieldDescriptor : FieldDescriptor<TaggedLabelBase>
        {
            public override string ShortName
            { get { return "Target"; } }
            public override string LongName
            { get { return "Target"; } }
            public override string Description
            { get { return "ONU port/link to manage"; } }

            /// <summary>
            /// A null parent is rejected before any type test, so callers get ArgumentNullException
            /// rather than the type-mismatch ArgumentException.
            /// </summary>
            public override TaggedLabelBase GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetOnuPortEgressShapingRequest)
                {
                    return ((GetOnuPortEgressShapingRequest)parent).Target;
                }
                else if (parent is GetOnuPortEgressShapingResponse)
                {
                    return ((GetOnuPortEgressShapingResponse)parent).Target;
                }
                else if (parent is SetOnuPortEgressShapingRequest)
                {
                    return ((SetOnuPortEgressShapingRequest)parent).Target;
                }
                else if (parent is SetOnuPortEgressShapingResponse)
                {
                    return ((SetOnuPortEgressShapingResponse)parent).Target;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            /// <summary>
            /// For the Set classes, a null value reaches the Target setter and raises
            /// ArgumentNullException there; a non-null value is stored by reference, not cloned.
            /// </summary>
            public override void SetValue(object parent, TaggedLabelBase value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetOnuPortEgressShapingRequest)
                {
                    ((GetOnuPortEgressShapingRequest)parent).Target = value;
                }
                else if (parent is GetOnuPortEgressShapingResponse)
                {
                    ((GetOnuPortEgressShapingResponse)parent).Target = value;
                }
                else if (parent is SetOnuPortEgressShapingRequest)
                {
                    ((SetOnuPortEgressShapingRequest)parent).Target = value;
                }
                else if (parent is SetOnuPortEgressShapingResponse)
                {
                    ((SetOnuPortEgressShapingResponse)parent).Target = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Param exists only on the messages that carry shaping values: the Get response and the
        /// Set request. Passing a Get request or a Set response falls through to the
        /// ArgumentException branch.
        /// </summary>
        private class ParamResponseFieldDescriptor : FieldDescriptor<OnuEgressShapingParams>
        {
            public override string ShortName
            { get { return "Param"; } }
            public override string LongName
            { get { return "Param"; } }
            public override string Description
            { get { return "Shaping parameters body"; } }

            public override OnuEgressShapingParams GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetOnuPortEgressShapingResponse)
                {
                    return ((GetOnuPortEgressShapingResponse)parent).Param;
                }
                else if (parent is SetOnuPortEgressShapingRequest)
                {
                    return ((SetOnuPortEgressShapingRequest)parent).Param;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            public override void SetValue(object parent, OnuEgressShapingParams value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetOnuPortEgressShapingResponse)
                {
                    ((GetOnuPortEgressShapingResponse)parent).Param = value;
                }
                else if (parent is SetOnuPortEgressShapingRequest)
                {
                    ((SetOnuPortEgressShapingRequest)parent).Param = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        #endregion
    }
    #endregion
}
