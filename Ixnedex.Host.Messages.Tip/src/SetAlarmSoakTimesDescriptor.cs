/*
 * Describes the alarm soak-time update as message 61 in the Alarms category, pairing
 * SetAlarmSoakTimesRequest with SetAlarmSoakTimesResponse. Its nested field descriptors match
 * those for message 60: each reads or writes one property after testing the parent's runtime type
 * in a fixed order. Here the roles are reversed: the request carries the alarm ID, report flag and
 * both soak times, while the response echoes only the alarm ID. Converters map the set request to
 * a message 60 response with all four values copied, and the set response to a message 60 request
 * holding only the alarm ID.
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
    /// Holds no state; every member returns a constant or a freshly built object, so repeated calls
    /// are independent.
    /// </summary>
    internal sealed class SetAlarmSoakTimesDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Alarm ID accessor accepting all four soak-time message classes, since each has an
        /// AlarmId property.
        /// </summary>
        private sealed class AlarmIdIDFieldDescriptor : FieldDescriptor<Alarm>
        {
            public override String ShortName
            {
                get
                {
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
            /// Walks the four type tests in order and returns the first match's AlarmId. Null
            /// throws ArgumentNullException, and an unrelated object throws ArgumentException.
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
            /// Uses the same type order as GetValue to choose which object's AlarmId is
            /// overwritten.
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
                    // Nothing has been written when this throws, so an unsupported parent stays as
                    // it was.
                    throw new System.ArgumentException("parent was not of correct type for this field");
                }
            }
        }


        /// <summary>
        /// Report flag accessor, limited to the query response and the set request, the two classes
        /// that carry the flag.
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
            /// A SetAlarmSoakTimesResponse, which holds only AlarmId, matches neither branch and
            /// throws ArgumentException.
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
            /// Stores the flag unchanged on either accepted type; all other parents throw before
            /// any write.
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
                    throw new System.ArgumentException("parent was not of correct type for this field");
                }
            }
        }


        /// <summary>
        /// Set soak accessor; the value is a raw count of 100 ms steps, so 50 stands for 5.0 s.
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
            /// Returns the count as stored; a set request built with the default constructor yields
            /// 0.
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
            /// Any UInt16 value is accepted and written as given; there is no further range check.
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
        /// Clear soak accessor with the same two parent types and the same 100 ms unit as the set
        /// soak accessor.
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
            /// Reads ClearSoak from a query response or a set request. For example, 10 stands for
            /// 1.0 s.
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
            /// Writes the raw count only to the two types that carry it; a set response is
            /// rejected.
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
            get
            {
                // This request carries all four fields, and its Pack writes 6 bytes: one for the
                // alarm ID cast to Byte, one for the flag, and two for each UInt16.
                return typeof(SetAlarmSoakTimesRequest);
            }
        }

        /// <summary>The underlying response type represented by this Descriptor</summary>
        public override Type ResponseType
        {
            get
            {
                // The response carries only the alarm ID, packed as a single byte, which agrees
                // with GetResponseFields.
                return typeof(SetAlarmSoakTimesResponse);
            }
        }

        /// <summary>Message ID that is in each request/response of this type. ID's are unique per category</summary>
        public override UInt16 MessageID
        {
            get
            {
                // The converters here target 60, and those in GetAlarmSoakTimesDescriptor target
                // 61, so the two IDs must stay in step across both descriptors.
                return (UInt16)61;
            }
        }

        /// <summary>Short name (without spaces if possible) of the Type</summary>
        public override String ShortName
        {
            get
            {
                return "SetAlarmSoakTimes";
            }
        }

        /// <summary>Friendly name (with spaces if appropriate)</summary>
        public override String LongName
        {
            get
            {
                return "Set Alarm Soak Times";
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
                // One converter, rebuilt on each read. It maps a set request to a query response
                // tagged 60. For example, a request with Report true, SetSoak 25 and ClearSoak 10
                // becomes a response with those same values and the same alarm ID.
                return new IMessageConverter[] {
                    new MessageConverter<SetAlarmSoakTimesRequest, GetAlarmSoakTimesResponse>(
                        "To Get Alarm Soak Times Response", 
                        60,
                        new MessagePartConverter<SetAlarmSoakTimesRequest, GetAlarmSoakTimesResponse>(ToGetResponse))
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
                // Maps a set response to a query request tagged 60. Only the alarm ID exists on
                // both, so that is all that carries over.
                return new IMessageConverter[] {
                    new MessageConverter<SetAlarmSoakTimesResponse, GetAlarmSoakTimesRequest>(
                        "To Get Alarm Soak Times Request", 
                        60,
                        new MessagePartConverter<SetAlarmSoakTimesResponse, GetAlarmSoakTimesRequest>(ToGetRequest))
                };
            }
        }

        /// <summary>
        /// Delegate target; SetAlarmSoakTimesRequest.ToGetResponse copies all four properties into
        /// a new response.
        /// </summary>
        private static GetAlarmSoakTimesResponse ToGetResponse(SetAlarmSoakTimesRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Delegate target; SetAlarmSoakTimesResponse.ToGetRequest copies AlarmId into a new query
        /// request.
        /// </summary>
        private static GetAlarmSoakTimesRequest ToGetRequest(SetAlarmSoakTimesResponse source)
        {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Same order as in the query descriptor: ID, report, set soak, clear soak, with new
            // instances made on each call.
            return new IFieldDescriptor[] { new AlarmIdIDFieldDescriptor(), new ReportResponseFieldDescriptor(), new SetSoakResponseFieldDescriptor(), new ClearSoakResponseFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // AlarmId is the only ID field. SendResult throws IDFieldMismatchException when a
            // successful reply's AlarmId differs from the request's.
            return new IFieldDescriptor[] { new AlarmIdIDFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // Unlike the query, the update request carries every field, so all four descriptors
            // apply.
            return new IFieldDescriptor[] { new AlarmIdIDFieldDescriptor(), new ReportResponseFieldDescriptor(), new SetSoakResponseFieldDescriptor(), new ClearSoakResponseFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The reply only echoes the alarm ID; using the other three descriptors on a
            // SetAlarmSoakTimesResponse throws ArgumentException.
            return new IFieldDescriptor[] { new AlarmIdIDFieldDescriptor() };
        }
    }
}
