using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using System.Collections.Generic;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	///Describes current TELBEZO classification settings of particular ONU port
	/// </summary>
    public sealed class GetTelbezoClassificationResponse : PackableBase, IMessageResponse, IEquatable<GetTelbezoClassificationResponse> {
        private TelbezoOnuPortLabel targetPort;
		private BoundedList<TelbezoOnuClassifRule> rules;
		/// <summary>
		/// Constructor for GetTelbezoClassificationResponse
		/// </summary>
		public GetTelbezoClassificationResponse() {
			this.targetPort = new TelbezoOnuPortLabel();
			this.rules = new BoundedList<TelbezoOnuClassifRule>();
		}
		/// <summary>
		///target ONU port
		/// </summary>
        public TelbezoOnuPortLabel TargetPort {
			get { return targetPort; }
        	set {
				if(value == null) throw new ArgumentNullException();
				this.targetPort = value;
			}
        }
		/// <summary>
		///Number of instances of Rules
		/// </summary>
        public byte RulesCount {
        	// The rule count travels on the wire as one byte, so a packed message stays consistent
        	// with its count only while Rules holds 255 entries or fewer; the cast keeps only the
        	// low eight bits.
        	get { return (byte)(this.Rules.Count); }
        }
		/// <summary>
		///classification rule
		/// </summary>
        public BoundedList<TelbezoOnuClassifRule> Rules {
			get { return rules; }
        	set {
				if(value == null) throw new ArgumentNullException();
				// A replacement list must carry the same entry bounds as the one it replaces, so
				// Clone and the To...Request conversions can pass a cloned list to a freshly built
				// message.
				if(value.MinimumEntries != this.rules.MinimumEntries || value.MaximumEntries != this.rules.MaximumEntries) {
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				this.rules = value;
			}
        }
        /// <summary>
        /// This ID is shared with GetTelbezoClassificationDescriptor.MessageID; explicit implementation
        /// keeps it off the public surface of the class.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x011C; } }
		/// <summary>
		/// Test if other is semantically equivalent
		/// </summary>
        public bool Equals(GetTelbezoClassificationResponse other) {
			if(other == null) return false;
            return 
			this.TargetPort.Equals(other.TargetPort) &&
			this.Rules.EntriesEqual(other.Rules);
        }
        /// <summary>
        /// Method that writes a packed version of the message to writer using the format defined by the interface
        /// </summary>
        /// <param name="writer">The writer</param>
        public override void Pack(BinaryWriter writer) {
			this.TargetPort.Pack(writer);
			// The count is written before any rule so that the reader knows how many rule records
			// follow; an empty list is sent as a single zero byte.
			writer.Write(this.RulesCount);
			for(int _i = 0; _i < this.Rules.Count; _i++) {
				this.Rules[_i].Pack(writer);
			}
        }

        /// <summary>
        /// Method that sets the fields of the this instance to the unpacked pack using the format defined by the interface
        /// </summary>
        /// <param name="reader">The reader</param>
        public override void Unpack(BinaryReader reader) {
			// Fields are read in exactly the order Pack writes them; reading the count first
			// decides how many rule records are consumed from the stream.
			this.TargetPort.Unpack(reader);
			byte rules_length = reader.ReadByte();
			// Clearing first makes Unpack replace any earlier contents instead of appending, so an
			// instance can be reused for several reads.
			this.Rules.Clear();
			// A zero count reads no rule bytes. If the stream ends early, the rule's own Unpack
			// fails part way and the list keeps only the rules already added.
			while(this.Rules.Count < rules_length) {
				TelbezoOnuClassifRule var = new TelbezoOnuClassifRule();
				var.Unpack(reader);
				this.Rules.Add(var);
			}
        }

		/// <summary>
		/// Gets the length of the message
		/// </summary>
		/// <returns>The length of the message in bytes</returns>
		public int GetByteLength() {
			int byteCount = 0;
			byteCount += this.TargetPort.GetByteLength();
			byteCount += sizeof(byte); // rules_length
			for(int _i = 0; _i < this.Rules.Count; _i++) {
				byteCount += this.Rules[_i].GetByteLength();
			}
			return byteCount;
		}
		/// <summary>
		/// Creates a new GetTelbezoClassificationResponse with the same values as the current instance
		/// </summary>
		/// <returns>A new GetTelbezoClassificationResponse cloned from the current instance</returns>
		public GetTelbezoClassificationResponse Clone() {
			GetTelbezoClassificationResponse clone = new GetTelbezoClassificationResponse();
			clone.TargetPort = this.TargetPort.Clone();
			clone.Rules = this.Rules.Clone();
			return clone;
		}
		object ICloneable.Clone() { return this.Clone(); }
		/// <summary>
		/// Creates AddTelbezoClassificationRequest with copies of TargetPort and Rules
		/// </summary>
		/// <returns>AddTelbezoClassificationRequest with copies of TargetPort and Rules</returns>
		public AddTelbezoClassificationRequest ToAddRequest() {
			AddTelbezoClassificationRequest clone = new AddTelbezoClassificationRequest();
			clone.TargetPort = this.TargetPort.Clone();
			clone.Rules = this.Rules.Clone();
			return clone;
		}
		/// <summary>
		/// Creates DeleteTelbezoClassificationRequest with copies of TargetPort and Rules
		/// </summary>
		/// <returns>DeleteTelbezoClassificationRequest with copies of TargetPort and Rules</returns>
		public DeleteTelbezoClassificationRequest ToDeleteRequest() {
			DeleteTelbezoClassificationRequest clone = new DeleteTelbezoClassificationRequest();
			clone.TargetPort = this.TargetPort.Clone();
			clone.Rules = this.Rules.Clone();
			return clone;
		}
	}

	/// <summary>
	/// Each field descriptor serves every message in the Get, Add and Delete classification family,
	/// so one editor can read and write the shared fields on any of them.
	/// </summary>
	internal sealed class GetTelbezoClassificationDescriptor : MessageDescriptor {
	    class TargetPortIDFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabel> {
		    public override string ShortName { get { return "TargetPort"; } }
		    public override string LongName { get { return "Target Port"; } }
		    public override string Description { get { return "Target ONU port"; } }
			public override TelbezoOnuPortLabel GetValue(object parent) {
				if(parent == null) throw new ArgumentNullException("parent");
				// Each type test is tried in turn, and the first message type that matches
				// supplies the field; any other object type raises ArgumentException.
				if(parent != null && typeof(GetTelbezoClassificationRequest).IsAssignableFrom(parent.GetType())) { return ((GetTelbezoClassificationRequest)parent).TargetPort; }
				if(parent != null && typeof(GetTelbezoClassificationResponse).IsAssignableFrom(parent.GetType())) { return ((GetTelbezoClassificationResponse)parent).TargetPort; }
				if(parent != null && typeof(AddTelbezoClassificationRequest).IsAssignableFrom(parent.GetType())) { return ((AddTelbezoClassificationRequest)parent).TargetPort; }
				if(parent != null && typeof(AddTelbezoClassificationResponse).IsAssignableFrom(parent.GetType())) { return ((AddTelbezoClassificationResponse)parent).TargetPort; }
				if(parent != null && typeof(DeleteTelbezoClassificationRequest).IsAssignableFrom(parent.GetType())) { return ((DeleteTelbezoClassificationRequest)parent).TargetPort; }
				if(parent != null && typeof(DeleteTelbezoClassificationResponse).IsAssignableFrom(parent.GetType())) { return ((DeleteTelbezoClassificationResponse)parent).TargetPort; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, TelbezoOnuPortLabel value) {
				if(parent == null) throw new ArgumentNullException("parent");
				if(parent != null && typeof(GetTelbezoClassificationRequest).IsAssignableFrom(parent.GetType())) { ((GetTelbezoClassificationRequest)parent).TargetPort = value; return; }
				if(parent != null && typeof(GetTelbezoClassificationResponse).IsAssignableFrom(parent.GetType())) { ((GetTelbezoClassificationResponse)parent).TargetPort = value; return; }
				if(parent != null && typeof(AddTelbezoClassificationRequest).IsAssignableFrom(parent.GetType())) { ((AddTelbezoClassificationRequest)parent).TargetPort = value; return; }
				if(parent != null && typeof(AddTelbezoClassificationResponse).IsAssignableFrom(parent.GetType())) { ((AddTelbezoClassificationResponse)parent).TargetPort = value; return; }
				if(parent != null && typeof(DeleteTelbezoClassificationRequest).IsAssignableFrom(parent.GetType())) { ((DeleteTelbezoClassificationRequest)parent).TargetPort = value; return; }
				if(parent != null && typeof(DeleteTelbezoClassificationResponse).IsAssignableFrom(parent.GetType())) { ((DeleteTelbezoClassificationResponse)parent).TargetPort = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	    /// <summary>
	    /// The count is derived from the length of Rules, so it is read-only here; setting it would
	    /// have no field to store into.
	    /// </summary>
	    class RulesCountResponseFieldDescriptor : FieldDescriptor<byte> {
		    public override string ShortName { get { return "RulesCount"; } }
		    public override string LongName { get { return "Rules Count"; } }
		    public override string Description { get { return "Number of elements in Rules"; } }
			public override bool CanSetValue { get { return false; } }
			public override byte GetValue(object parent) {
				if(parent == null) throw new ArgumentNullException("parent");
				// Only the message types that carry a rule list are accepted here; the Get request
				// and the Add and Delete responses carry just the port.
				if(parent != null && typeof(GetTelbezoClassificationResponse).IsAssignableFrom(parent.GetType())) { return ((GetTelbezoClassificationResponse)parent).RulesCount; }
				if(parent != null && typeof(AddTelbezoClassificationRequest).IsAssignableFrom(parent.GetType())) { return ((AddTelbezoClassificationRequest)parent).RulesCount; }
				if(parent != null && typeof(DeleteTelbezoClassificationRequest).IsAssignableFrom(parent.GetType())) { return ((DeleteTelbezoClassificationRequest)parent).RulesCount; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	    class RulesResponseFieldDescriptor : FieldDescriptor<BoundedList<TelbezoOnuClassifRule>> {
		    public override string ShortName { get { return "Rules"; } }
		    public override string LongName { get { return "Rules"; } }
		    public override string Description { get { return "Classification rules"; } }
			/// <summary>
			/// The list has no fixed minimum or maximum length; RulesCount is given as its count
			/// field.
			/// </summary>
			public override IListFieldInfo GetListInfo() { return new ListFieldInfo<TelbezoOnuClassifRule>(minLength:null, maxLength:null, countField:new RulesCountResponseFieldDescriptor()); }
			public override BoundedList<TelbezoOnuClassifRule> GetValue(object parent) {
				if(parent == null) throw new ArgumentNullException("parent");
				if(parent != null && typeof(GetTelbezoClassificationResponse).IsAssignableFrom(parent.GetType())) { return ((GetTelbezoClassificationResponse)parent).Rules; }
				if(parent != null && typeof(AddTelbezoClassificationRequest).IsAssignableFrom(parent.GetType())) { return ((AddTelbezoClassificationRequest)parent).Rules; }
				if(parent != null && typeof(DeleteTelbezoClassificationRequest).IsAssignableFrom(parent.GetType())) { return ((DeleteTelbezoClassificationRequest)parent).Rules; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, BoundedList<TelbezoOnuClassifRule> value) {
				if(parent == null) throw new ArgumentNullException("parent");
				if(parent != null && typeof(GetTelbezoClassificationResponse).IsAssignableFrom(parent.GetType())) { ((GetTelbezoClassificationResponse)parent).Rules = value; return; }
				if(parent != null && typeof(AddTelbezoClassificationRequest).IsAssignableFrom(parent.GetType())) { ((AddTelbezoClassificationRequest)parent).Rules = value; return; }
				if(parent != null && typeof(DeleteTelbezoClassificationRequest).IsAssignableFrom(parent.GetType())) { ((DeleteTelbezoClassificationRequest)parent).Rules = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Constructor for GetTelbezoClassificationDescriptor
		/// </summary>
		public GetTelbezoClassificationDescriptor() {
		}
		/// <summary>
		/// The type corresponding to the "send" message
		/// </summary>
		public override System.Type RequestType { get { return typeof(GetTelbezoClassificationRequest); } }
		/// <summary>
		/// The type corresponding to the "receive" message
		/// </summary>
		public override System.Type ResponseType { get { return typeof(GetTelbezoClassificationResponse); } }
		/// <summary>
		/// The message ID number for this descriptor 
		/// </summary>
		public override ushort MessageID { get { return 0x011C; } }
		/// <summary>
		/// Short name for the descriptor
		/// </summary>
		public override string ShortName { get { return "GetTelbezoClassification"; } }
		/// <summary>
		/// Long name for the descriptor
		/// </summary>
		public override string LongName { get { return "TELBEZO Get Classification"; } }
		/// <summary>
		/// Description of the descriptor
		/// </summary>
		public override string Description { get { return "Manage ONU TELBEZO classification per port"; } }
		/// <summary>
		/// Category of the message
		/// </summary>
		public override ICategory Category { get { return Categories.Telbezo; } }
		/// <summary>
		/// Converters that convert an instance of RequestType to ResponseType
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get {
			// From a Get request, a caller can build matching Add or Delete responses with the
			// same port; the IDs given are those of the target messages.
			return new IMessageConverter[] {
				new MessageConverter<GetTelbezoClassificationRequest,AddTelbezoClassificationResponse> (
					friendlyName:"To TELBEZO Add Classification Response",
					responseMessageID:0x011D,
					converter: ToAddResponse
				),
				new MessageConverter<GetTelbezoClassificationRequest,DeleteTelbezoClassificationResponse> (
					friendlyName:"To TELBEZO Delete Classification Response",
					responseMessageID:0x0137,
					converter: ToDeleteResponse
				),
			};
		}}
		/// <summary>
		/// Converters that convert an instance of ResponseType to RequestType
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters { get {
			// From a Get response, a caller can build Add or Delete requests that carry the
			// reported rules; the IDs given are those of the target messages.
			return new IMessageConverter[] {
				new MessageConverter<GetTelbezoClassificationResponse,AddTelbezoClassificationRequest> (
					friendlyName:"To TELBEZO Add Classification Request",
					responseMessageID:0x011D,
					converter: ToAddRequest
				),
				new MessageConverter<GetTelbezoClassificationResponse,DeleteTelbezoClassificationRequest> (
					friendlyName:"To TELBEZO Delete Classification Request",
					responseMessageID:0x0137,
					converter: ToDeleteRequest
				),
			};
		}}
		private static AddTelbezoClassificationResponse ToAddResponse(GetTelbezoClassificationRequest source) {
			return source.ToAddResponse();
		}
		private static DeleteTelbezoClassificationResponse ToDeleteResponse(GetTelbezoClassificationRequest source) {
			return source.ToDeleteResponse();
		}
		private static AddTelbezoClassificationRequest ToAddRequest(GetTelbezoClassificationResponse source) {
			return source.ToAddRequest();
		}
		private static DeleteTelbezoClassificationRequest ToDeleteRequest(GetTelbezoClassificationResponse source) {
			return source.ToDeleteRequest();
		}
		/// <summary>
		/// Lists all fields in all revisions of the message
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			return new IFieldDescriptor[] {
				new TargetPortIDFieldDescriptor(),
				new RulesCountResponseFieldDescriptor(),
				new RulesResponseFieldDescriptor(),
			};
		}
		/// <summary>
		/// List the fields that distinctly identify this message
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
			return new IFieldDescriptor[] {
				new TargetPortIDFieldDescriptor(),
			};
		}
		/// <summary>
		/// Lists the fields in the request part of the message 
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			return new IFieldDescriptor[] {
				new TargetPortIDFieldDescriptor(),
			};
		}
		/// <summary>
		/// Lists the fields in the response part of the message 
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			return new IFieldDescriptor[] {
				new TargetPortIDFieldDescriptor(),
				new RulesCountResponseFieldDescriptor(),
				new RulesResponseFieldDescriptor(),
			};
		}
	}
}
