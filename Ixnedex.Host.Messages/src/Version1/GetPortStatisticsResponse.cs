using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    #region MessageDefinition
    /// <summary>
    /// Response half of message 58, carrying the port and direction echoed back with the statistics
    /// body.
    /// </summary>
    public class GetPortStatisticsResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetPortStatisticsResponse>
    {
        #region Fields and PropertiesOltPort
        private PortLabel oltPort;
        /// <summary>
        /// Port to get statistics from
        /// </summary>
        public PortLabel OltPort
        {
            get { return oltPort; }
            set
            {
                // A reference-equal assignment is a no-op, so no change notification fires for it.
                if (ReferenceEquals(value, OltPort))
                    return;

                // Null is rejected so Pack, Equals and Clone can dereference OltPort without
                // checks.
                if (value == null)
                    throw new ArgumentNullException();

                oltPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OltPort"));
            }
        }
        #endregion

        #region Fields and PropertiesDir
        private Direction dir;
        /// <summary>
        /// direction of the stats
        /// </summary>
        public Direction Dir
        {
            get { return dir; }
            set
            {
                // Direction is compared by value, so reassigning the same direction raises no
                // notification.
                if (value == Dir)
                    return;

                dir = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
            }
        }
        #endregion

        #region Fields and PropertiesStats
        private PortStatisticsParams stats;
        public PortStatisticsParams Stats
        {
            get { return stats; }
            set
            {
                if (ReferenceEquals(value, Stats))
                    return;

                // Null is rejected so Pack, Equals and Clone can dereference Stats without checks.
                if (value == null)
                    throw new ArgumentNullException();

                stats = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Stats"));
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Default Constructor
        /// </summary>
        public GetPortStatisticsResponse()
        {
            // All reference fields start non-null so a fresh instance can be packed or unpacked in
            // place.
            oltPort = new PortLabel();
            dir = Direction.Upstream;
            stats = new PortStatisticsParams();
        }
        #endregion

        #region IMessagePart Members

            ushort IMessagePart.MessageID
        {
            get
            {
                // Must match the ID registered in GetPortStatisticsDescriptor; the request and
                // response share it.
                return 58;
            }
        }

        #endregion

        #region IEquatable<GetPortStatisticsResponse> Members

        /// <summary>
        /// Indicates whether the current object's value is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object value is equal to the other parameter; otherwise, false.
        /// </returns>
        public bool Equals(GetPortStatisticsResponse other)
        {
            // ReSharper disable ConditionIsAlwaysTrueOrFalse
            if (ReferenceEquals(other, null))
                // ReSharper restore ConditionIsAlwaysTrueOrFalse
                return false;

            // Value equality across all three fields, including the statistics body.
            return OltPort.Equals(other.OltPort) && Dir.Equals(other.Dir) && Stats.Equals(other.Stats);
        }

        #endregion

        #region PackableBase<GetPortStatisticsResponse> Members

        /// <summary>
        /// Packs the current object into the provided stream using the provided writer.
        /// </summary>
        /// <param name="writer">The writer to use to write values to the stream.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Field order here is the wire order and must match Unpack and GetByteLength.
            OltPort.Pack(writer);
            // Direction goes on the wire as a single byte, so its underlying values must fit in 0
            // to 255.
            writer.Write((byte) Dir);
            Stats.Pack(writer);
        }

        /// <summary>
        /// Unpacks the stream to fill the current object using the provided reader.
        /// </summary>
        /// <param name="reader">The reader to use to read values from the stream.</param>
        /// <exception cref="MessageUnpackException">An error occurred while unpacking data.</exception>
        public override void Unpack(BinaryReader reader)
        {
            // Nested failures are rewrapped with this field's name so the failure path shows where
            // decoding stopped.
            try { OltPort.Unpack(reader); }
            catch (MessageUnpackException mue) { throw new MessageUnpackException("OltPort", mue.FailurePath); }

            // Any byte is cast to Direction without a range check, so an undefined value is kept
            // as is.
            try { Dir = (Direction) reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Dir"); }

            try { Stats.Unpack(reader); }
            catch (MessageUnpackException mue) { throw new MessageUnpackException("Stats", mue.FailurePath); }
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Gets the length in bytes.
        /// </summary>
        /// <returns>The length of the current object in bytes.</returns>
        public virtual int GetByteLength()
        {
            int result = 0;

            // Fixed sizes: 8 + 1 + 192 = 201 bytes; these must change if the packed layout of
            // PortLabel or PortStatisticsParams changes.
            result += 8;    // OltPort
            result += 1;    // Dir
            result += 192;    // Stats

            return result;
        }

        #endregion

        #region Cloning
        /// <summary>
        /// Clones this instance.
        /// </summary>
        public GetPortStatisticsResponse Clone()
        {
            var retv = new GetPortStatisticsResponse();
            // Nested parts are cloned so the copy shares no mutable state with this instance.
            retv.OltPort = OltPort.Clone();
            retv.Dir = Dir;
            retv.Stats = Stats.Clone();
            return retv;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }

    #endregion
}
