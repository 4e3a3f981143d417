/*
 * Describes message 370 to the message framework: which request and response types carry it, its
 * names and category, which of its fields are IDs, and how to turn one message into its 371
 * counterpart. Field access goes through the two nested descriptors. Each takes an untyped parent
 * object, tests it against the aggregate-bandwidth message types in turn, and reads or writes the
 * matching property. The converters hand off to ToSetResponse and ToSetRequest on the message
 * classes, so the copy rules live there, not here.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Message descriptor for GetAggregateBandwidth / SetAggregateBandwidth messages.
    /// </summary>
    internal sealed class GetAggregateBandwidthDescriptor : MessageDescriptor
    {
        #region MessageDescriptor property accessors

        /// <summary>
        /// Together with ResponseType, this tells the framework which concrete classes go with ID
        /// 370. Both types report 370 themselves through IMessagePart, so this pair and MessageID
        /// must stay in step.
        /// </summary>
        public override Type RequestType
        {
            get { return typeof(GetAggregateBandwidthRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetAggregateBandwidthResponse); }
        }

        public override UInt16 MessageID
        {
            // Matches what the Get request and response return from IMessagePart.MessageID. The
            // Set pair uses 371, which is the ID both converters below give for the message they
            // produce.
            get { return 370; }
        }

        public override String ShortName
        {
            get { return "GetAggregateBandwidth"; }
        }

        public override String LongName
        {
            get { return "Get Aggregate Bandwidth"; }
        }

        public override String Description
        {
            get { return "Manage egress aggregate bandwidth limit on an OLT port"; }
        }

        public override ICategory Category
        {
            get { return Categories.SlaControl; }
        }

        /// <summary>
        /// Each read builds a new array and converter, so callers get a fresh list every time. The
        /// one converter maps a Get request to a Set response and keeps only the port, because a
        /// Set response carries nothing else.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetAggregateBandwidthRequest, SetAggregateBandwidthResponse>(
                        "To Set Aggregate Bandwidth Response", 371,
                        ToSetResponse)
                };
            }
        }

        /// <summary>
        /// Maps a received Get response to a Set request carrying both the port and a cloned Param,
        /// so the settings that were read can be sent back unchanged or edited first.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetAggregateBandwidthResponse, SetAggregateBandwidthRequest>(
                        "To Set Aggregate Bandwidth Request", 371,
                        ToSetRequest)
                };
            }
        }

        #region Message converter forwarding functions

        /// <summary>
        /// Static forwarders give MessageConverter a plain delegate. The actual copy, a clone of
        /// Port, is done by the message's own method, so a change to what gets copied belongs
        /// there.
        /// </summary>
        private static SetAggregateBandwidthResponse ToSetResponse(GetAggregateBandwidthRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetAggregateBandwidthRequest ToSetRequest(GetAggregateBandwidthResponse source)
        {
            return source.ToSetRequest();
        }
        
        #endregion

        #endregion

        /// <summary>
        /// Port is listed everywhere and is the only ID field. Param is listed among response
        /// fields only, because the Get request has no Param and ParamResponseFieldDescriptor
        /// throws for it.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
                new ParamResponseFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor()
            };
        }

        /// <summary>
        /// The Get request carries only the port it asks about.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
                new ParamResponseFieldDescriptor()
            };
        }
        
        #region Field Descriptors

        /// <summary>
        /// Resolves Port on any of the four aggregate-bandwidth messages, since all of them have
        /// one.
        /// </summary>
        private class PortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override String ShortName
            {
                get { return "Port"; }
            }

            public override String LongName
            {
                get { return "Port"; }
            }

            public override String Description
            {
                get { return "OLT EPON/NNI port to control"; }
            }

            /// <summary>
            /// Null is rejected first with ArgumentNullException. The four message classes are
            /// sealed, so each IsAssignableFrom test is an exact type match; the first match wins
            /// and any other type ends in ArgumentException. Example: a
            /// SetAggregateBandwidthResponse fails the first three tests and returns from the
            /// fourth.
            /// </summary>
            public override PortLabel GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetAggregateBandwidthRequest).IsAssignableFrom(parent.GetType()))
                    return ((GetAggregateBandwidthRequest)parent).Port;
                if (parent != null && typeof(GetAggregateBandwidthResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetAggregateBandwidthResponse)parent).Port;
                if (parent != null && typeof(SetAggregateBandwidthRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetAggregateBandwidthRequest)parent).Port;
                if (parent != null && typeof(SetAggregateBandwidthResponse).IsAssignableFrom(parent.GetType()))
                    return ((SetAggregateBandwidthResponse)parent).Port;
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Uses the same type dispatch as GetValue. A null value is not checked here; the
            /// message's Port setter throws ArgumentNullException for it.
            /// </summary>
            public override void SetValue(Object parent, PortLabel value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetAggregateBandwidthRequest).IsAssignableFrom(parent.GetType()))
                    ((GetAggregateBandwidthRequest)parent).Port = value;
                else if (parent != null && typeof(GetAggregateBandwidthResponse).IsAssignableFrom(parent.GetType()))
                    ((GetAggregateBandwidthResponse)parent).Port = value;
                else if (parent != null && typeof(SetAggregateBandwidthRequest).IsAssignableFrom(parent.GetType()))
                    ((SetAggregateBandwidthRequest)parent).Port = value;
                else if (parent != null && typeof(SetAggregateBandwidthResponse).IsAssignableFrom(parent.GetType()))
                    ((SetAggregateBandwidthResponse)parent).Port = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Only GetAggregateBandwidthResponse and SetAggregateBandwidthRequest have a Param; the
        /// Get request and the Set response lack one.
        /// </summary>
        private class ParamResponseFieldDescriptor : FieldDescriptor<AggregateBandwidthParams>
        {
            public override String ShortName
            {
                get { return "Param"; }
            }

            public override String LongName
            {
                get { return "Param"; }
            }

            public override String Description
            {
                get { return "Aggregate shaping parameters"; }
            }

            /// <summary>
            /// Asking for Param on a Get request or a Set response falls through both tests and
            /// throws ArgumentException rather than returning a default.
            /// </summary>
            public override AggregateBandwidthParams GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetAggregateBandwidthResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetAggregateBandwidthResponse)parent).Param;
                if (parent != null && typeof(SetAggregateBandwidthRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetAggregateBandwidthRequest)parent).Param;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Stores the reference itself, not a copy, so later changes to value show in the
            /// message. A null value is turned away by the message's Param setter.
            /// </summary>
            public override void SetValue(Object parent, AggregateBandwidthParams value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetAggregateBandwidthResponse).IsAssignableFrom(parent.GetType()))
                    ((GetAggregateBandwidthResponse)parent).Param = value;
                else if (parent != null && typeof(SetAggregateBandwidthRequest).IsAssignableFrom(parent.GetType()))
                    ((SetAggregateBandwidthRequest)parent).Param = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        #endregion
    }
}
