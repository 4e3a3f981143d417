using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Base class for structures
    /// </summary>
    public abstract class StatisticAlarmInfoBase : Host.MessageFramework.PackableBase, Host.MessageFramework.ICustomType, Host.MessageFramework.IBytePackable, IPackable, Host.MessageFramework.IHasByteLength, ICloneable, IEquatable<StatisticAlarmInfoBase>
    {
        /// <summary>
        /// Written and read as a single byte ahead of AlarmInfoLen.
        /// </summary>
        StatisticAlarmType alarmType;
        /// <summary>
        /// This has no public setter. It only changes when a record is unpacked, so a newly built
        /// object packs zero here.
        /// </summary>
        byte alarmInfoLen;

        /// <summary>
        /// Used by StatisticAlarmInfoBase only. Allows raw byte parsing for unknown third party addons.
        /// </summary>
        protected ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new Byte[0]);

        /// <summary>
        /// Create a new StatisticAlarmInfoBase
        /// </summary>
        public StatisticAlarmInfoBase()
        {
            // None is the default classifier, which StaticUnpack maps to
            // StatisticAlarmInfoDisabled.
            alarmType = StatisticAlarmType.None;
            alarmInfoLen = 0;
        }

        /// <summary>
        /// Alarm type
        /// </summary>
        public virtual StatisticAlarmType AlarmType
        {
            get { return alarmType; }
            set { alarmType = value; }
        }

        /// <summary>
        /// Byte length of AlarmInfo
        /// </summary>
        public Byte AlarmInfoLen
        {
            get { return alarmInfoLen; }
        }

        /// <summary>
        /// Get a list of all bytes that were read but not stored in fields. 
        /// This list will always be empty for PacketDescriptors. 
        /// Used by both Packets and Structures for applications that want a byte to byte breakdown of the incoming bytes.
        /// </summary>
        /// <returns>Read-Only list of bytes</returns>
        public IList<Byte> GetUnparsedBytes()
        { return unparsedBytes;}

        #region IEquatable<StatisticAlarmInfoBase> Members

        /// <summary>
        /// Determine if the current object is equal to another StatisticAlarmInfoBase
        /// </summary>
        public virtual bool Equals(StatisticAlarmInfoBase other)
        {
            if (other == null) return false;
            // Only the alarm type is compared here. AlarmInfoLen and unparsed bytes do not affect
            // equality.
            return ((object)AlarmType).Equals(other.AlarmType);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Pack object into a bitstream
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The type byte is written first and the length byte second. StaticUnpack and
            // UnpackCommonFields read them in that order.
            writer.Write((byte)AlarmType);
            // This writes the stored length as it is, not the length computed by GetByteLength.
            writer.Write(AlarmInfoLen);
        }

        /// <summary>
        /// Unpack object from a BinaryReader stream
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // The reader is replaced with one bounded to this record before the classified fields
            // are read, so subclasses cannot read past the record.
            reader = UnpackCommonFields(reader);
            UnpackClassifiedFields(reader);
        }

        /// <summary>
        /// Reads the two common bytes and returns a new reader of the same type over a stream
        /// limited to AlarmInfoLen bytes. The reader type must have a constructor that takes a
        /// single Stream.
        /// </summary>
        protected BinaryReader UnpackCommonFields(BinaryReader reader)
        {
            //Unpack common fields
            AlarmType = (StatisticAlarmType)reader.ReadByte();
            // The length byte limits the record's contents to at most 255 bytes.
            alarmInfoLen = reader.ReadByte();

            //Create a binary reader that will write no further than AlarmInfoLen bytes, or to the end of the stream, whichever is less
            reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new ConstrainedStream(reader.BaseStream, alarmInfoLen != 0 ? alarmInfoLen : 0));
            // Callers must use this returned reader, not the original one, to stay within the
            // record.
            return reader;
        }

        /// <summary>
        /// Unpack StatisticAlarmInfoBase from a stream, returns StatisticAlarmInfoUnknown for unknown classifiers
        /// </summary>
        public static StatisticAlarmInfoBase StaticUnpack(BinaryReader reader)
        {
            //Preserve exact classifier
            StatisticAlarmType AlarmType = StatisticAlarmType.None;

            //Read common fields
            AlarmType = (StatisticAlarmType)reader.ReadByte();
            // This length bounds the rest of the record and is copied into whichever subclass is
            // built.
            byte alarmInfoLen = 0; alarmInfoLen = reader.ReadByte();
            //Create a binary reader that will write no further than AlarmInfoLen bytes, or to the end of the stream, whichever is less
            reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new ConstrainedStream(reader.BaseStream, alarmInfoLen != 0 ? alarmInfoLen : 0));

            //Match classifier None with StatisticAlarmInfoDisabled
            if (AlarmType == StatisticAlarmType.None)
            {
                // The same four steps are repeated in every branch: set the type, set the length,
                // then unpack the fields from the bounded reader.
                StatisticAlarmInfoDisabled retval = new StatisticAlarmInfoDisabled();
                retval.AlarmType = AlarmType;
                // The private field is assigned directly because AlarmInfoLen has no setter.
                retval.alarmInfoLen = alarmInfoLen;
                retval.UnpackClassifiedFields(reader);
                return retval;
            }
            //Match classifier Threshold with StatisticAlarmInfoThreshold
            else if (AlarmType == StatisticAlarmType.Threshold)
            {
                StatisticAlarmInfoThreshold retval = new StatisticAlarmInfoThreshold();
                retval.AlarmType = AlarmType;
                retval.alarmInfoLen = alarmInfoLen;
                retval.UnpackClassifiedFields(reader);
                return retval;
            }
            //Match classifier Range with StatisticAlarmInfoRange
            else if (AlarmType == StatisticAlarmType.Range)
            {
                StatisticAlarmInfoRange retval = new StatisticAlarmInfoRange();
                retval.AlarmType = AlarmType;
                retval.alarmInfoLen = alarmInfoLen;
                retval.UnpackClassifiedFields(reader);
                return retval;
            }
            //Match classifier Test with StatisticAlarmInfoTest
            else if (AlarmType == StatisticAlarmType.Test)
            {
                StatisticAlarmInfoTest retval = new StatisticAlarmInfoTest();
                retval.AlarmType = AlarmType;
                retval.alarmInfoLen = alarmInfoLen;
                retval.UnpackClassifiedFields(reader);
                return retval;
            }
            //Match classifier ThresholdSigned with StatisticAlarmInfoThresholdSigned
            else if (AlarmType == StatisticAlarmType.ThresholdSigned)
            {
                StatisticAlarmInfoThresholdSigned retval = new StatisticAlarmInfoThresholdSigned();
                retval.AlarmType = AlarmType;
                retval.alarmInfoLen = alarmInfoLen;
                retval.UnpackClassifiedFields(reader);
                return retval;
            }
            //Unknown classifier, return unknown base
            else
            {
                // Any unrecognised type byte still produces an object, with the raw bytes kept.
                // This way an unknown classifier does not stop parsing.
                StatisticAlarmInfoUnknown retval = new StatisticAlarmInfoUnknown();
                retval.AlarmType = AlarmType;
                retval.alarmInfoLen = alarmInfoLen;
                retval.UnpackClassifiedFields(reader);
                return retval;
            }
        }

        #endregion

        /// <summary>
        /// Unpack any classified fields from the binary reader and store them to the current classes unparsedBytes
        /// </summary>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        #region IClonable Members

        /// <summary>
        /// Create a copy of the class
        /// </summary>
        public abstract object Clone();
        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Get the byte length of this structure including unparsedBytes and parents fields
        /// </summary>
        protected int GetCommonByteLength()
        {
            // Worked example: 2 common bytes plus 3 unparsed bytes gives 5, before the specific
            // fields are added.
            int length = 0;

            //Unparsed bytes
            length += unparsedBytes.Count;

            //AlarmType
            length += 1;

            //AlarmInfoLen
            length += 1;

            // The unparsed bytes are counted here, not in GetSpecificByteLength.
            return length;
        }

        /// <summary>
        /// Get the byte length of this structure
        /// </summary>
        public int GetByteLength()
        {
            // This is the total size: the common bytes, plus the unparsed bytes, plus the fields
            // each subclass reports.
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        /// <summary>
        /// Get the byte length of this structure not including unparsedBytes or parents fields
        /// </summary>
        protected abstract int GetSpecificByteLength();

        #endregion
    }
}
