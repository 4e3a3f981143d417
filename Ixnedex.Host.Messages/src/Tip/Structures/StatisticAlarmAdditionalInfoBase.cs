using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Additional information for statistic alarms
    /// </summary>
    public abstract class StatisticAlarmAdditionalInfoBase : Ixnedex.Host.MessageFramework.PackableNotifyBase, Ixnedex.Host.MessageFramework.ICustomType, IEquatable<StatisticAlarmAdditionalInfoBase>
    {
        /// <summary>
        /// Gets or sets Info Type
        /// </summary>
        private StatisticAlarmAdditionalInfoType infoType;


        /// <summary>
        /// deserialize class specific fields
        /// </summary>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        /// <summary>
        /// Create a copy of this instance
        /// </summary>
        /// <returns>The new copy</returns>
        public abstract new object Clone();

        /// <summary>
        /// Constructor
        /// </summary>
        public StatisticAlarmAdditionalInfoBase()
        { infoType = (StatisticAlarmAdditionalInfoType)0; }

        /// <summary>
        /// Gets or sets the classifier value
        /// </summary>
        public virtual StatisticAlarmAdditionalInfoType InfoType
        {
            get { return infoType; }
            set
            {
                if (value == this.InfoType) return;
                infoType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InfoType"));
            }
        }
 /// <summary>
        /// Gets Byte Length (Includes Unparsed Bytes)
        /// </summary>
        public byte Length
        {
            get
            {
                var count = 0;
                count += unparsedBytes.Count;
                count += GetSpecificByteLength();
                // The cast to byte wraps silently above 255, so a record with more than 253
                // unparsed bytes would write a wrong length byte.
                return (byte)count;
            }
        }

/// <summary>
/// Starts empty so Length and GetCommonByteLength are valid before any unpack.
/// </summary>
protected System.Collections.ObjectModel.ReadOnlyCollection<byte> unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(new byte[0]);
        /// <summary>
        /// Gets the unparsed bytes
        /// </summary>
        /// <returns>Byte Array</returns>
        public IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }


        
		/// <summary>
        /// determine whether class specific fields are equal
        /// </summary>
        /// <param name="other">An object to compare with this instance.</param>
        /// <returns>true if the obj is equal </returns>
        public virtual bool Equals(StatisticAlarmAdditionalInfoBase other)
        {
            if ((object)other == null) return false;
            // Only the type is compared here; derived classes add their own fields, and unparsed
            // bytes are never compared.
            if (!InfoType.Equals(other.InfoType)) return false;
            return true;
        }

        /// <summary>
        /// Performs serialization
        /// </summary>
        /// <param name="writer">BinaryWriter to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)InfoType);
            // The length byte counts only the unparsed bytes and the derived fields, never the two
            // header bytes; a sample interval record writes 3 then 2, for 4 bytes in all.
            writer.Write(Length);
        }

        /// <summary>
        /// Performs deserialization
        /// </summary>
        /// <param name="reader">BinaryReader to unpack from</param>
        public override void Unpack(BinaryReader reader)
        {
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }

        /// <summary>
        /// deserialize common fields
        /// </summary>
        /// <param name="reader"> BinaryReader stream to read from</param>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try { InfoType = (StatisticAlarmAdditionalInfoType)reader.ReadByte(); }
            catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("InfoType"); }
            var length = (byte)0;
            // The reader is replaced through ref so that the caller's UnpackClassifiedFields only
            // sees the declared length, and trailing bytes of the enclosing message stay unread.
            try { length = reader.ReadByte(); reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new object[] { new Utilities.ConstrainedStream(reader.BaseStream, length) }); }
            catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Length");  }
        }

        /// <summary>
        /// Static Unpack Function to determine type from serial data
        /// </summary>
        /// <param name="reader">BinaryReader to unpack from</param>
        public static StatisticAlarmAdditionalInfoBase StaticUnpack(BinaryReader reader)
        {
            var infoType = (StatisticAlarmAdditionalInfoType)0;
            try { infoType = (StatisticAlarmAdditionalInfoType)reader.ReadByte(); }
            catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("InfoType"); }
            var length = (byte)0;
            //constrain the stream for the derived class
            try { length = reader.ReadByte(); reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new object[] { new Utilities.ConstrainedStream(reader.BaseStream, length) }); }
            catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Length"); }
            //delegate to derived classes
            if (infoType == StatisticAlarmAdditionalInfoType.Soak) { var result_Soak = new StatisticAlarmAdditionalInfoSoak() { InfoType = infoType }; result_Soak.UnpackClassifiedFields(reader); return result_Soak; }
            if (infoType == StatisticAlarmAdditionalInfoType.SampleInterval) { var result_SampleInterval = new StatisticAlarmAdditionalInfoSampleInterval() { InfoType = infoType }; result_SampleInterval.UnpackClassifiedFields(reader); return result_SampleInterval; }
            if (infoType == StatisticAlarmAdditionalInfoType.Gpio) { var result_Gpio = new StatisticAlarmAdditionalInfoGpio() { InfoType = infoType }; result_Gpio.UnpackClassifiedFields(reader); return result_Gpio; }
            // An unrecognised type is kept as an Unknown record rather than rejected, so newer
            // alarm kinds still unpack.
            var result_Unknown = new StatisticAlarmAdditionalInfoUnknown() { InfoType = infoType }; result_Unknown.UnpackClassifiedFields(reader); return result_Unknown;
        }

		/// <summary>
        /// Get the byte length of the common fields
        /// </summary>
        /// <returns>Length in bytes</returns>
        protected int GetCommonByteLength()
        {
            var result = 0;
            result += unparsedBytes.Count;
			// The unparsed bytes are counted here and also in Length, so GetByteLength is the full
			// wire size, header bytes included.
			result += 1; /// InfoType
			result += 1; /// Length
            return result;
        }

        /// <summary>
        /// Gets the length of all the class specific attribute fields calculated for the derived type alone.
        /// </summary>
        /// <returns></returns>
        protected abstract int GetSpecificByteLength();

        /// <summary>
        /// Gets the length of all the attribute fields calculated for type alone.
        /// </summary>
        /// <returns></returns>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }
    }
}
