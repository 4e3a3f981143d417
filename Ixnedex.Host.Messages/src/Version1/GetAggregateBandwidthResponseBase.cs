/*
 * Holds the direction, aggregate bandwidth and max burst fields shared by the aggregate bandwidth
 * Get response and Set request, and moves them to and from a binary stream. Each setter raises
 * PropertyChanged only when the value really changes. Pack and Unpack use the same field order,
 * and GetByteLength must stay equal to the number of bytes Pack writes.
 */
using System;
using System.IO;
using System.ComponentModel;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	public class GetAggregateBandwidthResponseBase : PackableNotifyBase, IEquatable<GetAggregateBandwidthResponseBase>
	{
		//Members
		private Direction dir;
		private uint aggBw;
		private ushort maxBurst;
		
		public GetAggregateBandwidthResponseBase()
		{
			// These defaults are in place before the three-argument constructor runs its setters,
			// so those setters raise PropertyChanged only for arguments that differ from them.
			dir = Direction.Upstream;
			aggBw = 0;
			maxBurst = 0;
		}
		
		public GetAggregateBandwidthResponseBase(Direction dir, uint aggBw, ushort maxBurst)
			: this()
		{
			this.Dir = dir;
			this.AggBw = aggBw;
			this.MaxBurst = maxBurst;
		}
		
		
		public Direction Dir 
		{ 
			get {
				return dir;
			} 
			set {
				if (value == this.Dir) {
				    return;
				}
				
				dir = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
			} 
		}
		
		/// <summary>
		/// Aggregate Bandwidth in KByte/sec
		/// </summary>
		public uint AggBw 
		{ 
			get {
				return aggBw;
			} 
			set {
				if (value == this.AggBw) {
				    return;
				}
				
				aggBw = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AggBw"));
			} 
		}
		
		/// <summary>
		/// Aggregate Bandwidth Max Burst
		/// </summary>
		public ushort MaxBurst 
		{ 
			get {
				return maxBurst;
			} 
			set {
				if (value == this.MaxBurst) {
				    return;
				}
				
				maxBurst = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MaxBurst"));
			} 
		}
		
		#region IEquatable<GetAggregateBandwidthResponseBase> Members
		/// <summary>
		/// Compares the three fields by value only, so instances of different subclasses with equal
		/// Dir, AggBw and MaxBurst compare equal.
		/// </summary>
		public bool Equals(GetAggregateBandwidthResponseBase other)
		{
		    if (other == null) {
		        return false;
		    }
			
			return
				(this.Dir.Equals(other.Dir))
				&& this.AggBw.Equals(other.AggBw)
				&& this.MaxBurst.Equals(other.MaxBurst);
		}
		#endregion
		
		#region IBytePackable Members
		/// <summary>
		/// Writes 7 bytes in this order: Dir as one byte, AggBw as four and MaxBurst as two, using
		/// BinaryWriter's little-endian integers. Unpack must read them in the same order.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			// write 
			writer.Write((byte)this.Dir);
			writer.Write(this.AggBw);
			writer.Write(this.MaxBurst);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			// read 
			try {
				// Each field is read in its own try block, so a short or failed read becomes a
				// MessageUnpackException naming that field. For example, a stream that ends after
				// its first byte fails with "AggBw".
				this.Dir = (Direction)reader.ReadByte();
			} catch (Exception) {
				throw new MessageUnpackException("Dir");
			}
			try {
				this.AggBw = reader.ReadUInt32();
			} catch (Exception) {
				throw new MessageUnpackException("AggBw");
			}
			try {
				this.MaxBurst = reader.ReadUInt16();
			} catch (Exception) {
				throw new MessageUnpackException("MaxBurst");
			}
		}
		
		/// <summary>
		/// The total is 1 + 4 + 2 = 7, which matches what Pack writes.
		/// </summary>
		public virtual int GetByteLength()
		{
		    int length = 0;
			// account for items
			length +=
				1;      // Dir : Direction = 1
				
			length += 
				4;      // AggBw : UInt32 = 4
				
			length += 
				2;      // MaxBurst : UInt16 = 2
				
			// return length
		    return length;
		}
		#endregion
	}
}
