/*
 * Holds one aggregate service class, a uint Bandwidth and a ushort Burst, and converts it to and
 * from a fixed 6-byte layout. Pack writes Bandwidth then Burst, Unpack reads them back in that
 * order, and GetByteLength reports 4 + 2. Clone copies both values and Equals compares both.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip.Structures {
	public sealed class AggregateServiceClass: PackableBase, ICustomType, IEquatable<AggregateServiceClass> {
      #region Fields

		private uint bandwidth;
		private ushort burst;

		#endregion

		#region Constructors

		public AggregateServiceClass() {
			bandwidth = 0;
			burst = 0;
		}

		public AggregateServiceClass(uint bandwidth, ushort burst) : this() {
			this.Bandwidth = bandwidth;
			this.Burst = burst;
		}

		#endregion

		#region Properties
	
		public uint Bandwidth {
			get {
				return bandwidth;
			}
			set {
				bandwidth = value;
			}
		}
	
		public ushort Burst {
			get {
				return burst;
			}
			set {
				burst = value;
			}
		}

		#endregion


		#region Equality Members

		/// <summary>
		/// A null argument is never equal; otherwise both Bandwidth and Burst must match.
		/// </summary>
		public bool Equals(AggregateServiceClass other) {
			if (other == null) {
				return false;
			}

			if (!(this.Bandwidth.Equals(other.Bandwidth))) {
				return false;
			}
			if (!(this.Burst.Equals(other.Burst))) {
				return false;
			}

			return true;
		}

		#endregion

		#region IBytePackable Members

		/// <summary>
		/// Example: Bandwidth 1000 and Burst 64 pack as E8 03 00 00 40 00, since BinaryWriter
		/// writes little-endian.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
			writer.Write(Bandwidth);			writer.Write(Burst);		}

		public AggregateServiceClass Clone() {
			AggregateServiceClass retval = new AggregateServiceClass();
			retval.Bandwidth = this.Bandwidth;
			retval.Burst = this.Burst;
			return retval;
		}

		public  int GetByteLength() {
			int length = 0;
			length += 4; //sizeof Bandwidth
			length += 2; //sizeof Burst
			return length;
		}

		/// <summary>
		/// Reads exactly 6 bytes in write order. A stream holding fewer makes ReadUInt32 or
		/// ReadUInt16 throw EndOfStreamException.
		/// </summary>
		public override void Unpack(BinaryReader reader) {
			Bandwidth = reader.ReadUInt32();
			Burst = reader.ReadUInt16();
		}

		#endregion
		object ICloneable.Clone() {
			return Clone();
		}
	}
}
