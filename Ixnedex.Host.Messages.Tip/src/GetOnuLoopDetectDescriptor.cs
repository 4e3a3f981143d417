/*
 * Describes the get-loop-detect message pair (ID 0x1BA) to the message framework: its request and
 * response classes, display text, category, converters and field layout. Two nested field
 * descriptors supply the fields. Target is the ID field and is present on request and response.
 * Param is present only on the response. The framework passes a message object as parent, and each
 * field descriptor picks the matching property by the parent's runtime type. The converters hand
 * off to helpers on the message classes, which clone the fields into a new message of the matching
 * set type (ID 0x1BB).
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class GetOnuLoopDetectDescriptor : MessageDescriptor
    {
        #region Definiton Overrides

        #region Message Type
        public override Type RequestType { get { return typeof(GetOnuLoopDetectRequest); } }
        public override Type ResponseType { get { return typeof(GetOnuLoopDetectResponse); } }
        /// <summary>
        /// Matches the ID that GetOnuLoopDetectRequest and GetOnuLoopDetectResponse return from
        /// IMessagePart.MessageID; changing one without the others would leave the descriptor and
        /// the messages disagreeing.
        /// </summary>
        public override ushort MessageID { get { return 0x1BA; } }
        #endregion 

        #region Text
        public override string ShortName { get { return "GetOnuLoopDetect"; } }
        public override string LongName { get { return "Get ONU Loop Detect"; } }
        public override string Description { get { return "Manage ONU loop detect feature (global or on a per-port basis)"; } }
        #endregion

        #region Category
        public override ICategory Category { get { return Categories.Rstp; } }
        #endregion

        #region Converters
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new one-element array is built on every read. Its converter maps a get request
                // onto a set response under 0x1BB, the ID SetOnuLoopDetectResponse reports. Only
                // Target carries over, since the set response has no Param.
                IMessageConverter[] converters = new IMessageConverter[1];
                converters[0] = new MessageConverter<GetOnuLoopDetectRequest, SetOnuLoopDetectResponse>("To Set ONU Loop Detect Response", 0x1BB, ToSetResponse);
                return converters;
            }
        }

        /// <summary>
        /// Delegates to GetOnuLoopDetectRequest.ToSetResponse, which builds a new
        /// SetOnuLoopDetectResponse from a clone of the request's Target rather than the request's
        /// own object.
        /// </summary>
        private static SetOnuLoopDetectResponse ToSetResponse(GetOnuLoopDetectRequest source)
        {
            return source.ToSetResponse();
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                IMessageConverter[] converters = new IMessageConverter[1];
                // Turns a get response into a set request under 0x1BB. Example: a response with
                // Target T and Param P becomes a SetOnuLoopDetectRequest holding clones of T and
                // P.
                converters[0] = new MessageConverter<GetOnuLoopDetectResponse, SetOnuLoopDetectRequest>("To Set ONU Loop Detect Request", 0x1BB, ToSetRequest);
                return converters;
            }
        }

        /// <summary>
        /// Delegates to GetOnuLoopDetectResponse.ToSetRequest, which fills the new request from
        /// Clone() of both Target and Param.
        /// </summary>
        private static SetOnuLoopDetectRequest ToSetRequest(GetOnuLoopDetectResponse source)
        {
            return source.ToSetRequest();
        }
        #endregion

        #region Field Access
        /// <summary>
        /// Lists Target before Param, the same order in which GetOnuLoopDetectResponse packs them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[2];

            fields[0] = new TargetIDFieldDescriptor();
            fields[1] = new ParamResponseFieldDescriptor();

            return fields;
        }

        /// <summary>
        /// Target is the only ID field. On a successful send, GetOnuLoopDetectRequest.SendResult
        /// compares it between request and response and throws IDFieldMismatchException when they
        /// differ.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[1];

            fields[0] = new TargetIDFieldDescriptor();

            return fields;
        }

        /// <summary>
        /// Param is left out because GetOnuLoopDetectRequest has no Param property, and
        /// ParamResponseFieldDescriptor would throw on that parent.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[1];

            fields[0] = new TargetIDFieldDescriptor();

            return fields;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Same two fields as GetAllFields, since the response carries every field this message
            // defines.
            IFieldDescriptor[] fields = new IFieldDescriptor[2];

            fields[0] = new TargetIDFieldDescriptor();
            fields[1] = new ParamResponseFieldDescriptor();

            return fields;
        }
        #endregion

        #endregion

        #region Local Field Definitions
        /// <summary>
        /// Reads and writes Target on all four loop-detect classes, so it also serves the set
        /// messages the converters produce. The classes are sealed, so each IsAssignableFrom test
        /// amounts to an exact type match.
        /// </summary>
        private class TargetIDFieldDescriptor : FieldDescriptor<TaggedLabelBase>
        {
            public override string ShortName { get { return "Target"; } }
            public override string LongName { get { return "Target"; } }
            public override string Description { get { return "Target ONU or ONU port"; } }

            public override TaggedLabelBase GetValue(object parent)
            {
                // Null is tested first so the type tests never call GetType on a null reference. A
                // parent of any other type ends in ArgumentException.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuLoopDetectRequest).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuLoopDetectRequest)parent;
                    return message.Target;
                }
                else if (parent != null && typeof(GetOnuLoopDetectResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuLoopDetectResponse)parent;
                    return message.Target;
                }
                else if (parent != null && typeof(SetOnuLoopDetectRequest).IsAssignableFrom(parent.GetType()))
                {
                    var message = (SetOnuLoopDetectRequest)parent;
                    return message.Target;
                }
                else if (parent != null && typeof(SetOnuLoopDetectResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (SetOnuLoopDetectResponse)parent;
                    return message.Target;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Value is not checked here; each message's Target setter throws ArgumentNullException
            /// for null and keeps its previous Target.
            /// </summary>
            public override void SetValue(object parent, TaggedLabelBase value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuLoopDetectRequest).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuLoopDetectRequest)parent;
                    message.Target = value;
                }
                else if (parent != null && typeof(GetOnuLoopDetectResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuLoopDetectResponse)parent;
                    message.Target = value;
                }
                else if (parent != null && typeof(SetOnuLoopDetectRequest).IsAssignableFrom(parent.GetType()))
                {
                    var message = (SetOnuLoopDetectRequest)parent;
                    message.Target = value;
                }
                else if (parent != null && typeof(SetOnuLoopDetectResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (SetOnuLoopDetectResponse)parent;
                    message.Target = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        /// <summary>
        /// Only GetOnuLoopDetectResponse and SetOnuLoopDetectRequest carry Param. A get request or
        /// set response passed as parent reaches the ArgumentException branch.
        /// </summary>
        private class ParamResponseFieldDescriptor : FieldDescriptor<OnuLoopDetectParam>
        {
            public override string ShortName { get { return "Param"; } }
            public override string LongName { get { return "Param"; } }
            public override string Description { get { return "ONU loop detect parameters"; } }

            public override OnuLoopDetectParam GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuLoopDetectResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuLoopDetectResponse)parent;
                    return message.Param;
                }
                else if (parent != null && typeof(SetOnuLoopDetectRequest).IsAssignableFrom(parent.GetType()))
                {
                    var message = (SetOnuLoopDetectRequest)parent;
                    return message.Param;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// As with Target, a null value is refused by the message's Param setter, which throws
            /// before assigning, so the previous Param remains.
            /// </summary>
            public override void SetValue(object parent, OnuLoopDetectParam value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuLoopDetectResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuLoopDetectResponse)parent;
                    message.Param = value;
                }
                else if (parent != null && typeof(SetOnuLoopDetectRequest).IsAssignableFrom(parent.GetType()))
                {
                    var message = (SetOnuLoopDetectRequest)parent;
                    message.Param = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            } 
        }
        #endregion
    }
}
