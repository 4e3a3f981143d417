/*
 * Describes the Set ONU Loop Detect message so the message framework can handle it generically. It
 * ties the request and response types to message ID 443 and supplies display names, a description
 * and a category. It also supplies converters that turn a Set request into a Get ONU Loop Detect
 * response and a Set response into a Get request. Field descriptors read and write the Target and
 * Param values on the loop-detect message objects by testing each object's runtime type, and the
 * four field lists choose which of those descriptors apply to IDs, requests and responses.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Stateless descriptor: every property returns a constant or a newly built array, so callers
    /// may enumerate the results freely without affecting later calls.
    /// </summary>
    internal sealed class SetOnuLoopDetectDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(SetOnuLoopDetectRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(SetOnuLoopDetectResponse); }
        }

        public override ushort MessageID
        {
            get { return 443; }
        }

        public override string ShortName
        {
            get { return "SetOnuLoopDetect"; }
        }

        public override string LongName
        {
            get { return "Set ONU Loop Detect"; }
        }

        public override string Description
        {
            get { return "Manage ONU loop detect feature (global or on a per-port basis)"; }
        }

        public override ICategory Category
        {
            get { return Categories.Rstp; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new converter array is built on each read; its single entry turns a
                // SetOnuLoopDetectRequest into a GetOnuLoopDetectResponse through ToGetResponse
                // below.
                return new IMessageConverter[] {
                    new MessageConverter<SetOnuLoopDetectRequest, GetOnuLoopDetectResponse>("To Get ONU Loop Detect Response", 442, ToGetResponse),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Mirror of the request converter: a SetOnuLoopDetectResponse becomes a
                // GetOnuLoopDetectRequest through ToGetRequest below.
                return new IMessageConverter[] {
                    new MessageConverter<SetOnuLoopDetectResponse, GetOnuLoopDetectRequest>("To Get ONU Loop Detect Request", 442, ToGetRequest),
                };
            }
        }

        /// <summary>
        /// Static adapter handed to the converter as a delegate; the work is done by the request's
        /// own ToGetResponse, and a null source fails with a NullReferenceException on that call.
        /// </summary>
        private static GetOnuLoopDetectResponse ToGetResponse(SetOnuLoopDetectRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOnuLoopDetectRequest ToGetRequest(SetOnuLoopDetectResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Target is listed before Param, and that order is kept in the request field list as well.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new TargetIDFieldDescriptor(),
                new ParamResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Only Target is listed as an ID field; Param is a value being set, not part of the
        /// message's identity.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new TargetIDFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new TargetIDFieldDescriptor(),
                new ParamResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Param is left out here, which matches ParamResponseFieldDescriptor: it does not accept a
        /// SetOnuLoopDetectResponse and would throw for one.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new TargetIDFieldDescriptor(),
            };
        }

        #region Request Fields
        /// <summary>
        /// Shared by all four loop-detect message types, since the Get and Set requests and
        /// responses each carry a Target.
        /// </summary>
        private class TargetIDFieldDescriptor : FieldDescriptor<TaggedLabelBase>
        {
            public override string ShortName
            {
                get { return "Target"; }
            }

            public override string LongName
            {
                get { return "Target"; }
            }

            public override string Description
            {
                get { return "Target ONU or ONU port"; }
            }

            /// <summary>
            /// The type tests run in order and use IsAssignableFrom, so a subclass also matches.
            /// For example, a SetOnuLoopDetectResponse passes the fourth test and its Target is
            /// returned, while any other type ends in ArgumentException.
            /// </summary>
            public override TaggedLabelBase GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOnuLoopDetectRequest).IsAssignableFrom(parent.GetType()))
                    return ((GetOnuLoopDetectRequest)parent).Target;

                else if (parent != null && typeof(GetOnuLoopDetectResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOnuLoopDetectResponse)parent).Target;

                else if (parent != null && typeof(SetOnuLoopDetectRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOnuLoopDetectRequest)parent).Target;

                else if (parent != null && typeof(SetOnuLoopDetectResponse).IsAssignableFrom(parent.GetType()))
                    return ((SetOnuLoopDetectResponse)parent).Target;

                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The value is assigned unchanged through the matched message's Target setter, so any
            /// validation of the value is left to that setter.
            /// </summary>
            public override void SetValue(object parent, TaggedLabelBase value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOnuLoopDetectRequest).IsAssignableFrom(parent.GetType()))
                    ((GetOnuLoopDetectRequest)parent).Target = value;

                else if (parent != null && typeof(GetOnuLoopDetectResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOnuLoopDetectResponse)parent).Target = value;

                else if (parent != null && typeof(SetOnuLoopDetectRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOnuLoopDetectRequest)parent).Target = value;

                else if (parent != null && typeof(SetOnuLoopDetectResponse).IsAssignableFrom(parent.GetType()))
                    ((SetOnuLoopDetectResponse)parent).Target = value;

                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Param exists only on GetOnuLoopDetectResponse and SetOnuLoopDetectRequest, so only those
        /// two types are accepted here.
        /// </summary>
        private class ParamResponseFieldDescriptor : FieldDescriptor<OnuLoopDetectParam>
        {
            public override string ShortName
            {
                get { return "Param"; }
            }

            public override string LongName
            {
                get { return "Param"; }
            }

            public override string Description
            {
                get { return "ONU loop detect parameters"; }
            }

            public override OnuLoopDetectParam GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // For example, a SetOnuLoopDetectRequest fails the first test, matches the second
                // and returns its Param; a GetOnuLoopDetectRequest matches neither and throws
                // ArgumentException.
                if (parent != null && typeof(GetOnuLoopDetectResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOnuLoopDetectResponse)parent).Param;

                else if (parent != null && typeof(SetOnuLoopDetectRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOnuLoopDetectRequest)parent).Param;

                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, OnuLoopDetectParam value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // Uses the same two type tests as GetValue, so reading and writing accept exactly
                // the same parent types.
                if (parent != null && typeof(GetOnuLoopDetectResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOnuLoopDetectResponse)parent).Param = value;

                else if (parent != null && typeof(SetOnuLoopDetectRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOnuLoopDetectRequest)parent).Param = value;

                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion Request Fields
    }
}
