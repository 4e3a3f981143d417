/*
 * PassThroughStatsParams carries four 32-bit pass-through frame counters followed by a variable
 * list of per-VLAN entries. Pack writes the counters and then each VLAN entry, with no count on
 * the wire. Unpack therefore reads VLAN entries until the underlying stream ends. GetByteLength
 * scales with the list size. The setters skip unchanged values, raise PropertyChanged, and guard
 * the list against null and against a change of bounds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures {
	public class PassThroughStatsParams: PackableNotifyBase, ICustomType, IEquatable<PassThroughStatsParams> {
		private UInt32 rxUntagged;
		private UInt32 hardwareLookupFail;
		private UInt32 framesDropped;
		private UInt32 softwareLookupFail;
		/// <summary>
		/// Built with the parameterless BoundedList constructor, unlike the fixed 64-entry list in
		/// OltInfo, so its size follows whatever was added or unpacked.
		/// </summary>
		private BoundedList<PassThroughStatsVlan> vlans;

		[Obsolete("deserialization only", false)]
		public PassThroughStatsParams() : base() {
			rxUntagged = 0;
			hardwareLookupFail = 0;
			framesDropped = 0;
			softwareLookupFail = 0;
			// The list object is created once here; Unpack and both constructors add to it instead
			// of replacing it.
			vlans = new BoundedList<PassThroughStatsVlan>();
		}

		/// <summary>
		/// This overload and the params overload below do the same work, differing only in how the
		/// VLAN entries are passed. Both append the entries to the list that this() created.
		/// </summary>
		public PassThroughStatsParams(UInt32 rxUntagged, UInt32 hardwareLookupFail, UInt32 framesDropped, UInt32 softwareLookupFail, IEnumerable<PassThroughStatsVlan> vlans) : this() {
			RxUntagged = rxUntagged;
			HardwareLookupFail = hardwareLookupFail;
			FramesDropped = framesDropped;
			SoftwareLookupFail = softwareLookupFail;
			Vlans.AddRange(vlans);
		}

		public PassThroughStatsParams(UInt32 rxUntagged, UInt32 hardwareLookupFail, UInt32 framesDropped, UInt32 softwareLookupFail, params PassThroughStatsVlan[] vlans) : this() {
			RxUntagged = rxUntagged;
			HardwareLookupFail = hardwareLookupFail;
			FramesDropped = framesDropped;
			SoftwareLookupFail = softwareLookupFail;
			Vlans.AddRange(vlans);
		}

		/// <summary>
		/// Untagged frames received
		/// </summary>
		[Required]
		public UInt32 RxUntagged {
			get { return rxUntagged; }
			set {
				if (value == RxUntagged) { return; }
				rxUntagged = value;
				OnPropertyChanged("RxUntagged");
			}
		}

		/// <summary>
		/// Frames that got forwarded by hardware but failed at software
		/// </summary>
		[Required]
		public UInt32 HardwareLookupFail {
			get { return hardwareLookupFail; }
			set {
				if (value == HardwareLookupFail) { return; }
				hardwareLookupFail = value;
				OnPropertyChanged("HardwareLookupFail");
			}
		}

		/// <summary>
		/// Dropped frames
		/// </summary>
		[Required]
		public UInt32 FramesDropped {
			get { return framesDropped; }
			set {
				if (value == FramesDropped) { return; }
				framesDropped = value;
				OnPropertyChanged("FramesDropped");
			}
		}

		/// <summary>
		/// Frames that were dropped by software lookup
		/// </summary>
		[Required]
		public UInt32 SoftwareLookupFail {
			get { return softwareLookupFail; }
			set {
				if (value == SoftwareLookupFail) { return; }
				softwareLookupFail = value;
				OnPropertyChanged("SoftwareLookupFail");
			}
		}

		/// <summary>
		/// Per-VLAN stats
		/// </summary>
		public BoundedList<PassThroughStatsVlan> Vlans {
			get { return vlans; }
			set {
				if (value == Vlans) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				// A replacement list must keep the same MinimumEntries and MaximumEntries, so the
				// bounds fixed by the constructor cannot be changed through this setter.
				if (value.MinimumEntries != vlans.MinimumEntries || value.MaximumEntries != vlans.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
				vlans = value;
				OnPropertyChanged("Vlans");
			}
		}

		/// <summary>
		/// The counters are compared first, then the VLAN lists through EntriesEqual, stopping at
		/// the first mismatch; a null argument gives false.
		/// </summary>
		public bool Equals(PassThroughStatsParams other) {
			if (other == null) { return false; }
			if (RxUntagged.Equals(other.RxUntagged)) {
				if (HardwareLookupFail.Equals(other.HardwareLookupFail)) {
					if (FramesDropped.Equals(other.FramesDropped)) {
						if (SoftwareLookupFail.Equals(other.SoftwareLookupFail)) {
							if (Vlans.EntriesEqual(other.Vlans)) {
								return true;
							}
						}
					}
				}
			}
			return false;
		}

		#region IPackable Members
		/// <summary>
		/// The four counters are written as little-endian UInt32 values, followed by each VLAN
		/// entry's own packing.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
			writer.Write(RxUntagged);
			writer.Write(HardwareLookupFail);
			writer.Write(FramesDropped);
			writer.Write(SoftwareLookupFail);
			// No entry count is written, so on the receiving side the list's length can only come
			// from the total buffer length.
			for (int i = 0; i < Vlans.Count; ++i) {
				Vlans[i].Pack(writer);
			}
		}

		/// <summary>
		/// Create a new object that is a copy of the current instance.
		/// </summary>
		public PassThroughStatsParams Clone() {
			// The VLAN list is cloned so the copy and the original do not share entries through
			// one list.
			PassThroughStatsParams n = new PassThroughStatsParams();
			n.RxUntagged = RxUntagged;
			n.HardwareLookupFail = HardwareLookupFail;
			n.FramesDropped = FramesDropped;
			n.SoftwareLookupFail = SoftwareLookupFail;
			n.Vlans = Vlans.Clone();
			return n;
		}

		/// <summary>
		/// Gets the byte length of the serialized object.
		/// </summary>
		/// <returns>A <see cref="System.Int32"/> that represents the byte length.</returns>
		public int GetByteLength() {
			// Each counter adds 4 and each VLAN entry adds 6. With 3 VLANs that gives 4 * 4 + 6 *
			// 3 = 16 + 18 = 34 bytes.
			int length = 0;
			length += 4;
			length += 4;
			length += 4;
			length += 4;
			length += (6 * Vlans.Count);
			return length;
		}


		/// <summary>
		/// The counters are read in Pack's order, each failure named after its field. The remainder
		/// of the stream is then taken as VLAN entries.
		/// </summary>
		public override void Unpack(BinaryReader reader) {
			try { RxUntagged = reader.ReadUInt32(); } catch (Exception) { throw new MessageUnpackException("RxUntagged"); }
			try { HardwareLookupFail = reader.ReadUInt32(); } catch (Exception) { throw new MessageUnpackException("HardwareLookupFail"); }
			try { FramesDropped = reader.ReadUInt32(); } catch (Exception) { throw new MessageUnpackException("FramesDropped"); }
			try { SoftwareLookupFail = reader.ReadUInt32(); } catch (Exception) { throw new MessageUnpackException("SoftwareLookupFail"); }
			try {
				// Clearing first means entries left from an earlier read or a constructor are not
				// mixed into the result.
				Vlans.Clear();
				// The loop consumes everything up to the stream's end, so this structure has to be
				// the last thing in the buffer. It also needs a stream that supports Position and
				// Length. If the trailing bytes are fewer than one entry, the failure surfaces
				// from newEl.Unpack.
				while (reader.BaseStream.Position < reader.BaseStream.Length) {
					PassThroughStatsVlan newEl = new PassThroughStatsVlan();
					newEl.Unpack(reader);
					Vlans.Add(newEl);
				}
			} catch (MessageUnpackException ex) { throw new MessageUnpackException("Vlans", ex.FailurePath); }
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// The explicit ICloneable form returns the typed copy made by Clone.
		/// </summary>
		object ICloneable.Clone() {
			return Clone();
		}

		#endregion
	}

	#region PassThroughStatsParamsDescriptor
	/// <summary>
	/// Fields are listed in wire order, with the VLAN list last, matching Pack.
	/// </summary>
	internal class PassThroughStatsParamsDescriptor : StructureDescriptor<PassThroughStatsParams> {
		public PassThroughStatsParamsDescriptor() : base("PassThroughStatsParams", "Pass Through Stats Params", "Pass-through statistics info", Categories.Orphan) { }
		public override IEnumerable<IFieldDescriptor> GetFields() {
			return new IFieldDescriptor[] {
				new PassThroughStatsParams_RxUntaggedFieldDescriptor(),
				new PassThroughStatsParams_HardwareLookupFailFieldDescriptor(),
				new PassThroughStatsParams_FramesDroppedFieldDescriptor(),
				new PassThroughStatsParams_SoftwareLookupFailFieldDescriptor(),
				new PassThroughStatsParams_VlansFieldDescriptor(),
			};
		}
	}

	#region PassThroughStatsParams_RxUntaggedFieldDescriptor
	internal class PassThroughStatsParams_RxUntaggedFieldDescriptor : FieldDescriptor<UInt32, PassThroughStatsParams> {
		public PassThroughStatsParams_RxUntaggedFieldDescriptor() : base("RxUntagged", "Rx Untagged", "Untagged frames received") { }
		public override UInt32 GetValue(PassThroughStatsParams parent) { return parent.RxUntagged; }
		public override void SetValue(PassThroughStatsParams parent, UInt32 value) { parent.RxUntagged = value; }
	}
	#endregion


	#region PassThroughStatsParams_HardwareLookupFailFieldDescriptor
	internal class PassThroughStatsParams_HardwareLookupFailFieldDescriptor : FieldDescriptor<UInt32, PassThroughStatsParams> {
		public PassThroughStatsParams_HardwareLookupFailFieldDescriptor() : base("HardwareLookupFail", "Hardware Lookup Fail", "Frames that got forwarded by hardware but failed at software") { }
		public override UInt32 GetValue(PassThroughStatsParams parent) { return parent.HardwareLookupFail; }
		public override void SetValue(PassThroughStatsParams parent, UInt32 value) { parent.HardwareLookupFail = value; }
	}
	#endregion


	#region PassThroughStatsParams_FramesDroppedFieldDescriptor
	internal class PassThroughStatsParams_FramesDroppedFieldDescriptor : FieldDescriptor<UInt32, PassThroughStatsParams> {
		public PassThroughStatsParams_FramesDroppedFieldDescriptor() : base("FramesDropped", "Frames Dropped", "Dropped frames") { }
		public override UInt32 GetValue(PassThroughStatsParams parent) { return parent.FramesDropped; }
		public override void SetValue(PassThroughStatsParams parent, UInt32 value) { parent.FramesDropped = value; }
	}
	#endregion


	#region PassThroughStatsParams_SoftwareLookupFailFieldDescriptor
	internal class PassThroughStatsParams_SoftwareLookupFailFieldDescriptor : FieldDescriptor<UInt32, PassThroughStatsParams> {
		public PassThroughStatsParams_SoftwareLookupFailFieldDescriptor() : base("SoftwareLookupFail", "Software Lookup Fail", "Frames that were dropped by software lookup") { }
		public override UInt32 GetValue(PassThroughStatsParams parent) { return parent.SoftwareLookupFail; }
		public override void SetValue(PassThroughStatsParams parent, UInt32 value) { parent.SoftwareLookupFail = value; }
	}
	#endregion


	#region PassThroughStatsParams_VlansFieldDescriptor
	internal class PassThroughStatsParams_VlansFieldDescriptor : FieldDescriptor<BoundedList<PassThroughStatsVlan>, PassThroughStatsParams> {
		public PassThroughStatsParams_VlansFieldDescriptor() : base("Vlans", "Vlans", "Per-VLAN stats") { }

		/// <summary>
		/// Tells the framework this field is a list of PassThroughStatsVlan entries, so the list
		/// can be handled element by element.
		/// </summary>
		public override IListFieldInfo GetListInfo() {
			return new ListFieldInfo<PassThroughStatsVlan>();
		}

		public override BoundedList<PassThroughStatsVlan> GetValue(PassThroughStatsParams parent) { return parent.Vlans; }
		/// <summary>
		/// Setting goes through the Vlans property, so a list with different bounds or a null list
		/// is rejected here as well.
		/// </summary>
		public override void SetValue(PassThroughStatsParams parent, BoundedList<PassThroughStatsVlan> value) { parent.Vlans = value; }
	}
	#endregion

	#endregion
}
