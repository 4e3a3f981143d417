using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip.Structures {
	///<summary>
	///Parameters common to the aggregate bandwidth messages
	///</summary>
	public sealed class AggregateBandwidthParams: PackableBase, ICustomType, IEquatable<AggregateBandwidthParams> {
      #region Fields

		/// <summary>
		/// Packed as a 4-byte AggBw, a 2-byte MaxBurst, a 1-byte count, then 6 bytes for each
		/// service class.
		/// </summary>
		private uint aggBw;
		private ushort maxBurst;
		private BoundedList<AggregateServiceClass> serviceClasses;

		#endregion

		#region Constructors

		///<summary>
		///Parameters common to the aggregate bandwidth messages Constructor
		///</summary>
		public AggregateBandwidthParams() {
			aggBw = 0;
			maxBurst = 0;
			serviceClasses = new BoundedList<AggregateServiceClass>();
		}

		///<summary>
		///Parameters common to the aggregate bandwidth messages Constructor with initial values
		///</summary>
		public AggregateBandwidthParams(uint aggBw, ushort maxBurst, IEnumerable<AggregateServiceClass> serviceClasses) : this() {
			this.AggBw = aggBw;
			this.MaxBurst = maxBurst;
			// AddRange puts the given classes into the bounded list the default constructor
			// created, so that list's bounds still apply.
			this.ServiceClasses.AddRange(serviceClasses);
		}

		#endregion

		#region Properties
	
		///<summary>
		///Aggregate (overall) bandwidth limit (Kbps)
		///</summary>
		public uint AggBw {
			get {
				return aggBw;
			}
			set {
				aggBw = value;
			}
		}
	
		///<summary>
		///Maximum total burst size (KBytes)
		///</summary>
		public ushort MaxBurst {
			get {
				return maxBurst;
			}
			set {
				maxBurst = value;
			}
		}
	
		///<summary>
		///Number of elements in Service Classes
		///</summary>
		public byte ServiceClassesCount {
			// The count goes on the wire as one byte; with more than 255 classes the cast wraps,
			// and Unpack on the other side would read fewer entries than were packed.
			get { return (byte)ServiceClasses.Count; }
		}
	
		///<summary>
		///A list of service classes for aggregate bandwidth control on the TK3723
		///</summary>
		public BoundedList<AggregateServiceClass> ServiceClasses {
			get {
                return serviceClasses;
			}
			set {
				if (value == null) {
					throw new ArgumentNullException();
				}
				// Same-bounds rule as the frame list, so the bounds of the original list are
				// always kept.
				if ((value.MinimumEntries != serviceClasses.MinimumEntries) || (value.MaximumEntries != serviceClasses.MaximumEntries)) {
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				serviceClasses = value;
			}
		}

		#endregion


		#region Equality Members

		public bool Equals(AggregateBandwidthParams other) {
			if (other == null) {
				return false;
			}

			if (!(this.AggBw.Equals(other.AggBw))) {
				return false;
			}
			if (!(this.MaxBurst.Equals(other.MaxBurst))) {
				return false;
			}
			if (!(this.ServiceClasses.EntriesEqual(other.ServiceClasses))) {
				return false;
			}

			return true;
		}

		#endregion

		#region IBytePackable Members

		public override void Pack(BinaryWriter writer) {
			// The count is written before the entries so Unpack knows how many six-byte classes to
			// read.
			writer.Write(AggBw);			writer.Write(MaxBurst);			writer.Write(ServiceClassesCount);			for (int i0 = 0; i0 < ServiceClasses.Count; i0++) {
				ServiceClasses[i0].Pack(writer);
			}
		}

		public AggregateBandwidthParams Clone() {
			AggregateBandwidthParams retval = new AggregateBandwidthParams();
			retval.AggBw = this.AggBw;
			retval.MaxBurst = this.MaxBurst;
			retval.ServiceClasses = this.ServiceClasses.Clone();
			return retval;
		}

		public  int GetByteLength() {
			int length = 0;
			length += 4; //sizeof AggBw
			length += 2; //sizeof MaxBurst
			// For example, two service classes give 4 + 2 + 1 + 2 * 6 = 19 bytes.
			length += 1; //sizeof ServiceClassesCount
			for (int i0 = 0; i0 < ServiceClasses.Count; i0++) {
				length += ServiceClasses[i0].GetByteLength();
			}
			return length;
		}

		public override void Unpack(BinaryReader reader) {
			AggBw = reader.ReadUInt32();
			MaxBurst = reader.ReadUInt16();
			byte serviceClassesCount = reader.ReadByte();
			// Clearing first means unpacking into an object that was used before does not add to
			// its old entries.
			ServiceClasses.Clear();
			// Reads exactly the count that was written; a stream that ends early makes the reader
			// throw EndOfStreamException.
			while (ServiceClasses.Count < serviceClassesCount) {
				AggregateServiceClass _item_ServiceClasses = new AggregateServiceClass();
				_item_ServiceClasses.Unpack(reader);
				ServiceClasses.Add(_item_ServiceClasses);
			}
		}

		#endregion
		object ICloneable.Clone() {
			return Clone();
		}
	}
}
