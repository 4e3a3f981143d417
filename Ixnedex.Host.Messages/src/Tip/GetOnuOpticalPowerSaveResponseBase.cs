/*
 * Holds the three fields of the optical power-save reply, Onu, SleepFlags and LueStatIndex, and
 * defines their equality and wire format for the classes that derive from it. Each setter raises a
 * change event only when the value differs from the current one. Pack writes the MAC, a 32-bit
 * flags word and a 16-bit index. Unpack reads them back in the same order, and GetByteLength
 * counts 6 + 4 + 2 bytes for them.
 */
using System;
using Utilities;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public partial class GetOnuOpticalPowerSaveResponseBase : PackableNotifyBase, System.IEquatable<GetOnuOpticalPowerSaveResponseBase>
	{
		private MacAddress onu;
		private OpticalSleepFlags sleepFlags;
		private ushort lueStatIndex;

		public GetOnuOpticalPowerSaveResponseBase()
		{
			onu = new MacAddress();
			sleepFlags = OpticalSleepFlags.None;
			lueStatIndex = 0;
		}

		public GetOnuOpticalPowerSaveResponseBase(MacAddress onu, OpticalSleepFlags sleepFlags, ushort lueStatIndex)
			: this()
		{
			// Assigned through the properties, so the same checks and change events apply as for
			// any later assignment.
			Onu = onu;
			SleepFlags = sleepFlags;
			LueStatIndex = lueStatIndex;
		}

		/// <summary>
		/// ONU to add to power saving list, or to modify provisioning for.
		/// </summary>
		public MacAddress Onu
		{
			get { return onu; }
			set 
			{ 
				if (value == Onu)
					return;
				if (value == null)
					throw new ArgumentNullException();
				onu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}
		/// <summary>
		/// Options for how the ONU sleeps
		/// </summary>
		public OpticalSleepFlags SleepFlags
		{
			get { return sleepFlags; }
			set 
			{ 
				if (value == SleepFlags)
					return;
				sleepFlags = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SleepFlags"));
			}
		}
		/// <summary>
		/// If this LUE statistic index increments, the ONU won't sleep
		/// </summary>
		public ushort LueStatIndex
		{
			get { return lueStatIndex; }
			set 
			{ 
				if (value == LueStatIndex)
					return;
				lueStatIndex = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LueStatIndex"));
			}
		}
	}

	//IEquatable
	public partial class GetOnuOpticalPowerSaveResponseBase
	{
		public bool Equals(GetOnuOpticalPowerSaveResponseBase other)
		{
			if (other == null) return false;
			return Onu.Equals(other.Onu)
				&& SleepFlags.Equals(other.SleepFlags)
				&& LueStatIndex.Equals(other.LueStatIndex);
		}
	}

	//IPackable
	public partial class GetOnuOpticalPowerSaveResponseBase
	{
		public override void Pack(BinaryWriter writer)
		{
			Onu.Pack(writer);
			// The flags go out as a 4-byte unsigned value and the index as 2 bytes, both
			// little-endian as BinaryWriter writes them. For example, index 0x0102 becomes the
			// bytes 02 01.
			writer.Write((uint)SleepFlags);
			writer.Write(LueStatIndex);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Onu.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Onu");
			}
			try
			{
				// The cast accepts any 32-bit value, including bits that have no named
				// OpticalSleepFlags member.
				SleepFlags = (OpticalSleepFlags) reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("SleepFlags");
			}
			try
			{
				// Fields read before a failure keep their new values, and only the failing field
				// is named in the exception.
				LueStatIndex = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("LueStatIndex");
			}
		}
	}

	//IHasByteLength
	public partial class GetOnuOpticalPowerSaveResponseBase
	{
		public virtual int GetByteLength()
		{
			int ret = 0;
			// 6 + 4 + 2 = 12 bytes.
			ret += 6;
			ret += 4;
			ret += 2;
			return ret;
		}
	}
}
