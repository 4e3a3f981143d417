/*
 * Holds an OLT's IGMP frame-copy configuration: the target MAC address, a per-OLT forwarding value
 * and a bounded list of per-VLAN entries. On the wire the layout is Target, then PerOlt as one
 * byte, then an entry count as one byte, then each entry packed in list order. Unpack reads the
 * same order and uses the count to rebuild the list, and GetByteLength prices each entry at 15
 * bytes. Scalar setters raise PropertyChanged only on real changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1 {

	/// <summary>
	/// Base class for the GetIgmpFrameCopyModeResponse and SetIgmpFrameCopyModeRequest messages.
	/// </summary> 
	public class GetIgmpFrameCopyModeResponseBase : PackableNotifyBase, IEquatable<GetIgmpFrameCopyModeResponseBase> {
		private MacAddress target;
		private OltIgmpFwdConPerOlt perOlt;
		private BoundedList<OltIgmpOneVlanFrameCopy> vlanConfig;

		public GetIgmpFrameCopyModeResponseBase() {
			target = new MacAddress();
			perOlt =  OltIgmpFwdConPerOlt.None;
			vlanConfig = new BoundedList<OltIgmpOneVlanFrameCopy>();
		}

		public GetIgmpFrameCopyModeResponseBase(MacAddress target, OltIgmpFwdConPerOlt perOlt, IEnumerable<OltIgmpOneVlanFrameCopy> vlanConfig )
			: this()
		{
			Target = target;
			PerOlt = perOlt;			
			// Entries are appended to the list object created by this(), so that list and its
			// bounds are kept.
			VlanConfig.AddRange( vlanConfig );
		}

		public GetIgmpFrameCopyModeResponseBase(MacAddress target, OltIgmpFwdConPerOlt perOlt, params OltIgmpOneVlanFrameCopy[] vlanConfig )
			: this()
		{
			Target = target;
			PerOlt = perOlt;			
			VlanConfig.AddRange( vlanConfig );
		}

		public MacAddress Target {
			get { return target; }
			set {
				if (value == Target) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		public OltIgmpFwdConPerOlt PerOlt {
			get { return perOlt; }
			set {
				if (value == PerOlt) { return; }
				perOlt = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PerOlt"));
			}
		}

		/// <summary>
		/// Returns the number of elements in VlanConfig
		/// </summary>
		public byte VlanConfigCount {
			// The count travels as a single byte; this cast is what Pack writes ahead of the
			// entries.
			get { return (byte)VlanConfig.Count; }
		}

		public BoundedList<OltIgmpOneVlanFrameCopy> VlanConfig {
			get { return vlanConfig; }
			set {
				if (value == VlanConfig) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				// A replacement list must carry the same minimum and maximum entry counts as the
				// current one, so the bounds fixed by the parameterless constructor hold for the
				// life of the object.
				if (value.MinimumEntries != vlanConfig.MinimumEntries || value.MaximumEntries != vlanConfig.MaximumEntries) {
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				vlanConfig = value;
				OnPropertyChanged(new PropertyChangedEventArgs("VlanConfig"));
			}
		}


		public bool Equals(GetIgmpFrameCopyModeResponseBase other) {
			if ((object)other == null) { return false; }
			return Target.Equals(other.Target) &&
					PerOlt.Equals(other.PerOlt) &&					
					VlanConfig.EntriesEqual( other.VlanConfig );
		}
		
		public override void Pack(BinaryWriter writer) {
			Target.Pack(writer);
			writer.Write( (byte)PerOlt );
            writer.Write(VlanConfigCount);
            for( int i=0; i<VlanConfig.Count; ++i ) {
				VlanConfig[i].Pack(writer);
			}
			
		}

		public override void Unpack(BinaryReader reader) {
			
			try {
				Target.Unpack(reader);
			} catch ( Exception ) {
				throw new MessageUnpackException( "Target" );
			}
			try {
				PerOlt = (OltIgmpFwdConPerOlt)reader.ReadByte();
			} catch ( Exception ) {
				throw new MessageUnpackException( "PerOlt" );
			}
			byte vlanConfigCount = 0;
			try {
				vlanConfigCount = reader.ReadByte();
			} catch ( Exception ) {
				throw new MessageUnpackException( "VlanConfigCount" );
			}
			try {
	            // Clear list before unpacking entries
	            VlanConfig.Clear();
	            // Entries are read until the list holds the count taken from the stream; a count
	            // of zero leaves the list empty and reads nothing more.
	            while (VlanConfig.Count < vlanConfigCount) {
					var tmp = new OltIgmpOneVlanFrameCopy();
					tmp.Unpack(reader);
					VlanConfig.Add(tmp);
				}
			} catch ( MessageUnpackException ex ) {
				// Only a MessageUnpackException from an entry is rewrapped, with VlanConfig
				// prefixed to its failure path; other exceptions pass through unchanged.
				throw new MessageUnpackException( "VlanConfig", ex.FailurePath );
			}
		}

		public virtual int GetByteLength() {
			int length = 0;
			// Target
			length += 6;
			// PerOlt
			length += 1;
			// VlanConfigCount
			length += 1;
			// VlanConfig
			length += VlanConfig.Count * 15;

			return length;
		}
	}
}
