/*
 * Describes message 53 to the message framework: its request and response types, its display names
 * and category, and which fields make up the ID, the request and the response. Each field
 * descriptor reads or writes one property on the message objects, so generic code can inspect or
 * edit these messages without knowing their concrete types. The Port field is shared by request
 * and response. The count field is read-only and serves as the length of the MAC list.
 */
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip {
    class GetOnuDynamicBridgingEntriesDescriptor : MessageDescriptor {
        /// <summary>
        /// The base arguments are the request type, the response type, message ID 53 (the same
        /// value both message classes return as MessageID), the internal name, the display name,
        /// the description and the category.
        /// </summary>
        public GetOnuDynamicBridgingEntriesDescriptor()
            : base(typeof(GetOnuDynamicBridgingEntriesRequest), typeof(GetOnuDynamicBridgingEntriesResponse), 53, "GetOnuDynamicBridgingEntries", "Get ONU Dynamic Bridging Entries", "Get ONU dynamic bridging entries", Categories.Classification) {
        }

        /// <summary>
        /// Returns an empty array, so no converters are registered for the request; the response
        /// getter below does the same.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                return new IMessageConverter[] {
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new IMessageConverter[] {
                };
            }
        }

        /// <summary>
        /// Lists every field in wire order: port, then count, then the MAC list. Each call builds
        /// new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] {
                new GetOnuDynamicBridgingEntries_IDField_PortFieldDescriptor(),
                new GetOnuDynamicBridgingEntries_Response_DynamicMacsCountFieldDescriptor(),
                new GetOnuDynamicBridgingEntries_Response_DynamicMacsFieldDescriptor(),
            };
        }

        /// <summary>
        /// Port is the only ID field. SendResult in the request class throws when a successful
        /// reply carries a different port than the request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[] {
                new GetOnuDynamicBridgingEntries_IDField_PortFieldDescriptor(),
            };
        }

        /// <summary>
        /// The request carries nothing but the port, matching its Pack method.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] {
                new GetOnuDynamicBridgingEntries_IDField_PortFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] {
                new GetOnuDynamicBridgingEntries_IDField_PortFieldDescriptor(),
                new GetOnuDynamicBridgingEntries_Response_DynamicMacsCountFieldDescriptor(),
                new GetOnuDynamicBridgingEntries_Response_DynamicMacsFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// Because this descriptor takes two parent types, it supplies a getter and a setter for each,
    /// so the same field can be read from or written to both the request and the response.
    /// </summary>
    class GetOnuDynamicBridgingEntries_IDField_PortFieldDescriptor : FieldDescriptor<PortLabel, GetOnuDynamicBridgingEntriesRequest, GetOnuDynamicBridgingEntriesResponse> {
        public GetOnuDynamicBridgingEntries_IDField_PortFieldDescriptor()
            : base("Port", "Port", "Port to get entries for") {
        }

        public override Utilities.PortLabel GetValue(GetOnuDynamicBridgingEntriesRequest parent) {
            return parent.Port;
        }

        public override void SetValue(GetOnuDynamicBridgingEntriesRequest parent, Utilities.PortLabel value) {
            parent.Port = value;
        }

        public override Utilities.PortLabel GetValue(GetOnuDynamicBridgingEntriesResponse parent) {
            return parent.Port;
        }

        public override void SetValue(GetOnuDynamicBridgingEntriesResponse parent, Utilities.PortLabel value) {
            parent.Port = value;
        }
    }

    /// <summary>
    /// Read-only, because the response derives the count from the list length. It has no SetValue,
    /// and CanSetValue reports false.
    /// </summary>
    class GetOnuDynamicBridgingEntries_Response_DynamicMacsCountFieldDescriptor : FieldDescriptor<ushort, GetOnuDynamicBridgingEntriesResponse> {
        public GetOnuDynamicBridgingEntries_Response_DynamicMacsCountFieldDescriptor()
            : base("DynamicMacsCount", "Dynamic Macs Count", "Number of elements in Dynamic Macs") {
        }

        public override bool CanSetValue { get { return false; } }

        public override ushort GetValue(GetOnuDynamicBridgingEntriesResponse parent) {
            return parent.DynamicMacsCount;
        }
    }

    class GetOnuDynamicBridgingEntries_Response_DynamicMacsFieldDescriptor : FieldDescriptor<BoundedList<MacAddress>, GetOnuDynamicBridgingEntriesResponse> {
        public GetOnuDynamicBridgingEntries_Response_DynamicMacsFieldDescriptor()
            : base("DynamicMacs", "Dynamic Macs", "Dynamic bridging entries for link") {
        }

        /// <summary>
        /// Both bounds are null, and the count descriptor is given as the field that holds the list
        /// length; the final argument is passed as null.
        /// </summary>
        public override IListFieldInfo GetListInfo() {
            return new ListFieldInfo<MacAddress>((int?)null, (int?)null,
                new GetOnuDynamicBridgingEntries_Response_DynamicMacsCountFieldDescriptor(), null);
        }

        public override BoundedList<MacAddress> GetValue(GetOnuDynamicBridgingEntriesResponse parent) {
            return parent.DynamicMacs;
        }

        public override void SetValue(GetOnuDynamicBridgingEntriesResponse parent, BoundedList<MacAddress> value) {
            parent.DynamicMacs = value;
        }
    }
}
