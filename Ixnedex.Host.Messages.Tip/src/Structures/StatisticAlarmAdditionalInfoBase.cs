/*
 * Holds the common header of a statistic-alarm additional-info record, a one-byte type followed by
 * a one-byte length, and leaves the body to subclasses. StaticUnpack reads the header and wraps
 * the remaining stream in a ConstrainedStream sized by that length. It then chooses Soak,
 * SampleInterval or Gpio by type, or Unknown for anything else, and has that subclass read its
 * body through UnpackClassifiedFields. Pack writes only the header. GetByteLength adds the two
 * header bytes, any unparsed bytes and the subclass's own count.
 */
using System;
using System.IO;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public abstract class StatisticAlarmAdditionalInfoBase
        : PackableBase, ICustomType, IBytePackable, IHasByteLength, ICloneable, IEquatable<StatisticAlarmAdditionalInfoBase>
    {
        #region Fields

        /// <summary>
        /// Cast to and from a byte with no range check, so a type byte with no named member still
        /// round-trips, and StaticUnpack routes it to the Unknown subclass.
        /// </summary>
        private StatisticAlarmAdditionalInfoType infoType;

        /// <summary>
        /// Body size taken from the header. It has no public setter and is assigned only in the
        /// constructor, UnpackCommonFields and StaticUnpack, so a newly constructed instance packs
        /// 0 here.
        /// </summary>
        private byte length;

        /// <summary>
        /// Starts as an empty read-only list, so GetUnparsedBytes and GetCommonByteLength see Count
        /// 0 until a subclass assigns the bytes it left unparsed.
        /// </summary>
        protected ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[] { });

        #endregion

        public StatisticAlarmAdditionalInfoBase()
        {
            infoType = 0;
            length = 0x00;
        }

        #region Properties

        /// <summary>
        /// UnpackCommonFields, StaticUnpack and the descriptor's SetValue all assign through this
        /// virtual property, so a subclass override sees those writes; only the constructor
        /// bypasses it.
        /// </summary>
        public virtual StatisticAlarmAdditionalInfoType InfoType
        {
            get { return infoType; }
            set
            {
                infoType = value;
            }
        }

        public byte Length
        {
            get { return length; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Hands out the stored read-only collection itself; the descriptor's length info reaches
        /// it through this method.
        /// </summary>
        public IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }

        #region ICloneable

        public abstract object Clone();

        #endregion

        #region IEquatable

        /// <summary>
        /// Compares InfoType only, so two records of the same type with different bodies count as
        /// equal here unless a subclass override also compares its own fields.
        /// </summary>
        public virtual bool Equals(StatisticAlarmAdditionalInfoBase other)
        {
            if (other == null)
            {
                return false;
            }

            return InfoType.Equals(other.InfoType);
        }

        #endregion

        #region IBytePackable

        /// <summary>
        /// Header order is type byte, then Length, the same order StaticUnpack and
        /// UnpackCommonFields read.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)InfoType);
            writer.Write(Length);
        }

        /// <summary>
        /// For when the concrete type is already known; StaticUnpack is the entry point when it is
        /// not. Activator.CreateInstance rebuilds a reader of the same runtime type, so that type
        /// needs a public constructor taking a Stream.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            UnpackCommonFields(reader);

            // create a substream for the remainder of this structure, then
            // create a new reader around it
            reader = (BinaryReader)Activator.CreateInstance(
                                            reader.GetType(),
                                            new ConstrainedStream(
                                                reader.BaseStream,
                                                length != 0 ? length : 0));
            UnpackClassifiedFields(reader);
        }

        #endregion

        #region UnpackFields

        /// <summary>
        /// Reads the type and length header bytes. The wrapped reader is assigned only to the local
        /// parameter, so the caller's reader stays unconstrained; Unpack builds its own
        /// constrained reader for UnpackClassifiedFields.
        /// </summary>
        protected void UnpackCommonFields(BinaryReader reader)
        {
            InfoType = (StatisticAlarmAdditionalInfoType)reader.ReadByte();
            length = reader.ReadByte();

            // create a substream for the remainder of this structure, then
            // create a new reader around it
            reader = (BinaryReader)Activator.CreateInstance(
                                            reader.GetType(),
                                            new ConstrainedStream(
                                                reader.BaseStream,
                                                length != 0 ? length : 0));
        }

        /// <summary>
        /// Subclasses read their body here from the reader wrapped around the ConstrainedStream;
        /// both unpack paths call it only after the two header bytes have been consumed.
        /// </summary>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        #endregion

        /// <summary>
        /// Example: type byte X that is not Soak, SampleInterval or Gpio, with length 3. The result
        /// is a StatisticAlarmAdditionalInfoUnknown with InfoType X and Length 3, whose body reader
        /// wraps a ConstrainedStream of 3.
        /// </summary>
        public static StatisticAlarmAdditionalInfoBase StaticUnpack(BinaryReader reader)
        {
            StatisticAlarmAdditionalInfoType infoType = 0;
            byte length = 0x00;
            infoType = (StatisticAlarmAdditionalInfoType)reader.ReadByte();
            length = reader.ReadByte();

            // create a substream for the remainder of this structure, then
            // create a new reader around it
            reader = (BinaryReader)Activator.CreateInstance(
                                            reader.GetType(),
                                            new ConstrainedStream(
                                                reader.BaseStream,
                                                length != 0 ? length : 0));

            // Each branch stores the private length field directly, which only code inside this
            // class can do, before handing the constrained reader to the subclass.
            if (infoType == StatisticAlarmAdditionalInfoType.Soak)
            {
                StatisticAlarmAdditionalInfoSoak statisticAlarmAdditionalInfoSoak
                    = new StatisticAlarmAdditionalInfoSoak();
                statisticAlarmAdditionalInfoSoak.InfoType = infoType;
                statisticAlarmAdditionalInfoSoak.length = length;
                statisticAlarmAdditionalInfoSoak.UnpackClassifiedFields(reader);

                return statisticAlarmAdditionalInfoSoak;
            }

            if (infoType == StatisticAlarmAdditionalInfoType.SampleInterval)
            {
                StatisticAlarmAdditionalInfoSampleInterval statisticAlarmAdditionalInfoSampleInterval
                    = new StatisticAlarmAdditionalInfoSampleInterval();
                statisticAlarmAdditionalInfoSampleInterval.InfoType = infoType;
                statisticAlarmAdditionalInfoSampleInterval.length = length;
                statisticAlarmAdditionalInfoSampleInterval.UnpackClassifiedFields(reader);

                return statisticAlarmAdditionalInfoSampleInterval;
            }

            if (infoType == StatisticAlarmAdditionalInfoType.Gpio)
            {
                StatisticAlarmAdditionalInfoGpio statisticAlarmAdditionalInfoGpio
                    = new StatisticAlarmAdditionalInfoGpio();
                statisticAlarmAdditionalInfoGpio.InfoType = infoType;
                statisticAlarmAdditionalInfoGpio.length = length;
                statisticAlarmAdditionalInfoGpio.UnpackClassifiedFields(reader);

                return statisticAlarmAdditionalInfoGpio;
            }

            // must be unknown
            StatisticAlarmAdditionalInfoUnknown statisticAlarmAdditionalInfoUnknown
                = new StatisticAlarmAdditionalInfoUnknown();
            statisticAlarmAdditionalInfoUnknown.InfoType = infoType;
            statisticAlarmAdditionalInfoUnknown.length = length;
            statisticAlarmAdditionalInfoUnknown.UnpackClassifiedFields(reader);

            return statisticAlarmAdditionalInfoUnknown;
        }

        #region IHasByteLength

        /// <summary>
        /// Example: with no unparsed bytes the count is 0 + 1 + 1 = 2; with three unparsed bytes it
        /// is 5.
        /// </summary>
        protected int GetCommonByteLength()
        {
            int length = 0;

            length += unparsedBytes.Count;
            length += 1;    // infoType
            length += 1;    // length

            return length;
        }

        protected abstract int GetSpecificByteLength();

        /// <summary>
        /// Size of the whole record. For example, an empty unparsed list and a subclass reporting 4
        /// body bytes give 2 + 4 = 6.
        /// </summary>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        #endregion

        #endregion
    }
}
