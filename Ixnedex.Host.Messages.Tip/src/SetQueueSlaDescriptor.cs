/*
 * Describes the queue-SLA set message to the framework and links it to the matching get message.
 * Two field descriptors read and write fields by testing the parent's runtime type. Target is the
 * OLT queue label that serves as the ID, and Param is the SLA parameter block. Target accepts get
 * and set requests and responses alike, and Param accepts the two classes that carry parameters,
 * so the same descriptors also work on messages the converters produce. The request converter
 * turns a set request into a get response, and the response converter turns a set response into a
 * get request. Both converters are tagged with the get message's identifier, 383.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class SetQueueSlaDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Accepts four classes, so one descriptor reaches the label on set messages and on the get
        /// messages made by the converters. The type tests run in order, and any other type throws
        /// ArgumentException.
        /// </summary>
        private class TargetIDFieldDescriptor : FieldDescriptor<OltQueueLabel>
        {

            public override string ShortName
            {
                get
                {
                    return "Target";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Target";
                }
            }

            public override string Description
            {
                get
                {
                    return "OLT queue to manage";
                }
            }

            /// <summary>
            /// A null parent throws ArgumentNullException before any type test. A
            /// SetQueueSlaResponse, for example, falls through the two get tests and returns its
            /// Target at the fourth check.
            /// </summary>
            public override OltQueueLabel GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetQueueSlaRequest) return ((GetQueueSlaRequest) parent).Target;
                if (parent is GetQueueSlaResponse) return ((GetQueueSlaResponse) parent).Target;
                if (parent is SetQueueSlaRequest) return ((SetQueueSlaRequest) parent).Target;
                if (parent is SetQueueSlaResponse) return ((SetQueueSlaResponse) parent).Target;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, OltQueueLabel value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetQueueSlaRequest) { ((GetQueueSlaRequest) parent).Target = value; return; }
                if (parent is GetQueueSlaResponse) { ((GetQueueSlaResponse) parent).Target = value; return; }
                if (parent is SetQueueSlaRequest) { ((SetQueueSlaRequest) parent).Target = value; return; }
                if (parent is SetQueueSlaResponse) { ((SetQueueSlaResponse) parent).Target = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Limited to GetQueueSlaResponse and SetQueueSlaRequest. SetQueueSlaResponse holds only
        /// Target, so asking it for Param throws ArgumentException.
        /// </summary>
        private class ParamResponseFieldDescriptor : FieldDescriptor<SlaQueueParams>
        {

            public override string ShortName
            {
                get
                {
                    return "Param";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Param";
                }
            }

            public override string Description
            {
                get
                {
                    return "SLA parameters";
                }
            }

            public override SlaQueueParams GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetQueueSlaResponse) return ((GetQueueSlaResponse) parent).Param;
                if (parent is SetQueueSlaRequest) return ((SetQueueSlaRequest) parent).Param;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, SlaQueueParams value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetQueueSlaResponse) { ((GetQueueSlaResponse) parent).Param = value; return; }
                if (parent is SetQueueSlaRequest) { ((SetQueueSlaRequest) parent).Param = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override Type RequestType
        {
            get
            {
                return typeof(SetQueueSlaRequest);
            }
        }

        public override Type ResponseType
        {
            get
            {
                return typeof(SetQueueSlaResponse);
            }
        }

        /// <summary>
        /// Matches the MessageID reported by SetQueueSlaResponse, 384. The converters below tag
        /// their output with 383, the get message's identifier.
        /// </summary>
        public override UInt16 MessageID
        {
            get
            {
                return 384;
            }
        }

        public override string ShortName
        {
            get
            {
                return "SetQueueSla";
            }
        }

        public override string LongName
        {
            get
            {
                return "Set Queue SLA";
            }
        }

        public override string Description
        {
            get
            {
                return "Manage per-queue SLA parameters";
            }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.SlaControl;
            }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The label, target message ID and delegate are fixed here. The conversion itself
                // is delegated to SetQueueSlaRequest.ToGetResponse.
                yield return (new MessageConverter<SetQueueSlaRequest, GetQueueSlaResponse>("To Get Queue SLA Response", 383, ToGetResponse));
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Pairs with SetQueueSlaResponse.ToGetRequest, which copies only a clone of
                // Target, because the response carries nothing else.
                yield return (new MessageConverter<SetQueueSlaResponse, GetQueueSlaRequest>("To Get Queue SLA Request", 383, ToGetRequest));
            }
        }

        /// <summary>
        /// Static, so the converter delegates built from these methods need no descriptor instance.
        /// </summary>
        private static GetQueueSlaResponse ToGetResponse(SetQueueSlaRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetQueueSlaRequest ToGetRequest(SetQueueSlaResponse source)
        {
            return source.ToGetRequest();
        }


        /// <summary>
        /// Fields come out in the order Target, then Param; callers that list or edit fields see
        /// them in this order.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return (new TargetIDFieldDescriptor());
            yield return (new ParamResponseFieldDescriptor());
        }

        /// <summary>
        /// Only Target identifies a message; Param is payload and takes no part in ID matching.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return (new TargetIDFieldDescriptor());
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return (new TargetIDFieldDescriptor());
            yield return (new ParamResponseFieldDescriptor());
        }

        /// <summary>
        /// The response carries only Target, so Param is left out here, unlike in the request list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return (new TargetIDFieldDescriptor());
        }
    }
}
