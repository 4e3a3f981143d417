/*
 * Describes message 40, which asks for the dynamic bridging MAC entries of one link, to the
 * message framework. It pairs the request and response types and lists the field descriptors
 * through which their values are read and written generically. Link is the one ID field, shared by
 * request and response, and it is the only request field. The response adds the MAC list and its
 * count. The count field is read-only and is also handed to the list field's info, which links the
 * list to the count that precedes it on the wire.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Codecs.Request;
using Ixnedex.Host.Messages.Version1.Codecs.Response;
using Ixnedex.Host.Messages.Version1.FormatExpressions;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.OltCommunication;

namespace Ixnedex.Host.Messages.Version1 {

    /// <summary>
    /// Corresponds to the GetOltDynamicEntries/GetOltDynamicEntries message
    /// </summary>
    internal class GetOltDynamicEntriesDescriptor : MessageDescriptor {
        /// <summary>
        /// The number 40 matches the MessageID that both GetOltDynamicEntriesRequest and
        /// GetOltDynamicEntriesResponse report, so this descriptor and those types refer to the
        /// same message.
        /// </summary>
        public GetOltDynamicEntriesDescriptor() :
            base(
                typeof(GetOltDynamicEntriesRequest),
                typeof(GetOltDynamicEntriesResponse),
                40,
                "GetOltDynamicEntries",
                "Get OLT Dynamic Entries",
                "Get OLT dynamic bridging entries for link", 
                Categories.Classification) {
        }

        /// <summary>
        /// The array is empty, so this message offers no conversion of a request into any other
        /// message type.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                return new IMessageConverter[] { };
            }
        }

        /// <summary>
        /// This array is empty too, so a received response cannot be turned into another message.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new IMessageConverter[] { };
            }
        }

        /// <summary>
        /// Lists the ID field first and then the response-only fields in the order the response
        /// packs them: Link, count, then the MAC list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] {
                new GetOltDynamicEntries_IDField_LinkFieldDescriptor(),
				new GetOltDynamicEntries_Response_DynamicMacsCountFieldDescriptor(),
				new GetOltDynamicEntries_Response_DynamicMacsFieldDescriptor()
            };
        }

        /// <summary>
        /// Link is the only ID field; after a send, the request's SendResult throws
        /// IDFieldMismatchException if the response's Link differs from the one sent.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[] {
                new GetOltDynamicEntries_IDField_LinkFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] {
                new GetOltDynamicEntries_IDField_LinkFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] {
                new GetOltDynamicEntries_IDField_LinkFieldDescriptor(),
				new GetOltDynamicEntries_Response_DynamicMacsCountFieldDescriptor(),
				new GetOltDynamicEntries_Response_DynamicMacsFieldDescriptor()
            };
        }
    }

	/// <summary>
	/// Field descriptor that corresponds to the GetOltDynamicEntries IDField Link field
	/// </summary>
	internal class GetOltDynamicEntries_IDField_LinkFieldDescriptor : FieldDescriptor<LogLink, GetOltDynamicEntriesRequest, GetOltDynamicEntriesResponse> {
		public GetOltDynamicEntries_IDField_LinkFieldDescriptor() : 
		    base("Link", "Link", "Link to get entries for") 
        { }

		/// <summary>
		/// One descriptor reads and writes Link on both message types, which lets it serve as the
		/// ID field shared by request and response.
		/// </summary>
		public override LogLink GetValue(GetOltDynamicEntriesRequest parent) { return parent.Link; }
		public override void SetValue(GetOltDynamicEntriesRequest parent, LogLink value) { parent.Link = value; }
		public override LogLink GetValue(GetOltDynamicEntriesResponse parent) { return parent.Link; }
		public override void SetValue(GetOltDynamicEntriesResponse parent, LogLink value) { parent.Link = value; }
	}

	/// <summary>
	/// Field descriptor that corresponds to the GetOltDynamicEntries Response DynamicMacsCount field
	/// </summary>
	internal class GetOltDynamicEntries_Response_DynamicMacsCountFieldDescriptor : FieldDescriptor<UInt16, GetOltDynamicEntriesResponse> {
		public GetOltDynamicEntries_Response_DynamicMacsCountFieldDescriptor() : 
		    base("DynamicMacsCount", "Dynamic Macs Count", "Number of elements in Dynamic Macs") 
        { }

		/// <summary>
		/// Cannot be set because the response computes DynamicMacsCount from DynamicMacs.Count and
		/// has no setter for it, so change the list instead; only a getter is overridden.
		/// </summary>
		public override Boolean CanSetValue { get { return false; } }
		public override UInt16 GetValue(GetOltDynamicEntriesResponse parent) { return parent.DynamicMacsCount; }
	}

	/// <summary>
	/// Field descriptor that corresponds to the GetOltDynamicEntries Response DynamicMacs field
	/// </summary>
	internal class GetOltDynamicEntries_Response_DynamicMacsFieldDescriptor : FieldDescriptor<BoundedList<MacAddress>, GetOltDynamicEntriesResponse> {
		public GetOltDynamicEntries_Response_DynamicMacsFieldDescriptor() : 
		    base("DynamicMacs", "Dynamic Macs", "Dynamic bridging entries for link") 
        { }

		/// <summary>
		/// Passes the count descriptor so list handling can tie this list to its count field; for
		/// example, a count of 3 pairs with three MAC entries of 6 bytes each, 18 bytes in all.
		/// </summary>
		public override IListFieldInfo GetListInfo() { return new ListFieldInfo<MacAddress>(null, null, new GetOltDynamicEntries_Response_DynamicMacsCountFieldDescriptor(), null); }
		public override BoundedList<MacAddress> GetValue(GetOltDynamicEntriesResponse parent) { return parent.DynamicMacs; }
		/// <summary>
		/// The response setter rejects null, and it throws ArgumentException for any list whose
		/// MinimumEntries or MaximumEntries differ from the current list's.
		/// </summary>
		public override void SetValue(GetOltDynamicEntriesResponse parent, BoundedList<MacAddress> value) { parent.DynamicMacs = value; }
	}
}
