/*
 * Holds the Soak variant of statistic alarm additional info: a soak time and a clear time of one
 * byte each, with InfoType fixed to Soak. Pack writes the base fields, then SoakTime, then
 * ClearTime, and GetSpecificByteLength counts those 2 bytes. UnpackClassifiedFields reads them in
 * the same order and then keeps whatever the stream still holds as unparsed bytes.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class StatisticAlarmAdditionalInfoSoak: StatisticAlarmAdditionalInfoBase, IEquatable<StatisticAlarmAdditionalInfoSoak>
	{
		private byte soakTime;
		private byte clearTime;

		public StatisticAlarmAdditionalInfoSoak()
		{
			this.soakTime		= 0;
			this.clearTime		= 0;
			// Assigned through base because the overriding InfoType setter only accepts Soak and
			// stores nothing.
			base.InfoType		= StatisticAlarmAdditionalInfoType.Soak;
		}

        public StatisticAlarmAdditionalInfoSoak(byte soakTime, byte clearTime) : this()
		{
            SoakTime = soakTime;
            ClearTime = clearTime;
		}

		public byte SoakTime
		{
			get { return soakTime; }
			set
			{
				if (value == this.SoakTime) return;

				soakTime = value;

				this.OnPropertyChanged(new PropertyChangedEventArgs("SoakTime"));
			}
		}

		public byte ClearTime
        {
			get { return clearTime; }
			set
			{
				if (value == this.ClearTime) return;

				clearTime = value;

				this.OnPropertyChanged(new PropertyChangedEventArgs("ClearTime"));
			}
		}

        public override StatisticAlarmAdditionalInfoType InfoType		
        {
            get { return base.InfoType; }
            set { if (value != StatisticAlarmAdditionalInfoType.Soak) throw new MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from Soak"); }
        }

		public bool Equals(StatisticAlarmAdditionalInfoSoak other)
		{
			if (other == null) return false;

			if (base.Equals(other))
				if (this.SoakTime.Equals(other.SoakTime))
					if (this.ClearTime.Equals(other.ClearTime))
						return true;

			return false;
		}

		public override bool Equals(StatisticAlarmAdditionalInfoBase other)
		{
			return (other != null) && typeof(StatisticAlarmAdditionalInfoSoak).IsAssignableFrom(other.GetType()) && Equals((StatisticAlarmAdditionalInfoSoak)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			writer.Write(this.SoakTime);
			writer.Write(this.ClearTime);
		}

		/// <summary>
		/// Copies only the two times; this method does not set unparsedBytes on the new object.
		/// </summary>
		public StatisticAlarmAdditionalInfoSoak CloneSpecific()
		{
			var result = new StatisticAlarmAdditionalInfoSoak();

			result.SoakTime = this.SoakTime;
			result.ClearTime = this.ClearTime;

			return result;
		}

		protected override int GetSpecificByteLength()
		{
			int result = 0;

			result += 1;
			result += 1;

			return result;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			// A missing byte surfaces as MessageUnpackException naming the field. If the stream
			// holds only one byte, the error names ClearTime.
			try { this.SoakTime = reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("SoakTime"); }

			try { this.ClearTime = reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("ClearTime"); }

			// Takes every byte from the current position to the end of the underlying stream, not
			// just this structure's bytes. The stream must therefore report its Length. If nothing
			// remains, the collection is empty.
			this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return this.CloneSpecific();
		}

	}

}
