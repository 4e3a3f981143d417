/*
 * Pairs a VLAN tag with a 32-bit frame count and converts the pair to and from binary. The tag
 * goes first, through its own Pack and Unpack, and the count follows. Equals, Clone and
 * GetByteLength cover the same two fields in the same order.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class PassThroughStatsVlan : PackableNotifyBase, ICustomType, IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, ICloneable, IEquatable<PassThroughStatsVlan>
	{
		private Utilities.VlanTag vlan;
		private uint count;

		public PassThroughStatsVlan()
		{
			vlan = new Utilities.VlanTag();
			count = 0;
		}

		public PassThroughStatsVlan(Utilities.VlanTag vlan, uint count) : this()
		{
			Vlan = vlan;
			Count = count;
		}

		/// <summary>
		/// 0 = untagged or VID
		/// </summary>
		public Utilities.VlanTag Vlan
		{
			get { return this.vlan; }
			set
			{
				if (value == Vlan) return;
				// The null check comes after the equality check. Rejecting null keeps Vlan set at
				// all times, which Equals, Pack, Clone and Unpack need because they call members
				// on it directly.
				if (value == null) throw new ArgumentNullException();
				this.vlan = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Vlan"));
			}
		}

		/// <summary>
		/// Number of frames dropped/forwarded by software
		/// </summary>
		public uint Count
		{
			get { return this.count; }
			set
			{
				if (value == Count) return;
				this.count = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Count"));
			}
		}
		public bool Equals(PassThroughStatsVlan other)
		{
			if (other == null) return false;
			if (Vlan.Equals(other.Vlan) == false) return false;
			return Count.Equals(other.Count);
		}
		public override void Pack(System.IO.BinaryWriter writer)
		{
			Vlan.Pack(writer);

			writer.Write(Count);
		}

        /// <summary>
        /// Creates an exact copy of this PassThroughStatsVlan object.
        /// </summary>
        /// <returns>the PassThroughStatsVlan object this method creates</returns>
		public PassThroughStatsVlan Clone()
		{
			PassThroughStatsVlan ret = new PassThroughStatsVlan();

			// Clones the tag rather than sharing the reference, so changing the copy's tag in
			// place does not alter this instance.
			ret.Vlan = (Utilities.VlanTag)Vlan.Clone();
			ret.Count = Count;

			return ret;
		}

        /// <summary>
        /// Gets the byte length of this structure.
        /// Used internally.
        /// </summary>
		public int GetByteLength()
    	{
    		int ret = 0;

            // Counts 2 bytes for the tag and 4 for the uint count, 6 in all. The tag figure must
            // stay in step with what VlanTag.Pack writes.
            ret += 2;   // vlan 
            ret += 4;   // count 

    		return ret;
    	}
		public override void Unpack(System.IO.BinaryReader reader)
		{
			try
			{
				// Unpacks into the existing tag object instead of assigning a new one, so no Vlan
				// PropertyChanged is raised. A failure here stops the read before Count is
				// reached.
				Vlan.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Vlan");
			}

			try
			{
				Count = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Count");
			}
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
