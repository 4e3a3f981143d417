using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// An ONU ingress rate limit
	/// </summary>
	public class OnuIngressRateLevel : PackableNotifyBase, ICustomType, IEquatable<OnuIngressRateLevel>
	{
		private OnuTrafficType trafficTypes;
		/// <summary>
		/// Types of traffic to control
		/// </summary>
		public OnuTrafficType TrafficTypes
		{
			get { return trafficTypes; }
			set
			{
				// Raises PropertyChanged only when the value changes, so editors bound to it do
				// not loop.
				if (value == TrafficTypes) { return; }

				trafficTypes = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TrafficTypes"));
			}
		}

		private UInt32 maxRate;
		/// <summary>
		/// Maximum data rate
		/// </summary>
		public UInt32 MaxRate
		{
			get { return maxRate; }
			set
			{
				if (value == MaxRate) { return; }

				maxRate = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MaxRate"));
			}
		}


		/// <summary>
		/// Constructs a new OnuIngressRateLevel
		/// </summary>
		public OnuIngressRateLevel()
		{
			trafficTypes = OnuTrafficType.None;
			maxRate = 0;
		}

		/// <summary>
		/// Constructs a new OnuIngressRateLevel
		/// </summary>
		/// <param name="trafficTypes">Types of traffic to control</param>
		/// <param name="maxRate">Maximum data rate</param>
		public OnuIngressRateLevel(OnuTrafficType trafficTypes, UInt32 maxRate)
			: this()
		{
			TrafficTypes = trafficTypes;
			MaxRate = maxRate;
		}


		/// <summary>
		/// Determines whether this OnuIngressRateLevel is equal to another one
		/// </summary>
		/// <param name="other">The other OnuIngressRateLevel</param>
		/// <returns>Equality</returns>
		public bool Equals(OnuIngressRateLevel other)
		{
			if (other == null) { return false; }

			return
				TrafficTypes.Equals(other.TrafficTypes) &&
				MaxRate.Equals(other.MaxRate);
		}

		/// <summary>
		/// Packs this object into a writer. This is the design-time usage scenario of Pack
		/// </summary>
		/// <param name="writer">The writer to pack into</param>
		public override void Pack(BinaryWriter writer)
		{
			// The traffic types are written as one byte, so flag values above 0xFF would be cut
			// off.
			writer.Write((byte)TrafficTypes);
            writer.Write(MaxRate);
		}

		/// <summary>
		/// Clones this object. This is the design-time usage scenario of Clone
		/// </summary>
		/// <returns>The cloned object</returns>
        public OnuIngressRateLevel Clone()
		{
            OnuIngressRateLevel ret = new OnuIngressRateLevel();

			ret.TrafficTypes = TrafficTypes;
			ret.MaxRate = MaxRate;
			return ret;
		}

		/// <summary>
		/// Gets this object's packed length, in bytes
		/// </summary>
		public int GetByteLength()
		{
			// 1 byte for traffic types + 4 for the UInt32 rate = 5, matching Pack.
			int ret = 0;
			
			// Size of OnuTrafficType
			ret++;

			// Size of UInt32
			ret += 4;

			return ret;
		}

		/// <summary>
		/// Unpacks this object from a reader. This is the design-time usage scenario of Unpack
		/// </summary>
		/// <param name="reader">The reader to unpack from</param>
		public override void Unpack(BinaryReader reader)
		{
			// The byte is cast with no range check, so flag combinations not defined in the enum
			// are kept as they are.
			try { TrafficTypes = (OnuTrafficType)reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("TrafficTypes"); }
			
			// A short stream throws here and is reported as a MaxRate failure; TrafficTypes has
			// already been changed.
			try { MaxRate = reader.ReadUInt32(); }
			catch (Exception) { throw new MessageUnpackException("MaxRate"); }
			
		}
		object ICloneable.Clone() { return Clone(); }
	}
}
