using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Describes a SetPppoeParametersLegacy message.
    /// </summary>
    internal sealed class SetPppoeParametersLegacyDescriptor : MessageDescriptor
    {

        /// <summary>
        /// Gets the type of the request part of the message (to be sent to the OLT).
        /// </summary>
        /// <value>
        /// The type of the request part of the message.
        /// </value>
        public override Type RequestType
        {
            get
            {
                // The request and response types named here must match the classes whose message
                // ID is 255.
                return typeof(SetPppoeParametersLegacyRequest);
            }
        }

        /// <summary>
        /// Gets the type of the response part of the message (to be received from the OLT).
        /// </summary>
        /// <value>
        /// The type of the response part of the message.
        /// </value>
        public override Type ResponseType
        {
            get
            {
                return typeof(SetPppoeParametersLegacyResponse);
            }
        }

        /// <summary>
        /// Gets the unique ID associated with this message type.
        /// </summary>
        /// <value>
        /// The unique ID associated with this message type.
        /// </value>
        public override UInt16 MessageID
        {
            get
            {
                // Must stay in step with IMessagePart.MessageID on both the request and the
                // response.
                return 255;
            }
        }

        /// <summary>
        /// Gets a short name for the message.
        /// </summary>
        /// <value>
        /// A short name for the message.
        /// </value>
        public override string ShortName
        {
            get
            {
                return "SetPppoeParametersLegacy";
            }
        }

        /// <summary>
        /// Gets a long name for the message.
        /// </summary>
        /// <value>
        /// A long name for the message.
        /// </value>
        public override string LongName
        {
            get
            {
                return "Set PPPoE Parameters (Legacy)";
            }
        }

        /// <summary>
        /// Gets a description of the request message.
        /// </summary>
        /// <value>
        /// A description of the request message.
        /// </value>
        public override string Description
        {
            get
            {
                return "OLT PPPoE Parameters";
            }
        }

        /// <summary>
        /// Gets the category that this object belongs to.
        /// </summary>
        /// <value>
        /// The category that this object belongs to.
        /// </value>
        public override ICategory Category
        {
            get
            {
                return Categories.Pppoe;
            }
        }

        /// <summary>
        /// Gets the message converters for converting this request into a response.
        /// </summary>
        /// <value>
        /// The message converters for converting this request into a response.
        /// </value>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Converts to the Get response type under ID 254; the arguments shown are a
                // display name, an ID and a delegate.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetPppoeParametersLegacyRequest, GetPppoeParametersLegacyResponse>("To Get PPPoE Parameters (Legacy) Response", 254, ToGetResponse)
                };
            }
        }

        /// <summary>
        /// Gets the method used to convert the request to this message type's response.
        /// </summary>
        /// <param name="source">The request.</param>
        /// <returns>The response.</returns>
        private static GetPppoeParametersLegacyResponse ToGetResponse(SetPppoeParametersLegacyRequest source)
        {
            return source.ToGetResponse();
        }
        /// <summary>
        /// Gets the message converters for converting this response into a request.
        /// </summary>
        /// <value>
        /// The message converters for converting this response into a request.
        /// </value>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Pairs with RequestConverters above, mapping this reply to the empty Get request
                // under ID 254.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetPppoeParametersLegacyResponse, GetPppoeParametersLegacyRequest>("To Get PPPoE Parameters (Legacy) Request", 254, ToGetRequest)
                };
            }
        }

        /// <summary>
        /// Gets the method used to convert the response to this message type's request.
        /// </summary>
        /// <param name="source">The response.</param>
        /// <returns>The request.</returns>
        private static GetPppoeParametersLegacyRequest ToGetRequest(SetPppoeParametersLegacyResponse source)
        {
            return source.ToGetRequest();
        }
        /// <summary>
        /// Gets all the fields in the request and response parts of the message
        /// </summary>
        /// <returns>An Enumerator that exposes all the fields in the request and response parts of the message.</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The response carries no fields, so the full list is just the request fields, listed
            // in the same order as Pack.
            return new IFieldDescriptor[]
            {
                new ModeResponseFieldDescriptor(),
                new MaxLearnedMacsResponseFieldDescriptor(),
                new MinGuaranteedMacsResponseFieldDescriptor(),
                new MaxSessionsPerClientResponseFieldDescriptor(),
                new TimerIntervalResponseFieldDescriptor(),
                new RespTimerTicksResponseFieldDescriptor(),
                new SessionTimeoutResponseFieldDescriptor(),
                new PppoePlusTagTypeResponseFieldDescriptor(),
                new ReservedResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// Gets only the request fields in this message
        /// </summary>
        /// <returns>An Enumerator that exposes the request fields in this message.</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // Lists the same nine descriptors as GetAllFields, in wire order; a field added to the
            // request must be added to both lists.
            return new IFieldDescriptor[]
            {
                new ModeResponseFieldDescriptor(),
                new MaxLearnedMacsResponseFieldDescriptor(),
                new MinGuaranteedMacsResponseFieldDescriptor(),
                new MaxSessionsPerClientResponseFieldDescriptor(),
                new TimerIntervalResponseFieldDescriptor(),
                new RespTimerTicksResponseFieldDescriptor(),
                new SessionTimeoutResponseFieldDescriptor(),
                new PppoePlusTagTypeResponseFieldDescriptor(),
                new ReservedResponseFieldDescriptor()
            };
        }


        /// <summary>
        /// Describes the Mode field in the GetPppoeParametersLegacy response and the SetPppoeParametersLegacy request.
        /// </summary>
        private class ModeResponseFieldDescriptor : FieldDescriptor<Structures.OltLegacyPppoeMode>
        {

            /// <summary>
            /// Gets a short name for this field.
            /// </summary>
            /// <value>
            /// A short name for this field.
            /// </value>
            public override string ShortName
            {
                get
                {
                    return "Mode";
                }
            }

            /// <summary>
            /// Gets a long name for this field.
            /// </summary>
            /// <value>
            /// A long name for this field.
            /// </value>
            public override string LongName
            {
                get
                {
                    return "Mode";
                }
            }

            /// <summary>
            /// Gets a description of this field.
            /// </summary>
            /// <value>
            /// A description of this field.
            /// </value>
            public override string Description
            {
                get
                {
                    return "PPPoE mode bits (0 = all features disabled)";
                }
            }

            /// <summary>
            /// Gets the value in this field from a request or response that uses it.
            /// </summary>
            /// <param name="parent">The request or response.</param>
            /// <returns>The value.</returns>
            public override Structures.OltLegacyPppoeMode GetValue(Object parent)
            {
                // A null parent throws ArgumentNullException before any type test runs; the later
                // parent != null checks can then never be false.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                // The GetPppoeParametersLegacy response is tested first. Either parent type works,
                // and any other type falls through to an ArgumentException.
                if ((parent != null) && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetPppoeParametersLegacyResponse)parent).Mode;
                }
                if ((parent != null) && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetPppoeParametersLegacyRequest)parent).Mode;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value in a request or response that uses this field.
            /// </summary>
            /// <param name="parent">The request or response.</param>
            /// <param name="value">The value.</param>
            public override void SetValue(Object parent, Structures.OltLegacyPppoeMode value)
            {
                // The same type dispatch as GetValue; the value is stored as is, with no range
                // check.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPppoeParametersLegacyResponse)parent).Mode = value;
                    return;
                }
                if ((parent != null) && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPppoeParametersLegacyRequest)parent).Mode = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Describes the MaxLearnedMacs field in the GetPppoeParametersLegacy response and the SetPppoeParametersLegacy request.
        /// </summary>
        private class MaxLearnedMacsResponseFieldDescriptor : FieldDescriptor<UInt16>
        {

            /// <summary>
            /// Gets a short name for this field.
            /// </summary>
            /// <value>
            /// A short name for this field.
            /// </value>
            public override string ShortName
            {
                get
                {
                    return "MaxLearnedMacs";
                }
            }

            /// <summary>
            /// Gets a long name for this field.
            /// </summary>
            /// <value>
            /// A long name for this field.
            /// </value>
            public override string LongName
            {
                get
                {
                    return "Max Learned Macs";
                }
            }

            /// <summary>
            /// Gets a description of this field.
            /// </summary>
            /// <value>
            /// A description of this field.
            /// </value>
            public override string Description
            {
                get
                {
                    return "Maximum number of learned PPPoE client MAC addresses";
                }
            }

            /// <summary>
            /// Gets the value in this field from a request or response that uses it.
            /// </summary>
            /// <param name="parent">The request or response.</param>
            /// <returns>The value.</returns>
            public override UInt16 GetValue(Object parent)
            {
                // The same null check, type dispatch and ArgumentException pattern as
                // ModeResponseFieldDescriptor.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetPppoeParametersLegacyResponse)parent).MaxLearnedMacs;
                }
                if ((parent != null) && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetPppoeParametersLegacyRequest)parent).MaxLearnedMacs;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value in a request or response that uses this field.
            /// </summary>
            /// <param name="parent">The request or response.</param>
            /// <param name="value">The value.</param>
            public override void SetValue(Object parent, UInt16 value)
            {
                // Any ushort is written through; the MinGuaranteedMacs field is not checked
                // against this value.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPppoeParametersLegacyResponse)parent).MaxLearnedMacs = value;
                    return;
                }
                if ((parent != null) && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPppoeParametersLegacyRequest)parent).MaxLearnedMacs = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Describes the MinGuaranteedMacs field in the GetPppoeParametersLegacy response and the SetPppoeParametersLegacy request.
        /// </summary>
        private class MinGuaranteedMacsResponseFieldDescriptor : FieldDescriptor<UInt16>
        {

            /// <summary>
            /// Gets a short name for this field.
            /// </summary>
            /// <value>
            /// A short name for this field.
            /// </value>
            public override string ShortName
            {
                get
                {
                    return "MinGuaranteedMacs";
                }
            }

            /// <summary>
            /// Gets a long name for this field.
            /// </summary>
            /// <value>
            /// A long name for this field.
            /// </value>
            public override string LongName
            {
                get
                {
                    return "Min Guaranteed Macs";
                }
            }

            /// <summary>
            /// Gets a description of this field.
            /// </summary>
            /// <value>
            /// A description of this field.
            /// </value>
            public override string Description
            {
                get
                {
                    return "Minimum guaranteed number of PPPoE client MAC addresses";
                }
            }

            /// <summary>
            /// Gets the value in this field from a request or response that uses it.
            /// </summary>
            /// <param name="parent">The request or response.</param>
            /// <returns>The value.</returns>
            public override UInt16 GetValue(Object parent)
            {
                // The same dispatch pattern as the other descriptors; only
                // GetPppoeParametersLegacyResponse and SetPppoeParametersLegacyRequest parents are
                // accepted.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetPppoeParametersLegacyResponse)parent).MinGuaranteedMacs;
                }
                if ((parent != null) && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetPppoeParametersLegacyRequest)parent).MinGuaranteedMacs;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value in a request or response that uses this field.
            /// </summary>
            /// <param name="parent">The request or response.</param>
            /// <param name="value">The value.</param>
            public override void SetValue(Object parent, UInt16 value)
            {
                // Stored without being checked against MaxLearnedMacs.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPppoeParametersLegacyResponse)parent).MinGuaranteedMacs = value;
                    return;
                }
                if ((parent != null) && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPppoeParametersLegacyRequest)parent).MinGuaranteedMacs = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Describes the MaxSessionsPerClient field in the GetPppoeParametersLegacy response and the SetPppoeParametersLegacy request.
        /// </summary>
        private class MaxSessionsPerClientResponseFieldDescriptor : FieldDescriptor<UInt16>
        {

            /// <summary>
            /// Gets a short name for this field.
            /// </summary>
            /// <value>
            /// A short name for this field.
            /// </value>
            public override string ShortName
            {
                get
                {
                    return "MaxSessionsPerClient";
                }
            }

            /// <summary>
            /// Gets a long name for this field.
            /// </summary>
            /// <value>
            /// A long name for this field.
            /// </value>
            public override string LongName
            {
                get
                {
                    return "Max Sessions Per Client";
                }
            }

            /// <summary>
            /// Gets a description of this field.
            /// </summary>
            /// <value>
            /// A description of this field.
            /// </value>
            public override string Description
            {
                get
                {
                    return "Maximum number of PPPoE sessions per client";
                }
            }

            /// <summary>
            /// Gets the value in this field from a request or response that uses it.
            /// </summary>
            /// <param name="parent">The request or response.</param>
            /// <returns>The value.</returns>
            public override UInt16 GetValue(Object parent)
            {
                // A null parent throws ArgumentNullException; a parent of any other type throws
                // ArgumentException.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetPppoeParametersLegacyResponse)parent).MaxSessionsPerClient;
                }
                if ((parent != null) && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetPppoeParametersLegacyRequest)parent).MaxSessionsPerClient;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value in a request or response that uses this field.
            /// </summary>
            /// <param name="parent">The request or response.</param>
            /// <param name="value">The value.</param>
            public override void SetValue(Object parent, UInt16 value)
            {
                // The value is written unchanged into whichever of the two parent types is given.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPppoeParametersLegacyResponse)parent).MaxSessionsPerClient = value;
                    return;
                }
                if ((parent != null) && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPppoeParametersLegacyRequest)parent).MaxSessionsPerClient = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Describes the TimerInterval field in the GetPppoeParametersLegacy response and the SetPppoeParametersLegacy request.
        /// </summary>
        private class TimerIntervalResponseFieldDescriptor : FieldDescriptor<UInt16>
        {

            /// <summary>
            /// Gets a short name for this field.
            /// </summary>
            /// <value>
            /// A short name for this field.
            /// </value>
            public override string ShortName
            {
                get
                {
                    return "TimerInterval";
                }
            }

            /// <summary>
            /// Gets a long name for this field.
            /// </summary>
            /// <value>
            /// A long name for this field.
            /// </value>
            public override string LongName
            {
                get
                {
                    return "Timer Interval";
                }
            }

            /// <summary>
            /// Gets a description of this field.
            /// </summary>
            /// <value>
            /// A description of this field.
            /// </value>
            public override string Description
            {
                get
                {
                    return "PPPoE timer interval";
                }
            }

            /// <summary>
            /// Gets the value in this field from a request or response that uses it.
            /// </summary>
            /// <param name="parent">The request or response.</param>
            /// <returns>The value.</returns>
            public override UInt16 GetValue(Object parent)
            {
                // Read through the same dispatch; RespTimerTicks is counted in multiples of this
                // value.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetPppoeParametersLegacyResponse)parent).TimerInterval;
                }
                if ((parent != null) && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetPppoeParametersLegacyRequest)parent).TimerInterval;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value in a request or response that uses this field.
            /// </summary>
            /// <param name="parent">The request or response.</param>
            /// <param name="value">The value.</param>
            public override void SetValue(Object parent, UInt16 value)
            {
                // A change here also changes the effective response time, because RespTimerTicks
                // is counted in intervals of this value.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPppoeParametersLegacyResponse)parent).TimerInterval = value;
                    return;
                }
                if ((parent != null) && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPppoeParametersLegacyRequest)parent).TimerInterval = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Describes the RespTimerTicks field in the GetPppoeParametersLegacy response and the SetPppoeParametersLegacy request.
        /// </summary>
        private class RespTimerTicksResponseFieldDescriptor : FieldDescriptor<UInt16>
        {

            /// <summary>
            /// Gets a short name for this field.
            /// </summary>
            /// <value>
            /// A short name for this field.
            /// </value>
            public override string ShortName
            {
                get
                {
                    return "RespTimerTicks";
                }
            }

            /// <summary>
            /// Gets a long name for this field.
            /// </summary>
            /// <value>
            /// A long name for this field.
            /// </value>
            public override string LongName
            {
                get
                {
                    return "Resp Timer Ticks";
                }
            }

            /// <summary>
            /// Gets a description of this field.
            /// </summary>
            /// <value>
            /// A description of this field.
            /// </value>
            public override string Description
            {
                get
                {
                    return "PPPoE response timer ticks (in PPPoE timer intervals)";
                }
            }

            /// <summary>
            /// Gets the value in this field from a request or response that uses it.
            /// </summary>
            /// <param name="parent">The request or response.</param>
            /// <returns>The value.</returns>
            public override UInt16 GetValue(Object parent)
            {
                // The same dispatch pattern; the value is a count of TimerInterval units, not a
                // time.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetPppoeParametersLegacyResponse)parent).RespTimerTicks;
                }
                if ((parent != null) && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetPppoeParametersLegacyRequest)parent).RespTimerTicks;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value in a request or response that uses this field.
            /// </summary>
            /// <param name="parent">The request or response.</param>
            /// <param name="value">The value.</param>
            public override void SetValue(Object parent, UInt16 value)
            {
                // Stored as a count of intervals. For example, 4 ticks with an interval of 10
                // gives a response time of 40 interval units.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPppoeParametersLegacyResponse)parent).RespTimerTicks = value;
                    return;
                }
                if ((parent != null) && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPppoeParametersLegacyRequest)parent).RespTimerTicks = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Describes the SessionTimeout field in the GetPppoeParametersLegacy response and the SetPppoeParametersLegacy request.
        /// </summary>
        private class SessionTimeoutResponseFieldDescriptor : FieldDescriptor<UInt32>
        {

            /// <summary>
            /// Gets a short name for this field.
            /// </summary>
            /// <value>
            /// A short name for this field.
            /// </value>
            public override string ShortName
            {
                get
                {
                    return "SessionTimeout";
                }
            }

            /// <summary>
            /// Gets a long name for this field.
            /// </summary>
            /// <value>
            /// A long name for this field.
            /// </value>
            public override string LongName
            {
                get
                {
                    return "Session Timeout";
                }
            }

            /// <summary>
            /// Gets a description of this field.
            /// </summary>
            /// <value>
            /// A description of this field.
            /// </value>
            public override string Description
            {
                get
                {
                    return "PPPoE session timeout (0 = no timeout)";
                }
            }

            /// <summary>
            /// Gets the value in this field from a request or response that uses it.
            /// </summary>
            /// <param name="parent">The request or response.</param>
            /// <returns>The value.</returns>
            public override UInt32 GetValue(Object parent)
            {
                // Typed UInt32, unlike the other numeric descriptors, to match the 4-byte wire
                // field.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetPppoeParametersLegacyResponse)parent).SessionTimeout;
                }
                if ((parent != null) && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetPppoeParametersLegacyRequest)parent).SessionTimeout;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value in a request or response that uses this field.
            /// </summary>
            /// <param name="parent">The request or response.</param>
            /// <param name="value">The value.</param>
            public override void SetValue(Object parent, UInt32 value)
            {
                // The full 32-bit range is accepted, and 0 means no timeout per the description.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPppoeParametersLegacyResponse)parent).SessionTimeout = value;
                    return;
                }
                if ((parent != null) && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPppoeParametersLegacyRequest)parent).SessionTimeout = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Describes the PppoePlusTagType field in the GetPppoeParametersLegacy response and the SetPppoeParametersLegacy request.
        /// </summary>
        private class PppoePlusTagTypeResponseFieldDescriptor : FieldDescriptor<UInt16>
        {

            /// <summary>
            /// Gets a short name for this field.
            /// </summary>
            /// <value>
            /// A short name for this field.
            /// </value>
            public override string ShortName
            {
                get
                {
                    return "PppoePlusTagType";
                }
            }

            /// <summary>
            /// Gets a long name for this field.
            /// </summary>
            /// <value>
            /// A long name for this field.
            /// </value>
            public override string LongName
            {
                get
                {
                    return "Pppoe Plus Tag Type";
                }
            }

            /// <summary>
            /// Gets a description of this field.
            /// </summary>
            /// <value>
            /// A description of this field.
            /// </value>
            public override string Description
            {
                get
                {
                    return "PPPoE+ TAG type";
                }
            }

            /// <summary>
            /// Gets the value in this field from a request or response that uses it.
            /// </summary>
            /// <param name="parent">The request or response.</param>
            /// <returns>The value.</returns>
            public override UInt16 GetValue(Object parent)
            {
                // The same dispatch pattern as the other UInt16 descriptors.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetPppoeParametersLegacyResponse)parent).PppoePlusTagType;
                }
                if ((parent != null) && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetPppoeParametersLegacyRequest)parent).PppoePlusTagType;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value in a request or response that uses this field.
            /// </summary>
            /// <param name="parent">The request or response.</param>
            /// <param name="value">The value.</param>
            public override void SetValue(Object parent, UInt16 value)
            {
                // The tag type is stored without validation.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPppoeParametersLegacyResponse)parent).PppoePlusTagType = value;
                    return;
                }
                if ((parent != null) && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPppoeParametersLegacyRequest)parent).PppoePlusTagType = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Describes the Reserved field in the GetPppoeParametersLegacy response and the SetPppoeParametersLegacy request.
        /// </summary>
        private class ReservedResponseFieldDescriptor : FieldDescriptor<UInt16>
        {

            /// <summary>
            /// Gets a short name for this field.
            /// </summary>
            /// <value>
            /// A short name for this field.
            /// </value>
            public override string ShortName
            {
                get
                {
                    return "Reserved";
                }
            }

            /// <summary>
            /// Gets a long name for this field.
            /// </summary>
            /// <value>
            /// A long name for this field.
            /// </value>
            public override string LongName
            {
                get
                {
                    return "Reserved";
                }
            }

            /// <summary>
            /// Gets a description of this field.
            /// </summary>
            /// <value>
            /// A description of this field.
            /// </value>
            public override string Description
            {
                get
                {
                    return "Reserved -- do not use";
                }
            }

            /// <summary>
            /// Gets the value in this field from a request or response that uses it.
            /// </summary>
            /// <param name="parent">The request or response.</param>
            /// <returns>The value.</returns>
            public override UInt16 GetValue(Object parent)
            {
                // Reserved is still exposed for reading, so a generic message tool shows whatever
                // value the parent holds.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetPppoeParametersLegacyResponse)parent).Reserved;
                }
                if ((parent != null) && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetPppoeParametersLegacyRequest)parent).Reserved;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value in a request or response that uses this field.
            /// </summary>
            /// <param name="parent">The request or response.</param>
            /// <param name="value">The value.</param>
            public override void SetValue(Object parent, UInt16 value)
            {
                // Editing is not blocked despite the description; any value written here is packed
                // and sent.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPppoeParametersLegacyResponse)parent).Reserved = value;
                    return;
                }
                if ((parent != null) && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPppoeParametersLegacyRequest)parent).Reserved = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
