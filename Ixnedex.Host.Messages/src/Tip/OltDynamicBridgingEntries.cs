/*
 * Describes message 40 to the message framework: its request and response types, names, category,
 * and the fields each side exposes. Link is listed as the ID field on both request and response,
 * the same field the request's SendResult checks. The response side adds the read-only count and
 * the MAC list. Each field descriptor reads and writes the matching property, so the properties'
 * null and bounds checks still apply.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    class GetOltDynamicBridgingEntriesDescriptor : MessageDescriptor {
        /// <summary>
        /// The 40 here matches the MessageID returned by both the request and response classes.
        /// </summary>
        public GetOltDynamicBridgingEntriesDescriptor()
            : base(typeof(GetOltDynamicBridgingEntriesRequest), typeof(GetOltDynamicBridgingEntriesResponse), 40, 
                    "GetOltDynamicBridgingEntries",
                    "Get OLT Dynamic Bridging Entries",
                    "Get OLT dynamic bridging entries for link",
                    Categories.Classification) { }        

        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                // No converters are registered for either direction, and a new empty array is
                // returned on each access.
                IMessageConverter[] result = {};
                return result;
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                IMessageConverter[] result = {};
                return result;
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            // Every call builds new descriptor instances rather than returning shared ones.
            IFieldDescriptor[] fields = new IFieldDescriptor[] {
                new GetOltDynamicBridgingEntries_IDField_LinkFieldDescriptor(),
                new GetOltDynamicBridgingEntries_Response_DynamicMacsCountFieldDescriptor(),
                new GetOltDynamicBridgingEntries_Response_DynamicMacsFieldDescriptor()
            };
            return fields;

        }

        /// <summary>
        /// Link is the only ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            IFieldDescriptor[] fields = new IFieldDescriptor[] {
                new GetOltDynamicBridgingEntries_IDField_LinkFieldDescriptor()
            };
            return fields;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            IFieldDescriptor[] fields = new IFieldDescriptor[] {
                new GetOltDynamicBridgingEntries_IDField_LinkFieldDescriptor()
            };
            return fields;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            IFieldDescriptor[] fields = new IFieldDescriptor[] {
                new GetOltDynamicBridgingEntries_IDField_LinkFieldDescriptor(),
                new GetOltDynamicBridgingEntries_Response_DynamicMacsCountFieldDescriptor(),
                new GetOltDynamicBridgingEntries_Response_DynamicMacsFieldDescriptor()
            };
            return fields;
        }
    }

    /// <summary>
    /// Serves both sides, with one GetValue/SetValue pair per message type, each going through the
    /// Link property.
    /// </summary>
    class GetOltDynamicBridgingEntries_IDField_LinkFieldDescriptor : FieldDescriptor<MacAddress, GetOltDynamicBridgingEntriesRequest, GetOltDynamicBridgingEntriesResponse> {        
        public GetOltDynamicBridgingEntries_IDField_LinkFieldDescriptor()
            : base("Link", "Link", "Link to get entries for") { }

        public override MacAddress GetValue(GetOltDynamicBridgingEntriesRequest parent) {
            return parent.Link;
        }

        public override void SetValue(GetOltDynamicBridgingEntriesRequest parent, MacAddress value) {
            parent.Link = value;
        }

        public override MacAddress GetValue(GetOltDynamicBridgingEntriesResponse parent) {
            return parent.Link;
        }

        public override void SetValue(GetOltDynamicBridgingEntriesResponse parent, MacAddress value) {
            parent.Link = value;
        }
    }

    class GetOltDynamicBridgingEntries_Response_DynamicMacsCountFieldDescriptor : FieldDescriptor<UInt16, GetOltDynamicBridgingEntriesResponse> {        
        public GetOltDynamicBridgingEntries_Response_DynamicMacsCountFieldDescriptor()
            : base("DynamicMacsCount", "Dynamic Macs Count", "Number of elements in Dynamic Macs") { }

        public override bool CanSetValue {
            // The count has no setter because it comes from the list length. Changing it means
            // changing DynamicMacs.
            get { return false; }
        }

        public override UInt16 GetValue(GetOltDynamicBridgingEntriesResponse parent)
        {
            return parent.DynamicMacsCount;
        }
    }

    class GetOltDynamicBridgingEntries_Response_DynamicMacsFieldDescriptor : FieldDescriptor<BoundedList<MacAddress>, GetOltDynamicBridgingEntriesResponse>
    {        
        public GetOltDynamicBridgingEntries_Response_DynamicMacsFieldDescriptor()
            : base("DynamicMacs", "Dynamic Macs", "Dynamic bridging entries for link") {}

    public override IListFieldInfo GetListInfo() {
        // Passes a new count field descriptor to the list info. The other three arguments are
        // null.
        return new ListFieldInfo<MacAddress>(null, null, new GetOltDynamicBridgingEntries_Response_DynamicMacsCountFieldDescriptor(), null);
    }

        public override BoundedList<MacAddress> GetValue(GetOltDynamicBridgingEntriesResponse parent) {
            return parent.DynamicMacs;
        }

        public override void SetValue(GetOltDynamicBridgingEntriesResponse parent, BoundedList<MacAddress> value) {
            // Goes through the response setter, which throws unless the new list has the same
            // bounds as the current one.
            parent.DynamicMacs = value;
        }
    }
}
