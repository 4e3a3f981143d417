/*
 * Describes the alarm soak-time query as message 60 in the Alarms category, pairing
 * GetAlarmSoakTimesRequest with GetAlarmSoakTimesResponse for the message framework. Nested field
 * descriptors supply name metadata and read or write one property on a message object. Each one
 * tests the object's runtime type in a fixed order, then casts it. The Get…Fields lists tell
 * callers which descriptors apply: the query request carries only the alarm ID, while the response
 * carries the ID plus the report flag and both soak times. Converters turn a query request into a
 * message 61 response, and a query response into a message 61 request, by delegating to methods on
 * the message classes.
 */
#pragma warning disable 1591
#pragma warning disable 649
using System;
using System.Collections.Generic;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// No member keeps state: every getter returns a constant or builds new objects on each call,
    /// so instances are interchangeable and members may be called in any order.
    /// </summary>
    internal sealed class GetAlarmSoakTimesDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Accessor for the alarm ID, the one property that all four soak-time message classes
        /// share, so any of the four is accepted as parent.
        /// </summary>
        private sealed class AlarmIdIDFieldDescriptor : FieldDescriptor<Alarm>
        {
            public override String ShortName
            {
                get
                {
                    // The short name matches the AlarmId property that GetValue and SetValue read
                    // and write.
                    return "AlarmId";
                }
            }

            public override String LongName
            {
                get
                {
                    return "Alarm ID";
                }
            }

            public override String Description
            {
                get
                {
                    return "Alarm ID";
                }
            }

            /// <summary>
            /// Checks parent against the four message types in turn and returns the AlarmId of the
            /// first match. A null parent throws ArgumentNullException. Any other object, for
            /// example a plain string, passes every test and ends in ArgumentException.
            /// </summary>
            public override Alarm GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new System.ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetAlarmSoakTimesRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetAlarmSoakTimesRequest)(Object)parent).AlarmId;
                }
                else if (parent != null && typeof(GetAlarmSoakTimesResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetAlarmSoakTimesResponse)(Object)parent).AlarmId;
                }
                else if (parent != null && typeof(SetAlarmSoakTimesRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetAlarmSoakTimesRequest)(Object)parent).AlarmId;
                }
                else if (parent != null && typeof(SetAlarmSoakTimesResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetAlarmSoakTimesResponse)(Object)parent).AlarmId;
                }
                else
                {
                    throw new System.ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Mirrors GetValue with the same type checks in the same order, so adding a message
            /// type means adding a branch to both methods.
            /// </summary>
            public override void SetValue(Object parent, Alarm value)
            {
                if (parent == null)
                {
                    throw new System.ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetAlarmSoakTimesRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetAlarmSoakTimesRequest)(Object)parent).AlarmId = value;
                }
                else if (parent != null && typeof(GetAlarmSoakTimesResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetAlarmSoakTimesResponse)(Object)parent).AlarmId = value;
                }
                else if (parent != null && typeof(SetAlarmSoakTimesRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetAlarmSoakTimesRequest)(Object)parent).AlarmId = value;
                }
                else if (parent != null && typeof(SetAlarmSoakTimesResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetAlarmSoakTimesResponse)(Object)parent).AlarmId = value;
                }
                else
                {
                    // The throw comes before any assignment, so a parent of the wrong type is left
                    // unchanged.
                    throw new System.ArgumentException("parent was not of correct type for this field");
                }
            }
        }


        /// <summary>
        /// Accessor for the report flag, which exists only on the query response and on the set
        /// request; the other two message types are rejected.
        /// </summary>
        private sealed class ReportResponseFieldDescriptor : FieldDescriptor<Boolean>
        {
            public override String ShortName
            {
                get
                {
                    return "Report";
                }
            }

            public override String LongName
            {
                get
                {
                    return "Report";
                }
            }

            public override String Description
            {
                get
                {
                    return "Report alarm";
                }
            }

            /// <summary>
            /// A GetAlarmSoakTimesRequest passes the null check, matches neither branch and throws
            /// ArgumentException. So reading Report through this descriptor on a query request
            /// always fails.
            /// </summary>
            public override Boolean GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new System.ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetAlarmSoakTimesResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetAlarmSoakTimesResponse)(Object)parent).Report;
                }
                else if (parent != null && typeof(SetAlarmSoakTimesRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetAlarmSoakTimesRequest)(Object)parent).Report;
                }
                else
                {
                    throw new System.ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Accepts the same two parent types as GetValue and stores the flag directly, with no
            /// other check.
            /// </summary>
            public override void SetValue(Object parent, Boolean value)
            {
                if (parent == null)
                {
                    throw new System.ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetAlarmSoakTimesResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetAlarmSoakTimesResponse)(Object)parent).Report = value;
                }
                else if (parent != null && typeof(SetAlarmSoakTimesRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetAlarmSoakTimesRequest)(Object)parent).Report = value;
                }
                else
                {
                    // Reached for query requests and set responses as well as unrelated objects,
                    // and nothing is assigned first.
                    throw new System.ArgumentException("parent was not of correct type for this field");
                }
            }
        }


        /// <summary>
        /// Accessor for the set soak time, a raw 16-bit count in 100 ms steps per its description.
        /// For example, 25 means 2.5 s, and the maximum of 65535 means 6553.5 s.
        /// </summary>
        private sealed class SetSoakResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override String ShortName
            {
                get
                {
                    return "SetSoak";
                }
            }

            public override String LongName
            {
                get
                {
                    return "Set Soak";
                }
            }

            public override String Description
            {
                get
                {
                    return "Soak time until set (100 ms increments)";
                }
            }

            /// <summary>
            /// Returns the stored count unscaled; converting to time units is left to the caller.
            /// </summary>
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new System.ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetAlarmSoakTimesResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetAlarmSoakTimesResponse)(Object)parent).SetSoak;
                }
                else if (parent != null && typeof(SetAlarmSoakTimesRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetAlarmSoakTimesRequest)(Object)parent).SetSoak;
                }
                else
                {
                    throw new System.ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Any UInt16 is stored as given, including 0; no range beyond the type's own 0 to
            /// 65535 is enforced.
            /// </summary>
            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new System.ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetAlarmSoakTimesResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetAlarmSoakTimesResponse)(Object)parent).SetSoak = value;
                }
                else if (parent != null && typeof(SetAlarmSoakTimesRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetAlarmSoakTimesRequest)(Object)parent).SetSoak = value;
                }
                else
                {
                    throw new System.ArgumentException("parent was not of correct type for this field");
                }
            }
        }


        /// <summary>
        /// Accessor for the clear soak time, built like the set soak accessor: the same two parent
        /// types and the same raw 100 ms count.
        /// </summary>
        private sealed class ClearSoakResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override String ShortName
            {
                get
                {
                    return "ClearSoak";
                }
            }

            public override String LongName
            {
                get
                {
                    return "Clear Soak";
                }
            }

            public override String Description
            {
                get
                {
                    return "Soak time until clear (100 ms increments)";
                }
            }

            /// <summary>
            /// Reads ClearSoak from a query response or a set request and rejects anything else,
            /// for example a 10 here stands for 1.0 s.
            /// </summary>
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new System.ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetAlarmSoakTimesResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetAlarmSoakTimesResponse)(Object)parent).ClearSoak;
                }
                else if (parent != null && typeof(SetAlarmSoakTimesRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetAlarmSoakTimesRequest)(Object)parent).ClearSoak;
                }
                else
                {
                    throw new System.ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Writes the raw count without scaling or validation, and only to the two message
            /// types that carry this field.
            /// </summary>
            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new System.ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetAlarmSoakTimesResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetAlarmSoakTimesResponse)(Object)parent).ClearSoak = value;
                }
                else if (parent != null && typeof(SetAlarmSoakTimesRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetAlarmSoakTimesRequest)(Object)parent).ClearSoak = value;
                }
                else
                {
                    throw new System.ArgumentException("parent was not of correct type for this field");
                }
            }
        }


        /// <summary>The underlying request type represented by this Descriptor</summary>
        public override Type RequestType
        {
            // This request type holds only the alarm ID, which agrees with GetRequestFields
            // listing a single descriptor.
            get
            {
                return typeof(GetAlarmSoakTimesRequest);
            }
        }

        /// <summary>The underlying response type represented by this Descriptor</summary>
        public override Type ResponseType
        {
            get
            {
                return typeof(GetAlarmSoakTimesResponse);
            }
        }

        /// <summary>Message ID that is in each request/response of this type. ID's are unique per category</summary>
        public override UInt16 MessageID
        {
            get
            {
                // The converters in this class target 61, and those in SetAlarmSoakTimesDescriptor
                // target 60. The two descriptors name each other by these numbers, so both must
                // change together.
                return (UInt16)60;
            }
        }

        /// <summary>Short name (without spaces if possible) of the Type</summary>
        public override String ShortName
        {
            get
            {
                return "GetAlarmSoakTimes";
            }
        }

        /// <summary>Friendly name (with spaces if appropriate)</summary>
        public override String LongName
        {
            get
            {
                return "Get Alarm Soak Times";
            }
        }

        /// <summary>A user-viewable description</summary>
        public override String Description
        {
            get
            {
                return "Alarm soak times";
            }
        }

        /// <summary>Gets the category of this type</summary>
        public override ICategory Category
        {
            get
            {
                // Both soak-time descriptors are in the Alarms category, so 60 here and 61 there
                // stay distinct within it.
                return Categories.Alarms;
            }
        }

        /// <summary>
        /// Gets the Converters capable of transforming this message's RequestType to another type
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Builds a new one-element array on each read. Its one converter has a display
                // name, the target ID 61 (which SetAlarmSoakTimesResponse also reports) and a
                // delegate wrapping ToSetResponse.
                return new IMessageConverter[] {
                    new MessageConverter<GetAlarmSoakTimesRequest, SetAlarmSoakTimesResponse>(
                        "To Set Alarm Soak Times Response", 
                        61,
                        new MessagePartConverter<GetAlarmSoakTimesRequest, SetAlarmSoakTimesResponse>(ToSetResponse))
                };
            }
        }
        /// <summary>
        /// Gets the Converters capable of transforming the ResponseType to another type
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Same shape as RequestConverters, but it turns a query response into a set
                // request, still tagged 61, through ToSetRequest.
                return new IMessageConverter[] {
                    new MessageConverter<GetAlarmSoakTimesResponse, SetAlarmSoakTimesRequest>(
                        "To Set Alarm Soak Times Request", 
                        61,
                        new MessagePartConverter<GetAlarmSoakTimesResponse, SetAlarmSoakTimesRequest>(ToSetRequest))
                };
            }
        }

        /// <summary>
        /// Delegate target for the request converter; the copying itself happens in
        /// GetAlarmSoakTimesRequest.ToSetResponse.
        /// </summary>
        private static SetAlarmSoakTimesResponse ToSetResponse(GetAlarmSoakTimesRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Delegate target for the response converter; it passes the work to
        /// GetAlarmSoakTimesResponse.ToSetRequest.
        /// </summary>
        private static SetAlarmSoakTimesRequest ToSetRequest(GetAlarmSoakTimesResponse source)
        {
            return source.ToSetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Fixed order: the ID comes first, then report, set soak and clear soak. Each call
            // makes new descriptor instances.
            return new IFieldDescriptor[] { new AlarmIdIDFieldDescriptor(), new ReportResponseFieldDescriptor(), new SetSoakResponseFieldDescriptor(), new ClearSoakResponseFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // AlarmId is the sole ID field. SetAlarmSoakTimesRequest.SendResult likewise compares
            // only AlarmId between a sent request and its reply.
            return new IFieldDescriptor[] { new AlarmIdIDFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The query request carries just the alarm ID; the other three descriptors would throw
            // on a GetAlarmSoakTimesRequest.
            return new IFieldDescriptor[] { new AlarmIdIDFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Same four descriptors as GetAllFields, because the query response carries every
            // field.
            return new IFieldDescriptor[] { new AlarmIdIDFieldDescriptor(), new ReportResponseFieldDescriptor(), new SetSoakResponseFieldDescriptor(), new ClearSoakResponseFieldDescriptor() };
        }
    }
}
