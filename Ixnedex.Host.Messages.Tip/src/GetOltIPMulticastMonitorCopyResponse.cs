// Generated Message Framework File
namespace Ixnedex.Host.Messages.Tip {
    using System;
    using System.IO;
    
    using Utilities;
    using Ixnedex.Host.MessageFramework;

    using Ixnedex.Host.MessageFramework.EventArgs;
    
    using OltCommunicationLib;
    using Ixnedex.Host.XmlProtocol;
    
    
    public sealed class GetOltIPMulticastMonitorCopyResponse : PackableBase, IMessageResponse, IEquatable<GetOltIPMulticastMonitorCopyResponse>, ICloneable {
        #region Variable Declarations
        private UInt16 domainId;
        
        /// <summary>
        /// The seven structure fields are created in the constructor, and their setters refuse
        /// null. That is what lets Pack, Unpack, Equals and Clone call into them without null
        /// checks.
        /// </summary>
        private Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir genReport;
        
        private Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir genLeave;
        
        private Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir genQuery;
        
        private Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir recvReport;
        
        private Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir recvLeave;
        
        private Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir recvQuery;
        
        private Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir recvOther;
        
        /// <summary>
        /// The reserved byte is carried through packing, equality, cloning and ToSetRequest like
        /// any other field.
        /// </summary>
        private byte reserved;
        #endregion // Variable Decalarations

        /// <summary>
        /// Default Constructor
        /// </summary>
        public GetOltIPMulticastMonitorCopyResponse() {
            // initialize variables
            this.domainId = default(UInt16);
            // Unpack fills these instances in place rather than replacing them, so they must exist
            // before the first Unpack.
            this.genReport = new Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir();
            this.genLeave = new Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir();
            this.genQuery = new Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir();
            this.recvReport = new Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir();
            this.recvLeave = new Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir();
            this.recvQuery = new Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir();
            this.recvOther = new Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir();
            this.reserved = default(byte);
        }


		#region Message Properties

        public UInt16 DomainId {
			get {
				return this.domainId;
			}
			set {
				this.domainId = value;
			}
		}

		public Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir GenReport {
			get {
				return this.genReport;
			}
			set {
				// Null is refused with ArgumentNullException. The same guard appears on every
				// structure-typed setter in this class.
				if (value == null) { throw new ArgumentNullException(); }
				this.genReport = value;
			}
		}

		public Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir GenLeave {
			get {
				return this.genLeave;
			}
			set {
				if (value == null) { throw new ArgumentNullException(); }
				this.genLeave = value;
			}
		}

		public Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir GenQuery {
			get {
				return this.genQuery;
			}
			set {
				if (value == null) { throw new ArgumentNullException(); }
				this.genQuery = value;
			}
		}

		public Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir RecvReport {
			get {
				return this.recvReport;
			}
			set {
				if (value == null) { throw new ArgumentNullException(); }
				this.recvReport = value;
			}
		}

		public Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir RecvLeave {
			get {
				return this.recvLeave;
			}
			set {
				if (value == null) { throw new ArgumentNullException(); }
				this.recvLeave = value;
			}
		}

		public Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir RecvQuery {
			get {
				return this.recvQuery;
			}
			set {
				if (value == null) { throw new ArgumentNullException(); }
				this.recvQuery = value;
			}
		}

		public Ixnedex.Host.Messages.Tip.Structures.OltIgmpFwdConPerDir RecvOther {
			get {
				return this.recvOther;
			}
			set {
				if (value == null) { throw new ArgumentNullException(); }
				this.recvOther = value;
			}
		}

		public byte Reserved {
			get {
				return this.reserved;
			}
			set {
				this.reserved = value;
			}
		}
		#endregion // Message Properties

		/// <summary>
		/// Returns 348, the same ID as GetOltIPMulticastMonitorCopyRequest, so the two are treated
		/// as one message exchange.
		/// </summary>
		ushort IMessagePart.MessageID {
			get {
				return 348;
			}
		}

		#region Sending
		/* No Request Has Been Defined*/
		#endregion // Sending

