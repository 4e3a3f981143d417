/*
 * Describes message 178 to the message framework: its request and response types, names,
 * descriptive text and the Layer3 category. The field descriptors for sequence number, more-data
 * flag, link entry count and link entry list read and write through
 * GetL3AllIPBridgingEntriesResponseBase, so they apply to any object of that type. The descriptor
 * also registers converters. A get request can become a SetL3AllIPBridgingEntriesResponse, and a
 * get response can become a SetL3AllIPBridgingEntriesRequest. Both converters are labeled with
 * 179, and each delegates to a conversion method on its source object. GetAllFields and
 * GetResponseFields list the same four response fields in the same order.
 */
#pragma warning disable 0162, 219, 162

using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using FieldTuple = System.Tuple<System.String, Ixnedex.Host.MessageFramework.IFieldDescriptor>;

namespace Ixnedex.Host.Messages.Tip
{
    class GetL3AllIPBridgingEntriesDescriptor : MessageDescriptor
    {
        // Constructor
        public GetL3AllIPBridgingEntriesDescriptor(): base(typeof(GetL3AllIPBridgingEntriesRequest),typeof(GetL3AllIPBridgingEntriesResponse), 178, "GetL3AllIPBridgingEntries", "L3 Get All IP Bridging Entries", "Manage the entire collection of OLT L3 entries at once", Categories.Layer3)
        {
        }

        /// <summary>
        /// The array is rebuilt on each access. Each converter receives a display name, the number
        /// 179 and one of the static methods below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                return new IMessageConverter[] {
                    new MessageConverter<GetL3AllIPBridgingEntriesRequest, SetL3AllIPBridgingEntriesResponse>("L3 Set All IP Bridging Entries Response", 179, ToSetResponse),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new IMessageConverter[] {
                    new MessageConverter<GetL3AllIPBridgingEntriesResponse, SetL3AllIPBridgingEntriesRequest>("L3 Set All IP Bridging Entries Request", 179, ToSetRequest),
                };
            }
        }

        /// <summary>
        /// These private static adapters give each converter a delegate, while the conversion
        /// itself is done by the source object's own method.
        /// </summary>
        private static SetL3AllIPBridgingEntriesResponse ToSetResponse(GetL3AllIPBridgingEntriesRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetL3AllIPBridgingEntriesRequest ToSetRequest(GetL3AllIPBridgingEntriesResponse source)
        {
            return source.ToSetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetL3AllIPBridgingEntries_Response_SequenceNumberFieldDescriptor(),
                new GetL3AllIPBridgingEntries_Response_MoreDataFieldDescriptor(),
                new GetL3AllIPBridgingEntries_Response_LinkEntriesCountFieldDescriptor(),
                new GetL3AllIPBridgingEntries_Response_LinkEntriesFieldDescriptor(),
            };
        }


        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetL3AllIPBridgingEntries_Response_SequenceNumberFieldDescriptor(),
                new GetL3AllIPBridgingEntries_Response_MoreDataFieldDescriptor(),
                new GetL3AllIPBridgingEntries_Response_LinkEntriesCountFieldDescriptor(),
                new GetL3AllIPBridgingEntries_Response_LinkEntriesFieldDescriptor(),
            };
        }
    }


    /// <summary>
    /// Binding to the response base type lets this one descriptor serve any object derived from it.
    /// </summary>
    class GetL3AllIPBridgingEntries_Response_SequenceNumberFieldDescriptor : FieldDescriptor<Byte, GetL3AllIPBridgingEntriesResponseBase>
    {
        public GetL3AllIPBridgingEntries_Response_SequenceNumberFieldDescriptor()
            : base("SequenceNumber", "Sequence Number", "Sequence Number of current segment")
        {
        }

        /// <summary>
        /// The range 1 to 255 agrees with the util's SequenceNumber setter, which rejects 0. The
        /// default of 1 is the lowest allowed value.
        /// </summary>
        public override bool HasMinimumValue { get { return true; } }
        public override Byte MinimumValue { get { return 1; } }

        public override bool HasMaximumValue { get { return true; } }
        public override Byte MaximumValue { get { return 255; } }

        public override bool HasDefaultValue
        {
            get { return true; }
        }
        public override Byte DefaultValue
        {
            get
            {
                Byte defaultVal = 1;
                return defaultVal;
            }
        }

        public override Byte GetValue(GetL3AllIPBridgingEntriesResponseBase parent)
        {
            return parent.SequenceNumber;
        }

        public override void SetValue(GetL3AllIPBridgingEntriesResponseBase parent, Byte value)
        {
            parent.SequenceNumber = value;
        }
    }

    class GetL3AllIPBridgingEntries_Response_MoreDataFieldDescriptor : FieldDescriptor<Boolean, GetL3AllIPBridgingEntriesResponseBase>
    {
        public GetL3AllIPBridgingEntries_Response_MoreDataFieldDescriptor()
            : base("MoreData", "More Data", "Whether or not more data is to come")
        {
        }

        public override bool HasDefaultValue
        {
            get { return true; }
        }
        /// <summary>
        /// Defaults to false, so a new value reports that no further segment follows.
        /// </summary>
        public override Boolean DefaultValue
        {
            get
            {
                Boolean defaultVal = (false);
                return defaultVal;
            }
        }

        public override Boolean GetValue(GetL3AllIPBridgingEntriesResponseBase parent)
        {
            return parent.MoreData;
        }

        public override void SetValue(GetL3AllIPBridgingEntriesResponseBase parent, Boolean value)
        {
            parent.MoreData = value;
        }
    }

    class GetL3AllIPBridgingEntries_Response_LinkEntriesCountFieldDescriptor : FieldDescriptor<Byte, GetL3AllIPBridgingEntriesResponseBase>
    {
        public GetL3AllIPBridgingEntries_Response_LinkEntriesCountFieldDescriptor()
            : base("LinkEntriesCount", "Link Entries Count", "Number of elements in Link Entries")
        {
        }


        /// <summary>
        /// Read-only because the count is taken from LinkEntries and changes only as the list does.
        /// </summary>
        public override bool CanSetValue
        {
            get { return false; }
        }

        public override Byte GetValue(GetL3AllIPBridgingEntriesResponseBase parent)
        {
            return parent.LinkEntriesCount;
        }
    }

    class GetL3AllIPBridgingEntries_Response_LinkEntriesFieldDescriptor : FieldDescriptor<BoundedList<Structures.OltL3LinkEntries>, GetL3AllIPBridgingEntriesResponseBase>
    {
        public GetL3AllIPBridgingEntries_Response_LinkEntriesFieldDescriptor()
            : base("LinkEntries", "Link Entries", "List of links with IP bridging entries")
        {
        }

        /// <summary>
        /// Passes null for the first two arguments and the count descriptor as the third, which
        /// ties the list to the read-only LinkEntriesCount field.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<Structures.OltL3LinkEntries>(
                null, null, new GetL3AllIPBridgingEntries_Response_LinkEntriesCountFieldDescriptor());
        }

        public override BoundedList<Structures.OltL3LinkEntries> GetValue(GetL3AllIPBridgingEntriesResponseBase parent)
        {
            return parent.LinkEntries;
        }

        /// <summary>
        /// Assignment goes through the base type's LinkEntries property, and any checks are applied
        /// there.
        /// </summary>
        public override void SetValue(GetL3AllIPBridgingEntriesResponseBase parent, BoundedList<Structures.OltL3LinkEntries> value)
        {
            parent.LinkEntries = value;
        }
    }
}
