using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Fixed-size record of 10 bytes on the wire: the options byte, the polling level byte, then
	/// two uint32 values.
	/// </summary>
	public sealed class SlaDbaParams : PackableBase, ICustomType, IEquatable<SlaDbaParams>
	{
		/// <summary>
		/// Stores this Sla Dba Params's Dba Options.
		/// </summary>
		private SlaDbaOptions dbaOptions;
		/// <summary>
		/// Stores this Sla Dba Params's Polling Level.
		/// </summary>
		private byte pollingLevel;
		/// <summary>
		/// Stores this Sla Dba Params's Tdm Rate.
		/// </summary>
		private uint tdmRate;
		/// <summary>
		/// Stores this Sla Dba Params's Tdm Grant Length.
		/// </summary>
		private uint tdmGrantLength;
		/// <summary>
		/// Constructs a default instance of the <see cref="SlaDbaParams"/>.
		/// </summary>
		public SlaDbaParams()
		{
			// The default is SlaDbaOptions.None, which is not listed in the descriptor's entries.
			dbaOptions = SlaDbaOptions.None;
			pollingLevel = 0;
			tdmRate = 0;
			tdmGrantLength = 0;
		}
		/// <summary>
		/// Constructs an instance of the <see cref="SlaDbaParams"/> filled with the given Dba Options, Polling Level, Tdm Rate and Tdm Grant Length.
		/// </summary>
		/// <param name="dbaOptions"></param>
		/// <param name="pollingLevel"></param>
		/// <param name="tdmRate"></param>
		/// <param name="tdmGrantLength"></param>
		public SlaDbaParams(SlaDbaOptions dbaOptions, byte pollingLevel, uint tdmRate, uint tdmGrantLength)
			: this()
		{
			DbaOptions = dbaOptions;
			PollingLevel = pollingLevel;
			TdmRate = tdmRate;
			TdmGrantLength = tdmGrantLength;
		}
		public SlaDbaOptions DbaOptions
		{
			get { return dbaOptions; }
			set { dbaOptions = value; }
		}
		public byte PollingLevel
		{
			get { return pollingLevel; }
			set { pollingLevel = value; }
		}
		public uint TdmRate
		{
			get { return tdmRate; }
			set { tdmRate = value; }
		}
		public uint TdmGrantLength
		{
			get { return tdmGrantLength; }
			set { tdmGrantLength = value; }
		}
		public bool Equals(SlaDbaParams other)
		{
			if (other == null) { return false; }
			if (!this.DbaOptions.Equals(other.DbaOptions))
			{ return false; }
			if (!this.PollingLevel.Equals(other.PollingLevel))
			{ return false; }
			if (!this.TdmRate.Equals(other.TdmRate))
			{ return false; }
			if (!this.TdmGrantLength.Equals(other.TdmGrantLength))
			{ return false; }
			return true;
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Options are cast to a single byte, so only the low 8 bits of the enum value are
			// sent.
			writer.Write((byte)this.DbaOptions);
			writer.Write(this.PollingLevel);
			writer.Write(this.TdmRate);
			writer.Write(this.TdmGrantLength);
		}

		public SlaDbaParams Clone()
		{
			SlaDbaParams clone = new SlaDbaParams();
			clone.DbaOptions = this.DbaOptions;
			clone.PollingLevel = this.PollingLevel;
			clone.TdmRate = this.TdmRate;
			clone.TdmGrantLength = this.TdmGrantLength;
			return clone;
		}

		/// <summary>
		/// Always 10: 1 + 1 + 4 + 4 bytes.
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;
			// FIELD: DbaOptions
			length += 1;
			// FIELD: PollingLevel
			length += 1;
			// FIELD: TdmRate
			length += 4;
			// FIELD: TdmGrantLength
			length += 4;
			return length;
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			// Any byte value is accepted and cast without checking, so unnamed bit combinations
			// come through as they are.
			this.DbaOptions = (SlaDbaOptions)reader.ReadByte();
			this.PollingLevel = reader.ReadByte();
			this.TdmRate = reader.ReadUInt32();
			this.TdmGrantLength = reader.ReadUInt32();
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
	}
}
