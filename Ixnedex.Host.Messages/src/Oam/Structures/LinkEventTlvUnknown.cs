/*
 * Holds a link-event TLV whose body is kept as an uninterpreted byte list, so it can be read,
 * compared, copied and written back without knowing its layout. Packing writes the base part and
 * then each byte in order, while unpacking clears the list and takes every byte left in the
 * reader's stream. The descriptor classes expose that byte list as one list field, reading and
 * replacing it through the Unknown property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures {
	public class LinkEventTlvUnknown : LinkEventTlvBase, IEquatable<LinkEventTlvUnknown> {
		private BoundedList<byte> unknown;
		
		
		public LinkEventTlvUnknown() { 
			unknown = new BoundedList<byte>();
			// Type starts as LinkEventType.End, and CloneSpecific copies the source's Type over
			// it.
			Type = LinkEventType.End;
			
		}
		public LinkEventTlvUnknown(IEnumerable<byte> unknown) : this() { Unknown.AddRange(unknown); }
		public LinkEventTlvUnknown(params byte[] unknown) : this() { Unknown.AddRange(unknown); }
		public BoundedList<byte> Unknown {
			get { return unknown; }
			set {
				// This is a reference check, so assigning the same list instance does nothing and
				// raises no change event.
				if(value == Unknown) { return; }
				if(value == null) { throw new ArgumentNullException(); }
				// A replacement must carry the same entry bounds as the current list, so the
				// bounds set at construction never change.
				if(value.MinimumEntries != unknown.MinimumEntries || value.MaximumEntries != unknown.MaximumEntries) { throw new ArgumentException ("MinimumEntries and MaximumEntries must match current value"); }
				unknown = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
			}
		}
		
		public  bool Equals(LinkEventTlvUnknown other) {
			if(other == null) { return false; }
			return base.Equals(other) && Unknown.EntriesEqual(other.Unknown);
		}
		public override bool Equals(LinkEventTlvBase other) {
			// Subclass instances pass the type check and are then compared as LinkEventTlvUnknown.
			return other != null && typeof(LinkEventTlvUnknown).IsAssignableFrom(other.GetType()) && Equals((LinkEventTlvUnknown)other);
		}
		
		public override void Pack(BinaryWriter writer) {
			base.Pack(writer);
			for(int x = 0; x < Unknown.Count; x++) {
				writer.Write(Unknown[x]);
			}
		}
		
		
		public LinkEventTlvUnknown CloneSpecific() {
			LinkEventTlvUnknown clone = new LinkEventTlvUnknown();
			clone.Type = Type;
			// This goes through the setter, so it throws if the cloned list's bounds differ from
			// those of the fresh instance's list.
			clone.Unknown = Unknown.Clone();
			
			return clone;
		}
		
		protected override int GetSpecificByteLength() {
			int length = 0;
			// Each entry counts as one byte, matching what Pack writes after the base part.
			length += Unknown.Count;
			
			return length;
		}
		
		protected override void UnpackClassifiedFields(BinaryReader reader) {
			try {
				Unknown.Clear();
				// Reading stops only at the end of the underlying stream, so the body takes every
				// trailing byte: for example, 5 bytes left gives 5 entries.
				while(reader.BaseStream.Position < reader.BaseStream.Length) {
					byte item = reader.ReadByte();
					Unknown.Add(item);
				}
			} catch(Exception) {
				throw new MessageUnpackException("Unknown");
			}
		}
		
		
		public override object Clone() {
			return CloneSpecific();
		}
	}
	/// <summary Recognized by the framework. Not meant to be used directly by applications. />
	internal class LinkEventTlvUnknownDescriptor : StructureDescriptor<LinkEventTlvUnknown> {
		
		
		public LinkEventTlvUnknownDescriptor() : base("LinkEventTlvUnknown", "Link Event TLV Unknown", "", Categories.Misc, null) { }
		
		
		public override IEnumerable<IFieldDescriptor> GetFields() {
			return new IFieldDescriptor[] {
				new LinkEventTlvUnknown_UnknownFieldDescriptor(),
			};
		}
	}
	/// <summary Recognized by the framework. Not meant to be used directly by applications. />
	internal class LinkEventTlvUnknown_UnknownFieldDescriptor : FieldDescriptor<BoundedList<byte>, LinkEventTlvUnknown> {
		public LinkEventTlvUnknown_UnknownFieldDescriptor() : base ("Unknown", "Unknown", "") {
		}
		public override IListFieldInfo GetListInfo() {
			return new ListFieldInfo<byte>(null, null, null, null);
		}
		public override BoundedList<byte> GetValue (LinkEventTlvUnknown parent) { return parent.Unknown; }
		public override void SetValue (LinkEventTlvUnknown parent, BoundedList<byte> value) { parent.Unknown = value; }
	}
}
