/*
 * Describes message 359, Set EPON Loop Timing, to the message framework: the request and response
 * classes that carry it, its display names, its category, and its fields. The converters link this
 * set message to the get loop timing messages. A set request becomes a get response, and a set
 * response becomes a get request, each through a method on the message object itself. Nested field
 * descriptors let callers read or write one field on an untyped message. Each one tests the object
 * against the types it supports, in a fixed order, and casts to the first match. The field lists
 * show that Port is the ID field and the only field in the response, while the request carries all
 * five fields.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds no fields, so every member computes its result on each call. The members that return
    /// lists build a new array each time, so a caller that changes a returned array never affects
    /// later calls.
    /// </summary>
    sealed class SetEponLoopTimingDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(SetEponLoopTimingRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(SetEponLoopTimingResponse); }
        }

        /// <summary>
        /// A fixed literal for this set message. The converters below name their target get message
        /// through TIPMessageIDs instead, so the two IDs are kept in different places.
        /// </summary>
        public override ushort MessageID
        {
            get { return 359; }
        }
        public override string ShortName
        {
            get { return "SetEponLoopTiming"; }
        }

        public override string LongName
        {
            get { return "Set EPON Loop Timing"; }
        }

        public override string Description
        {
            get { return "Controls EPON Loop timing"; }
        }

        public override ICategory Category
        {
            get { return Categories.NetworkParams; }
        }

        /// <summary>
        /// Gives one way to turn a request of this message into another message, a
        /// GetEponLoopTimingResponse. The converter is tagged with the get message's ID and a
        /// readable label, and ToGetResponse below does the actual work.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<SetEponLoopTimingRequest, GetEponLoopTimingResponse>(
                        "To Get EPON Loop Timing Response",
                        (ushort)TIPMessageIDs.GET_EPON_LOOP_TIMING,
                        ToGetResponse ),
                };
            }
        }

        /// <summary>
        /// Mirrors the request converters: a response of this message becomes a
        /// GetEponLoopTimingRequest, tagged with the same get message ID.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<SetEponLoopTimingResponse, GetEponLoopTimingRequest>(
                        "To Get EPON Loop Timing Request",
                        (ushort)TIPMessageIDs.GET_EPON_LOOP_TIMING,
                        ToGetRequest ),
                };
            }
        }
        /// <summary>
        /// Static wrapper so the converter has a delegate to hold; the whole conversion belongs to
        /// the request object's own ToGetResponse. A null source throws NullReferenceException
        /// here.
        /// </summary>
        private static GetEponLoopTimingResponse ToGetResponse(SetEponLoopTimingRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Same pattern as ToGetResponse, delegating to the response object's ToGetRequest; a null
        /// source throws NullReferenceException.
        /// </summary>
        private static GetEponLoopTimingRequest ToGetRequest(SetEponLoopTimingResponse source)
        {
            return source.ToGetRequest();
        }
        /// <summary>
        /// Every field of the message, in the order Port, MinPropDelay, MaxPropDelay, OnuDelay,
        /// OltUpDnDelayOffset. Descriptor instances are created anew on each call and never shared.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
                new MinPropDelayResponseFieldDescriptor(),
                new MaxPropDelayResponseFieldDescriptor(),
                new OnuDelayResponseFieldDescriptor(),
                new OltUpDnDelayOffsetResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Port alone is the ID field. It is the same field that the strobes SendResult above
        /// compares between request and response to catch a mismatched reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// The request carries all five fields, so this list matches GetAllFields entry for entry
        /// and in the same order.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
                new MinPropDelayResponseFieldDescriptor(),
                new MaxPropDelayResponseFieldDescriptor(),
                new OnuDelayResponseFieldDescriptor(),
                new OltUpDnDelayOffsetResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// The response carries only Port. The four delay descriptors throw ArgumentException on a
        /// SetEponLoopTimingResponse, because none of them accepts that type.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
            };
        }
        
        /// <summary>
        /// The only descriptor that accepts all four loop timing types (get request, get response,
        /// set request and set response), so one instance can read or write the port on any of
        /// them.
        /// </summary>
        sealed class PortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override string ShortName
            {
                get { return "Port"; }
            }

            public override string LongName
            {
                get { return "Port"; }
            }

            public override string Description
            {
                get { return "OLT EPON port to control"; }
            }

            /// <summary>
            /// Tests the parent against each supported type in turn and returns the Port of the
            /// first match. For example, a SetEponLoopTimingResponse fails the first three checks
            /// and is read by the fourth. An unrelated object falls through all four checks and
            /// reaches the ArgumentException at the end.
            /// </summary>
            public override PortLabel GetValue(Object parent)
            {
                // Null is rejected first so that the parent.GetType() calls below cannot fail.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetEponLoopTimingRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetEponLoopTimingRequest)parent).Port;
                }

                if (parent != null && typeof(GetEponLoopTimingResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetEponLoopTimingResponse)parent).Port;
                }

                if (parent != null && typeof(SetEponLoopTimingRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetEponLoopTimingRequest)parent).Port;
                }

                if (parent != null && typeof(SetEponLoopTimingResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetEponLoopTimingResponse)parent).Port;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Uses the same type order as GetValue. Each branch assigns and returns at once, so
            /// only one cast ever applies. Whatever the target's Port setter does with the value,
            /// including null, is left to that class.
            /// </summary>
            public override void SetValue(Object parent, PortLabel value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null &&
                    typeof(GetEponLoopTimingRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetEponLoopTimingRequest)parent).Port = value;
                    return;
                }

                if (parent != null &&
                    typeof(GetEponLoopTimingResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetEponLoopTimingResponse)parent).Port = value;
                    return;
                }

                if (parent != null &&
                    typeof(SetEponLoopTimingRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetEponLoopTimingRequest)parent).Port = value;
                    return;
                }

                if (parent != null &&
                    typeof(SetEponLoopTimingResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetEponLoopTimingResponse)parent).Port = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Reads and writes MinPropDelay only on the two types that carry it, the get response and
        /// the set request. Passing a get request or a set response throws ArgumentException.
        /// </summary>
        sealed class MinPropDelayResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "MinPropDelay"; }
            }

            public override string LongName
            {
                get { return "Min Prop Delay"; }
            }

            public override string Description
            {
                get { return "Minimum propagation delay"; }
            }
            
            /// <summary>
            /// Returns the unsigned 16-bit value exactly as the message holds it; this descriptor
            /// makes no range check.
            /// </summary>
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null &&
                    typeof(GetEponLoopTimingResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetEponLoopTimingResponse)parent).MinPropDelay;
                }

                if (parent != null &&
                    typeof(SetEponLoopTimingRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetEponLoopTimingRequest)parent).MinPropDelay;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes the value straight into the matched message. This descriptor does not compare
            /// it with MaxPropDelay, so a minimum of 500 against a maximum of 100 passes through
            /// here unchanged.
            /// </summary>
            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null &&
                    typeof(GetEponLoopTimingResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetEponLoopTimingResponse)parent).MinPropDelay = value;
                    return;
                }

                if (parent != null &&
                    typeof(SetEponLoopTimingRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetEponLoopTimingRequest)parent).MinPropDelay = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Same shape as the MinPropDelay descriptor, for MaxPropDelay, with the same two accepted
        /// types and the same exceptions.
        /// </summary>
        sealed class MaxPropDelayResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "MaxPropDelay"; }
            }

            public override string LongName
            {
                get { return "Max Prop Delay"; }
            }

            public override string Description
            {
                get { return "Maximum propagation delay"; }
            }
            
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null &&
                    typeof(GetEponLoopTimingResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetEponLoopTimingResponse)parent).MaxPropDelay;
                }

                if (parent != null &&
                    typeof(SetEponLoopTimingRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetEponLoopTimingRequest)parent).MaxPropDelay;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null &&
                    typeof(GetEponLoopTimingResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetEponLoopTimingResponse)parent).MaxPropDelay = value;
                    return;
                }

                if (parent != null &&
                    typeof(SetEponLoopTimingRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetEponLoopTimingRequest)parent).MaxPropDelay = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Descriptor for OnuDelay. Like the other delay fields, it covers only the get response
        /// and the set request.
        /// </summary>
        sealed class OnuDelayResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "OnuDelay"; }
            }

            public override string LongName
            {
                get { return "ONU Delay"; }
            }

            public override string Description
            {
                get { return "ONU Delay"; }
            }
            
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null &&
                    typeof(GetEponLoopTimingResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetEponLoopTimingResponse)parent).OnuDelay;
                }

                if (parent != null &&
                    typeof(SetEponLoopTimingRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetEponLoopTimingRequest)parent).OnuDelay;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null &&
                    typeof(GetEponLoopTimingResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetEponLoopTimingResponse)parent).OnuDelay = value;
                    return;
                }

                if (parent != null &&
                    typeof(SetEponLoopTimingRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetEponLoopTimingRequest)parent).OnuDelay = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// The only signed field of the message. Its values are Int16, so the offset can be
        /// negative (from -32768 to 32767), unlike the three UInt16 delays.
        /// </summary>
        sealed class OltUpDnDelayOffsetResponseFieldDescriptor : FieldDescriptor<Int16>
        {
            public override string ShortName
            {
                get { return "OltUpDnDelayOffset"; }
            }

            public override string LongName
            {
                get { return "OLT Up Dn Delay Offset"; }
            }

            public override string Description
            {
                get { return "OLT up/dn delay offset"; }
            }
            
            /// <summary>
            /// Returns the signed offset unchanged, so a stored -5 comes back as -5 with no
            /// conversion to an unsigned type.
            /// </summary>
            public override Int16 GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null &&
                    typeof(GetEponLoopTimingResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetEponLoopTimingResponse)parent).OltUpDnDelayOffset;
                }

                if (parent != null &&
                    typeof(SetEponLoopTimingRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetEponLoopTimingRequest)parent).OltUpDnDelayOffset;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the offset on whichever of the two supported types matches first. Any other
            /// parent type is rejected with ArgumentException after the null check.
            /// </summary>
            public override void SetValue(Object parent, Int16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null &&
                    typeof(GetEponLoopTimingResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetEponLoopTimingResponse)parent).OltUpDnDelayOffset = value;
                    return;
                }

                if (parent != null &&
                    typeof(SetEponLoopTimingRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetEponLoopTimingRequest)parent).OltUpDnDelayOffset = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
