/*
 * Holds the loop-detect settings: an enable flag, two byte-sized timing values and three
 * capability flags. It serializes them as six single-byte values in a fixed order. Pack, Unpack,
 * GetByteLength, Equals and Clone all walk the six members in the same sequence, so adding a
 * member means updating each of them.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public sealed class OnuLoopDetectParam : PackableBase, ICustomType, ICloneable, IEquatable<OnuLoopDetectParam>
	{
		#region Private Data Members

		private Boolean enabled;
		/// <summary>
		/// Interval and BlockTime are single bytes, so each can hold only 0 to 255.
		/// </summary>
		private byte interval;
		private byte blockTime;
		private Boolean blockCapable;
		private Boolean sendCapable;
		private Boolean oltMacCapable;

		#endregion

		#region Constructors

		/// <summary>
		/// With every member false or zero, a new instance packs to six zero bytes.
		/// </summary>
		public OnuLoopDetectParam()
		{
			enabled = false;
			interval = 0;
			blockTime = 0;
			blockCapable = false;
			sendCapable = false;
			oltMacCapable = false;
		}

		#endregion

		#region Public Properties
		public Boolean Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		public byte Interval
		{
			get { return interval; }
			set { interval = value; }
		}

		public byte BlockTime
		{
			get { return blockTime; }
			set { blockTime = value; }
		}

		public Boolean BlockCapable
		{
			get { return blockCapable; }
			set { blockCapable = value; }
		}

		public Boolean SendCapable
		{
			get { return sendCapable; }
			set { sendCapable = value; }
		}

		public Boolean OltMacCapable
		{
			get { return oltMacCapable; }
			set { oltMacCapable = value; }
		}

		#endregion

		#region PackableBase Members

		/// <summary>
		/// Returns false for null. Otherwise it returns true only when all six members match.
		/// </summary>
		public bool Equals(OnuLoopDetectParam other)
		{
			if (other == null)
			{
				return false;
			}

			return Object.Equals(Enabled, other.Enabled) &&
				Object.Equals(Interval, other.Interval) &&
				Object.Equals(BlockTime, other.BlockTime) &&
				Object.Equals(BlockCapable, other.BlockCapable) &&
                Object.Equals(SendCapable, other.SendCapable) &&
				Object.Equals(OltMacCapable, other.OltMacCapable);
		}

		/// <summary>
		/// Each Write(Boolean) emits one byte, 1 for true and 0 for false. For example, Enabled
		/// true, Interval 5 and BlockTime 30 with the three capability flags false pack to 01 05 1E
		/// 00 00 00.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(Enabled);
			writer.Write(Interval);
			writer.Write(BlockTime);
			writer.Write(BlockCapable);
			writer.Write(SendCapable);
			writer.Write(OltMacCapable);
		}

		public OnuLoopDetectParam Clone()
		{
			OnuLoopDetectParam clone = new OnuLoopDetectParam();
			clone.Enabled = Enabled;
			clone.Interval = Interval;
			clone.BlockTime = BlockTime;
			clone.BlockCapable = BlockCapable;
            clone.SendCapable = SendCapable;
			clone.OltMacCapable = OltMacCapable;
			return clone;
		}

		/// <summary>
		/// Six one-byte members give a fixed total of 6.
		/// </summary>
		public int GetByteLength()
		{
			Int32 byteLength = 0;

			byteLength += 1;    // Enabled
			byteLength += 1;    // Interval
			byteLength += 1;    // BlockTime
			byteLength += 1;    // BlockCapable
			byteLength += 1;    // SendCapable
			byteLength += 1;    // OltMacCapable
			return byteLength;
		}

		/// <summary>
		/// ReadBoolean treats any nonzero byte as true. A received 0x02 is therefore read as true
		/// and is written back as 0x01 by Pack.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			Enabled = reader.ReadBoolean();
			Interval = reader.ReadByte();
			BlockTime = reader.ReadByte();
			BlockCapable = reader.ReadBoolean();
			SendCapable = reader.ReadBoolean();
			OltMacCapable = reader.ReadBoolean();
		}

		#endregion


		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