		#region Equality
		public bool Equals(GetOltIPMulticastMonitorCopyResponse other) {
			// Compares fields in the same order they are packed and returns false at the first
			// difference. Structure comparisons delegate to OltIgmpFwdConPerDir.Equals, and null
			// gives false.
			if ((object.ReferenceEquals(other, null))) { return false; }
			if (! DomainId.Equals(other.DomainId)) { return false; }
			if (! GenReport.Equals(other.GenReport)) { return false; }
			if (! GenLeave.Equals(other.GenLeave)) { return false; }
			if (! GenQuery.Equals(other.GenQuery)) { return false; }
			if (! RecvReport.Equals(other.RecvReport)) { return false; }
			if (! RecvLeave.Equals(other.RecvLeave)) { return false; }
			if (! RecvQuery.Equals(other.RecvQuery)) { return false; }
			if (! RecvOther.Equals(other.RecvOther)) { return false; }
			if (! Reserved.Equals(other.Reserved)) { return false; }
			return true;
		}
		#endregion // Equality

		#region Packing
		/// <summary>
		/// The order here is the wire layout: DomainId (2 bytes), then the seven structures, Gen
		/// fields before Recv fields, then Reserved (1 byte). Unpack and GetByteLength must follow
		/// exactly this order or fields will be misread.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
			writer.Write(this.DomainId);
			GenReport.Pack(writer);
			GenLeave.Pack(writer);
			GenQuery.Pack(writer);
			RecvReport.Pack(writer);
			RecvLeave.Pack(writer);
			RecvQuery.Pack(writer);
			RecvOther.Pack(writer);
			writer.Write(this.Reserved);
		}

		/// <summary>
		/// Reads back in Pack's order. The structures unpack into their existing instances, so a
		/// reference a caller obtained earlier from a getter sees the new values.
		/// </summary>
		public override void Unpack(BinaryReader reader) {
			this.DomainId = reader.ReadUInt16();
			GenReport.Unpack(reader);
			GenLeave.Unpack(reader);
			GenQuery.Unpack(reader);
			RecvReport.Unpack(reader);
			RecvLeave.Unpack(reader);
			RecvQuery.Unpack(reader);
			RecvOther.Unpack(reader);
			this.Reserved = reader.ReadByte();
		}

		/// <summary>
		/// The total is 2 + the sum of the seven structure lengths + 1. For example, if each
		/// structure packs to L bytes, the message is 3 + 7L bytes.
		/// </summary>
		public int GetByteLength() {
			int length = 0;
			length += 2; // this.DomainId.Length
			length += GenReport.GetByteLength();
			length += GenLeave.GetByteLength();
			length += GenQuery.GetByteLength();
			length += RecvReport.GetByteLength();
			length += RecvLeave.GetByteLength();
			length += RecvQuery.GetByteLength();
			length += RecvOther.GetByteLength();
			length += 1; // this.Reserved.Length
			return length;
		}
		#endregion // Packing
		#region Cloning
		/// <summary>
		/// Each structure is copied through its own Clone, not shared by reference. Assignment goes
		/// through the null-rejecting setters.
		/// </summary>
		public GetOltIPMulticastMonitorCopyResponse Clone() {
			// Using a new instance of itself, clone and assign all the current properties
			GetOltIPMulticastMonitorCopyResponse clone = new GetOltIPMulticastMonitorCopyResponse();
			clone.DomainId = this.DomainId;
			clone.GenReport = this.GenReport.Clone();
			clone.GenLeave = this.GenLeave.Clone();
			clone.GenQuery = this.GenQuery.Clone();
			clone.RecvReport = this.RecvReport.Clone();
			clone.RecvLeave = this.RecvLeave.Clone();
			clone.RecvQuery = this.RecvQuery.Clone();
			clone.RecvOther = this.RecvOther.Clone();
			clone.Reserved = this.Reserved;
			return clone;
		}

		// ICloneable.Clone implementation
		object ICloneable.Clone() {
			return Clone();
		}
		#endregion // Cloning
		#region Set Response Conversion
		/// <summary>
		/// Turns a read result into a SetOltIPMulticastMonitorCopyRequest holding the same values.
		/// The structures are passed through Clone rather than handed over as the same references.
		/// </summary>
		public SetOltIPMulticastMonitorCopyRequest ToSetRequest() {
			SetOltIPMulticastMonitorCopyRequest settable = new SetOltIPMulticastMonitorCopyRequest();
			settable.DomainId = this.DomainId;
			settable.GenReport = this.GenReport.Clone();
			settable.GenLeave = this.GenLeave.Clone();
			settable.GenQuery = this.GenQuery.Clone();
			settable.RecvReport = this.RecvReport.Clone();
			settable.RecvLeave = this.RecvLeave.Clone();
			settable.RecvQuery = this.RecvQuery.Clone();
			settable.RecvOther = this.RecvOther.Clone();
			settable.Reserved = this.Reserved;
			return settable;
		}
		#endregion // Set Response Conversion
    }
}
