/*
 * Packs and unpacks the vendor extended messages selected by a one-byte opcode, and the software
 * download provisioning records that one of them carries. Every object writes its classifier first
 * and then the fields of its own type. StaticUnpack reads that classifier before any object
 * exists, builds the matching subclass or an Unknown one for codes it does not list, and hands the
 * rest of the stream to that subclass's UnpackClassifiedFields. Each subclass pins its classifier
 * with an overridden setter. List fields read entries until the stream ends, and each provisioning
 * record first narrows the reader to the window set by its own length field.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures {
	/// <summary>
	/// Root of the opcode family: on the wire an object is its Op byte followed by the subclass
	/// fields, so GetByteLength is always 1 plus GetSpecificByteLength.
	/// </summary>
	public abstract class TelbezoVendorExtendedBase : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<TelbezoVendorExtendedBase> {
		private TelbezoOpCode op;
		
		
		public TelbezoVendorExtendedBase() {
			// Writes the field rather than the property because Op is virtual. A subclass setter
			// reached from this constructor would throw for opcode 0 whenever that is not the
			// subclass's own code.
			op = (TelbezoOpCode)0;
			
		}
		public virtual TelbezoOpCode Op {
			get {
				return op;
			}
			set {
				// An equal value returns early, so a repeated assignment raises no PropertyChanged
				// event.
				if(value == Op) { return; }
				op = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Op"));
			}
		}
		
		/// <summary>
		/// Compares only Op; the subclass overloads add their own fields on top of this through
		/// base.Equals.
		/// </summary>
		public virtual bool Equals(TelbezoVendorExtendedBase other) {
			if(other == null) { return false; }
			return Op.Equals (other.Op);
		}
		
		public override void Pack(BinaryWriter writer) {
			writer.Write((byte)Op);
		}
		
		/// <summary>
		/// Common fields must be read first because they are the leading bytes. This path suits an
		/// instance whose type is already known, while StaticUnpack is the entry point when the
		/// type must be chosen from the stream.
		/// </summary>
		public override void Unpack(BinaryReader reader) {
			UnpackCommonFields(ref reader);
			UnpackClassifiedFields(reader);
		}
		/// <summary>
		/// The reader is taken by ref, but this version never replaces it, so
		/// UnpackClassifiedFields continues on the same stream right after the Op byte.
		/// </summary>
		protected void UnpackCommonFields(ref BinaryReader reader) {
			try {
				Op = (TelbezoOpCode)reader.ReadByte();
			} catch(Exception) {
				throw new MessageUnpackException("Op");
			}
		}
		
		/// <summary>
		/// Example: a first byte equal to GetRequest yields a new TelbezoVendorExtendedGetRequest,
		/// which then reads its descriptors from the rest of the stream. A failed read of the
		/// opcode byte is reported under the name Op.
		/// </summary>
		public static TelbezoVendorExtendedBase StaticUnpack(BinaryReader reader) {
			TelbezoOpCode op = (TelbezoOpCode)0;
			try {
				op = (TelbezoOpCode)reader.ReadByte();
			} catch(Exception) {
				throw new MessageUnpackException("Op");
			}
			if(op == TelbezoOpCode.GetRequest) {
				TelbezoVendorExtendedGetRequest message = new TelbezoVendorExtendedGetRequest();
				// For SetRequest and GetRequest the constructor has already stored this code. The
				// override's check therefore passes, and the base setter's equal-value test makes
				// the assignment a no-op.
				message.Op = op;
				message.UnpackClassifiedFields(reader);
				return message;
			}
			if(op == TelbezoOpCode.GetResponse) {
				TelbezoVendorExtendedGetResponse message = new TelbezoVendorExtendedGetResponse();
				message.Op = op;
				message.UnpackClassifiedFields(reader);
				return message;
			}
			if(op == TelbezoOpCode.SetRequest) {
				TelbezoVendorExtendedSetRequest message = new TelbezoVendorExtendedSetRequest();
				message.Op = op;
				message.UnpackClassifiedFields(reader);
				return message;
			}
			if(op == TelbezoOpCode.SetResponse) {
				TelbezoVendorExtendedSetResponse message = new TelbezoVendorExtendedSetResponse();
				message.Op = op;
				message.UnpackClassifiedFields(reader);
				return message;
			}
			if(op == TelbezoOpCode.SoftwareDownload) {
				TelbezoVendorExtendedSoftwareDownload message = new TelbezoVendorExtendedSoftwareDownload();
				message.Op = op;
				message.UnpackClassifiedFields(reader);
				return message;
			}
			if(op == TelbezoOpCode.OnuAuthentication) {
				TelbezoVendorExtendedOnuAuthentication message = new TelbezoVendorExtendedOnuAuthentication();
				message.Op = op;
				message.UnpackClassifiedFields(reader);
				return message;
			}
			if(op == TelbezoOpCode.Churning) {
				TelbezoVendorExtendedChurning message = new TelbezoVendorExtendedChurning();
				message.Op = op;
				message.UnpackClassifiedFields(reader);
				return message;
			}
			if(op == TelbezoOpCode.Dba) {
				TelbezoVendorExtendedDba message = new TelbezoVendorExtendedDba();
				message.Op = op;
				message.UnpackClassifiedFields(reader);
				return message;
			}
			
			// Any opcode not matched above lands here, so an unrecognised code alone never makes
			// this method throw; the Unknown object keeps the raw opcode.
			TelbezoVendorExtendedUnknown messages = new TelbezoVendorExtendedUnknown();
			messages.Op = op;
			messages.UnpackClassifiedFields(reader);
			return messages;
		}
		
		
		protected abstract void UnpackClassifiedFields(BinaryReader reader);
		public abstract object Clone();
		protected abstract int GetSpecificByteLength();
		/// <summary>
		/// One byte for the Op classifier written by Pack.
		/// </summary>
		protected int GetCommonByteLength() {
			int length = 0;
			length += 1;
			
			return length;
		}
		/// <summary>
		/// Example: a SetRequest holding containers of 5 and 7 bytes reports 1 + 12 = 13.
		/// </summary>
		public int GetByteLength() { return GetCommonByteLength() + GetSpecificByteLength(); }
	}
	/// <summary Recognized by the framework. Not meant to be used directly by applications. />
	internal class TelbezoVendorExtendedSetRequestDescriptor : StructureDescriptor<TelbezoVendorExtendedSetRequest> {
		
		
		/// <summary>
		/// Registers the SetRequest structure with the framework under this name and title,
		/// exposing Vars as its only field.
		/// </summary>
		public TelbezoVendorExtendedSetRequestDescriptor() : base("TelbezoVendorExtendedSetRequest", "TELBEZO Vendor Extended Set Request", "", Categories.Misc, null) { }
		
		
		public override IEnumerable<IFieldDescriptor> GetFields() {
			return new IFieldDescriptor[] {
				new TelbezoVendorExtendedSetRequest_VarsFieldDescriptor(),
			};
		}
	}
	/// <summary Recognized by the framework. Not meant to be used directly by applications. />
	internal class TelbezoVendorExtendedSetRequest_VarsFieldDescriptor : FieldDescriptor<BoundedList<TelbezoVarContainerBase>, TelbezoVendorExtendedSetRequest> {
		public TelbezoVendorExtendedSetRequest_VarsFieldDescriptor() : base ("Vars", "Vars", "") {
		}
		/// <summary>
		/// Describes Vars as a list whose entries are TelbezoVarContainerBase, so the framework can
		/// handle it as a collection.
		/// </summary>
		public override IListFieldInfo GetListInfo() {
			return new ListFieldInfo<TelbezoVarContainerBase>(null, null, null, null);
		}
		public override BoundedList<TelbezoVarContainerBase> GetValue (TelbezoVendorExtendedSetRequest parent) { return parent.Vars; }
		public override void SetValue (TelbezoVendorExtendedSetRequest parent, BoundedList<TelbezoVarContainerBase> value) { parent.Vars = value; }
	}
	/// <summary>
	/// Wire layout: the SetRequest opcode byte, then the packed containers back to back with no
	/// count or length prefix. That lack of a prefix is why unpacking reads to the end of the
	/// stream.
	/// </summary>
	public class TelbezoVendorExtendedSetRequest : TelbezoVendorExtendedBase, IEquatable<TelbezoVendorExtendedSetRequest> {
		private BoundedList<TelbezoVarContainerBase> vars;
		
		
		public TelbezoVendorExtendedSetRequest() {
			vars = new BoundedList<TelbezoVarContainerBase>();
			// Goes through the override, which accepts only SetRequest and stores it in the base
			// field.
			Op = TelbezoOpCode.SetRequest;
			
		}
		/// <summary>
		/// Entries are added to the list the default constructor created instead of replacing it,
		/// so the list keeps the bounds that the Vars setter checks against.
		/// </summary>
		public TelbezoVendorExtendedSetRequest(IEnumerable<TelbezoVarContainerBase> vars) : this() { Vars.AddRange(vars); }
		public TelbezoVendorExtendedSetRequest(params TelbezoVarContainerBase[] vars) : this() { Vars.AddRange(vars); }
		public BoundedList<TelbezoVarContainerBase> Vars {
			get { return vars; }
			set {
				// Reassigning the same list is ignored, and null throws. A list whose
				// MinimumEntries or MaximumEntries differ from the current one is rejected, so the
				// bounds set at construction hold for the object's life.
				if(value == Vars) { return; }
				if(value == null) { throw new ArgumentNullException(); }
				if(value.MinimumEntries != vars.MinimumEntries || value.MaximumEntries != vars.MaximumEntries) { throw new ArgumentException ("MinimumEntries and MaximumEntries must match current value"); }
				vars = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Vars"));
			}
		}
		public override TelbezoOpCode Op {
			get {
				return base.Op;
			}
			set {
				// Fixed to SetRequest; the same value is accepted and stored in the base, any
				// other value throws. This lets the base constructor and StaticUnpack assign it
				// without error.
				if(value != TelbezoOpCode.SetRequest) { throw new MessageFrameworkOperationException("Classifier value cannot be changed from SetRequest"); }
				base.Op = value;
			}
		}
		
		public  bool Equals(TelbezoVendorExtendedSetRequest other) {
			if(other == null) { return false; }
			return base.Equals(other) && Vars.EntriesEqual(other.Vars);
		}
		public override bool Equals(TelbezoVendorExtendedBase other) {
			// IsAssignableFrom admits only this type and its subclasses, so an object of any other
			// opcode compares as false without a cast failure.
			return other != null && typeof(TelbezoVendorExtendedSetRequest).IsAssignableFrom(other.GetType()) && Equals((TelbezoVendorExtendedSetRequest)other);
		}
		
		/// <summary>
		/// The Op byte from base.Pack must come first because StaticUnpack dispatches on it before
		/// reading any container.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
			base.Pack(writer);
			for(int x = 0; x < Vars.Count; x++) {
				Vars[x].Pack(writer);
			}
		}
		
		
		/// <summary>
		/// The copied list goes through the Vars setter, so Vars.Clone must report the same bounds
		/// as the fresh object's list or the setter throws.
		/// </summary>
		public TelbezoVendorExtendedSetRequest CloneSpecific() {
			TelbezoVendorExtendedSetRequest clone = new TelbezoVendorExtendedSetRequest();
			clone.Vars = Vars.Clone();
			
			return clone;
		}
		
		/// <summary>
		/// Sums each container's own GetByteLength. An empty list gives 0, and the whole message is
		/// then the single opcode byte.
		/// </summary>
		protected override int GetSpecificByteLength() {
			int length = 0;
			for(int x = 0; x < Vars.Count; x++) {
				length += Vars[x].GetByteLength();
			}
			
			return length;
		}
		
		protected override void UnpackClassifiedFields(BinaryReader reader) {
			try {
				// Clearing first keeps a repeated unpack from appending to earlier entries.
				Vars.Clear();
				// Containers are read until the stream reports its end, so the stream must hold
				// nothing after this message.
				while(reader.BaseStream.Position < reader.BaseStream.Length) {
					TelbezoVarContainerBase item = TelbezoVarContainerBase.StaticUnpack(reader);
					Vars.Add(item);
				}
			} catch(MessageUnpackException ex) {
				// Only MessageUnpackException is caught and rewrapped with Vars prefixed to its
				// failure path; any other exception passes through unchanged.
				throw new MessageUnpackException("Vars", ex.FailurePath);
			}
		}
		
		
		public override object Clone() {
			return CloneSpecific();
		}
	}
	/// <summary Recognized by the framework. Not meant to be used directly by applications. />
	internal class TelbezoVendorExtendedGetRequestDescriptor : StructureDescriptor<TelbezoVendorExtendedGetRequest> {
		
		
		/// <summary>
		/// Registers GetRequest with the framework, exposing Vars as its only field.
		/// </summary>
		public TelbezoVendorExtendedGetRequestDescriptor() : base("TelbezoVendorExtendedGetRequest", "TELBEZO Vendor Extended Get Request", "", Categories.Misc, null) { }
		
		
		public override IEnumerable<IFieldDescriptor> GetFields() {
			return new IFieldDescriptor[] {
				new TelbezoVendorExtendedGetRequest_VarsFieldDescriptor(),
			};
		}
	}
	/// <summary Recognized by the framework. Not meant to be used directly by applications. />
	internal class TelbezoVendorExtendedGetRequest_VarsFieldDescriptor : FieldDescriptor<BoundedList<TelbezoVarDescriptorBase>, TelbezoVendorExtendedGetRequest> {
		public TelbezoVendorExtendedGetRequest_VarsFieldDescriptor() : base ("Vars", "Vars", "") {
		}
		public override IListFieldInfo GetListInfo() {
			return new ListFieldInfo<TelbezoVarDescriptorBase>(null, null, null, null);
		}
		public override BoundedList<TelbezoVarDescriptorBase> GetValue (TelbezoVendorExtendedGetRequest parent) { return parent.Vars; }
		public override void SetValue (TelbezoVendorExtendedGetRequest parent, BoundedList<TelbezoVarDescriptorBase> value) { parent.Vars = value; }
	}
	/// <summary>
	/// Same shape as SetRequest, but its list holds variable descriptors, each a branch byte plus
	/// its own fields. Example: two Action descriptors pack as the GetRequest byte and then 1 + 2
	/// bytes each, for 7 bytes in total.
	/// </summary>
	public class TelbezoVendorExtendedGetRequest : TelbezoVendorExtendedBase, IEquatable<TelbezoVendorExtendedGetRequest> {
		private BoundedList<TelbezoVarDescriptorBase> vars;
		
		
		public TelbezoVendorExtendedGetRequest() {
			vars = new BoundedList<TelbezoVarDescriptorBase>();
			// Set through the override, which admits only GetRequest.
			Op = TelbezoOpCode.GetRequest;
			
		}
		public TelbezoVendorExtendedGetRequest(IEnumerable<TelbezoVarDescriptorBase> vars) : this() { Vars.AddRange(vars); }
		public TelbezoVendorExtendedGetRequest(params TelbezoVarDescriptorBase[] vars) : this() { Vars.AddRange(vars); }
		public BoundedList<TelbezoVarDescriptorBase> Vars {
			get { return vars; }
			set {
				if(value == Vars) { return; }
				if(value == null) { throw new ArgumentNullException(); }
				if(value.MinimumEntries != vars.MinimumEntries || value.MaximumEntries != vars.MaximumEntries) { throw new ArgumentException ("MinimumEntries and MaximumEntries must match current value"); }
				vars = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Vars"));
			}
		}
		public override TelbezoOpCode Op {
			get {
				return base.Op;
			}
			set {
				// Fixed to GetRequest; the same value is accepted and stored, any other value throws.
				if(value != TelbezoOpCode.GetRequest) { throw new MessageFrameworkOperationException("Classifier value cannot be changed from GetRequest"); }
				base.Op = value;
			}
		}
		
		public  bool Equals(TelbezoVendorExtendedGetRequest other) {
			if(other == null) { return false; }
			return base.Equals(other) && Vars.EntriesEqual(other.Vars);
		}
		public override bool Equals(TelbezoVendorExtendedBase other) {
			return other != null && typeof(TelbezoVendorExtendedGetRequest).IsAssignableFrom(other.GetType()) && Equals((TelbezoVendorExtendedGetRequest)other);
		}
		
		public override void Pack(BinaryWriter writer) {
			base.Pack(writer);
			for(int x = 0; x < Vars.Count; x++) {
				Vars[x].Pack(writer);
			}
		}
		
		
		public TelbezoVendorExtendedGetRequest CloneSpecific() {
			TelbezoVendorExtendedGetRequest clone = new TelbezoVendorExtendedGetRequest();
			clone.Vars = Vars.Clone();
			
			return clone;
		}
		
		protected override int GetSpecificByteLength() {
			int length = 0;
			for(int x = 0; x < Vars.Count; x++) {
				length += Vars[x].GetByteLength();
			}
			
			return length;
		}
		
		protected override void UnpackClassifiedFields(BinaryReader reader) {
			try {
				Vars.Clear();
				while(reader.BaseStream.Position < reader.BaseStream.Length) {
					// TelbezoVarDescriptorBase.StaticUnpack chooses each descriptor's subclass
					// from its branch byte, so an unlisted branch yields a
					// TelbezoVarDescriptorUnknown entry.
					TelbezoVarDescriptorBase item = TelbezoVarDescriptorBase.StaticUnpack(reader);
					Vars.Add(item);
				}
			} catch(MessageUnpackException ex) {
				throw new MessageUnpackException("Vars", ex.FailurePath);
			}
		}
		
		
		public override object Clone() {
			return CloneSpecific();
		}
	}
	/// <summary>
	/// Base of the software download records. Wire layout: the DataType byte, a 16-bit Length
	/// counting the record from its DataType byte onward, the 16-bit Tid, and then the subclass
	/// fields.
	/// </summary>
	public abstract class TelbezoSoftwareDownloadProvBase : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<TelbezoSoftwareDownloadProvBase> {
		private TelbezoSoftwareDownloadDataType dataType;
		private ushort tid;
		
		
		/// <summary>
		/// Starts empty and is counted by both Length and GetCommonByteLength. It is replaced only
		/// during unpacking and plays no part in Equals or CloneSpecific.
		/// </summary>
		protected ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);
		
		public TelbezoSoftwareDownloadProvBase() {
			// Assigned to the fields, not the virtual DataType property, so a subclass's
			// fixed-value setter, which throws for any code but its own, does not run here.
			dataType = (TelbezoSoftwareDownloadDataType)0;
			tid = 0;
			
		}
		public virtual TelbezoSoftwareDownloadDataType DataType {
			get {
				return dataType;
			}
			set {
				if(value == DataType) { return; }
				dataType = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DataType"));
			}
		}
		public ushort Tid {
			get {
				return tid;
			}
			set {
				if(value == Tid) { return; }
				tid = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Tid"));
			}
		}
		/// <summary>
		/// Example: a Tftp record with 4 data bytes and no unparsed bytes gives 0 + (1 + 4) + 2 + 3
		/// = 10, the same as GetByteLength. The 2 is the Tid, and the 3 is the DataType byte plus
		/// the Length field.
		/// </summary>
		public ushort Length {
			get {
				int length = unparsedBytes.Count;
				length += GetSpecificByteLength();
				length += 2;
				length += 3;
				
				// The cast keeps only the low 16 bits, so a total above 65535 would be written
				// modulo 65536.
				return (ushort)length;
			}
		}
		
		/// <summary>
		/// Returns the read-only collection itself, so callers cannot change the bytes through it.
		/// </summary>
		public IList<byte> GetUnparsedBytes() { return unparsedBytes; }
		
		public virtual bool Equals(TelbezoSoftwareDownloadProvBase other) {
			if(other == null) { return false; }
			return DataType.Equals(other.DataType) && Tid.Equals(other.Tid);
		}
		
		/// <summary>
		/// Length is computed from the current contents at pack time rather than stored, so edits
		/// to the subclass fields change it automatically.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
			writer.Write((byte)DataType);
			writer.Write(Length);
			writer.Write(Tid);
		}
		
		public override void Unpack(BinaryReader reader) {
			UnpackCommonFields(ref reader);
			UnpackClassifiedFields(reader);
		}
		/// <summary>
		/// Takes the reader by ref because it replaces it: after Length is read, Tid and the
		/// subclass fields are read through a new reader confined to this record, and Unpack passes
		/// that reader on to UnpackClassifiedFields.
		/// </summary>
		protected void UnpackCommonFields(ref BinaryReader reader) {
			try {
				DataType = (TelbezoSoftwareDownloadDataType)reader.ReadByte();
			} catch(Exception) {
				throw new MessageUnpackException("DataType");
			}
			ushort length = 0;
			try {
				length = reader.ReadUInt16();
				// Builds a reader of the caller's runtime type over a ConstrainedStream of Length
				// - 3 bytes, where 3 covers the DataType byte and Length field already read.
				// Example: Length 10 leaves a 7-byte window for the Tid, the OpCode and 4 data
				// bytes. A reader type without a constructor taking a Stream fails here and is
				// reported as Length.
				reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), (System.IO.Stream)new Utilities.ConstrainedStream(reader.BaseStream, length - 3));
			} catch(Exception) {
				throw new MessageUnpackException("Length");
			}
			try {
				Tid = reader.ReadUInt16();
			} catch(Exception) {
				throw new MessageUnpackException("Tid");
			}
		}
		/// <summary>
		/// Repeats the header reads of UnpackCommonFields on locals, because the record type is
		/// known only from DataType. The narrowed reader is then handed to the chosen subclass.
		/// </summary>
		public static TelbezoSoftwareDownloadProvBase StaticUnpack(BinaryReader reader) {
			TelbezoSoftwareDownloadDataType dataType = (TelbezoSoftwareDownloadDataType)0;
			try {
				dataType = (TelbezoSoftwareDownloadDataType)reader.ReadByte();
			} catch(Exception) {
				throw new MessageUnpackException("DataType");
			}
			ushort length = 0;
			try {
				length = reader.ReadUInt16();
				reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), (System.IO.Stream)new Utilities.ConstrainedStream(reader.BaseStream, length - 3));
			} catch(Exception) {
				throw new MessageUnpackException("Length");
			}
			ushort tid = 0;
			try {
				tid = reader.ReadUInt16();
			} catch(Exception) {
				throw new MessageUnpackException("Tid");
			}
			if(dataType == TelbezoSoftwareDownloadDataType.Tftp) {
				TelbezoSoftwareDownloadProvTftp message = new TelbezoSoftwareDownloadProvTftp();
				message.DataType = dataType;
				// DataType and Tid come from the header already read, so UnpackClassifiedFields
				// starts at the first subclass byte inside the window.
				message.Tid = tid;
				message.UnpackClassifiedFields(reader);
				return message;
			}
			
			// Any DataType other than Tftp becomes an Unknown record carrying the same header
			// values.
			TelbezoSoftwareDownloadProvUnknown messages = new TelbezoSoftwareDownloadProvUnknown();
			messages.DataType = dataType;
			messages.Tid = tid;
			messages.UnpackClassifiedFields(reader);
			return messages;
		}
		
		protected abstract void UnpackClassifiedFields(BinaryReader reader);
		public abstract object Clone();
		protected abstract int GetSpecificByteLength();
		/// <summary>
		/// Unparsed bytes plus 1 for DataType, 2 for Length and 2 for Tid, the same fixed part that
		/// Length counts.
		/// </summary>
		protected int GetCommonByteLength() {
			int length = 0;
			length += unparsedBytes.Count;
			length += 1;
			length += 2;
			length += 2;
			
			return length;
		}
		public int GetByteLength() { return GetCommonByteLength() + GetSpecificByteLength(); }
	}
	/// <summary Recognized by the framework. Not meant to be used directly by applications. />
	internal class TelbezoSoftwareDownloadProvTftpDescriptor : StructureDescriptor<TelbezoSoftwareDownloadProvTftp> {
		
		
		public TelbezoSoftwareDownloadProvTftpDescriptor() : base("TelbezoSoftwareDownloadProvTftp", "TELBEZO Software Download Prov TFTP", "", Categories.Misc, null) { }
		
		
		public override IEnumerable<IFieldDescriptor> GetFields() {
			return new IFieldDescriptor[] {
				new TelbezoSoftwareDownloadProvTftp_OpCodeFieldDescriptor(),
				new TelbezoSoftwareDownloadProvTftp_DataFieldDescriptor(),
			};
		}
	}
	/// <summary>
	/// TFTP record: after the common header come a one-byte OpCode and then raw data bytes that
	/// fill the rest of the record window.
	/// </summary>
	public class TelbezoSoftwareDownloadProvTftp : TelbezoSoftwareDownloadProvBase, IEquatable<TelbezoSoftwareDownloadProvTftp> {
		private TelbezoTftpOpCode opCode;
		private BoundedList<byte> data;
		
		
		public TelbezoSoftwareDownloadProvTftp() {
			opCode = (TelbezoTftpOpCode)0;
			data = new BoundedList<byte>();
			// Goes through the override, which accepts only Tftp.
			DataType = TelbezoSoftwareDownloadDataType.Tftp;
			
		}
		/// <summary>
		/// Tid and OpCode go through their setters, and the data is appended to the list the
		/// default constructor made.
		/// </summary>
		public TelbezoSoftwareDownloadProvTftp(ushort tid, TelbezoTftpOpCode opCode, IEnumerable<byte> data) : this() {
			Tid = tid;
			OpCode = opCode;
			Data.AddRange(data);
		}
		public TelbezoSoftwareDownloadProvTftp(ushort tid, TelbezoTftpOpCode opCode, params byte[] data) : this() {
			Tid = tid;
			OpCode = opCode;
			Data.AddRange(data);
		}
		public TelbezoTftpOpCode OpCode {
			get {
				return opCode;
			}
			set {
				if(value == OpCode) { return; }
				opCode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OpCode"));
			}
		}
		public BoundedList<byte> Data {
			get { return data; }
			set {
				if(value == Data) { return; }
				if(value == null) { throw new ArgumentNullException(); }
				if(value.MinimumEntries != data.MinimumEntries || value.MaximumEntries != data.MaximumEntries) { throw new ArgumentException ("MinimumEntries and MaximumEntries must match current value"); }
				data = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Data"));
			}
		}
		public override TelbezoSoftwareDownloadDataType DataType {
			get {
				return base.DataType;
			}
			set {
				// Fixed to Tftp; the same value is accepted and stored, any other value throws.
				if(value != TelbezoSoftwareDownloadDataType.Tftp) { throw new MessageFrameworkOperationException("Classifier value cannot be changed from Tftp"); }
				base.DataType = value;
			}
		}
		
		public  bool Equals(TelbezoSoftwareDownloadProvTftp other) {
			if(other == null) { return false; }
			// Compares DataType and Tid through base.Equals, then OpCode and Data; unparsed bytes
			// play no part.
			return base.Equals(other) && OpCode.Equals(other.OpCode) && Data.EntriesEqual(other.Data);
		}
		public override bool Equals(TelbezoSoftwareDownloadProvBase other) {
			return other != null && typeof(TelbezoSoftwareDownloadProvTftp).IsAssignableFrom(other.GetType()) && Equals((TelbezoSoftwareDownloadProvTftp)other);
		}
		
		/// <summary>
		/// Writes the 5 header bytes, the OpCode byte and each data byte. With 4 data bytes that is
		/// 10 bytes, matching the Length written in the header.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
			base.Pack(writer);
			writer.Write((byte)OpCode);
			for(int x = 0; x < Data.Count; x++) {
				writer.Write(Data[x]);
			}
		}
		
		
		/// <summary>
		/// Copies the Tid, the OpCode and a cloned Data list. DataType is already Tftp from the
		/// constructor, and the clone's unparsed bytes start empty.
		/// </summary>
		public TelbezoSoftwareDownloadProvTftp CloneSpecific() {
			TelbezoSoftwareDownloadProvTftp clone = new TelbezoSoftwareDownloadProvTftp();
			clone.Tid = Tid;
			clone.OpCode = OpCode;
			clone.Data = Data.Clone();
			
			return clone;
		}
		
		/// <summary>
		/// One byte for OpCode plus one per data byte.
		/// </summary>
		protected override int GetSpecificByteLength() {
			int length = 0;
			length += 1;
			length += Data.Count;
			
			return length;
		}
		
		protected override void UnpackClassifiedFields(BinaryReader reader) {
			try {
				OpCode = (TelbezoTftpOpCode)reader.ReadByte();
			} catch(Exception) {
				throw new MessageUnpackException("OpCode");
			}
			try {
				Data.Clear();
				// Data has no count of its own: it takes every byte left in the record window, so
				// only the header's Length fixes its size.
				while(reader.BaseStream.Position < reader.BaseStream.Length) {
					byte item = reader.ReadByte();
					Data.Add(item);
				}
			} catch(Exception) {
				// Here every exception, not just MessageUnpackException, is reported as a Data
				// failure.
				throw new MessageUnpackException("Data");
			}
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}
		
		
		public override object Clone() {
			return CloneSpecific();
		}
	}
}
