using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Keeps the last fetched statistics together with the connection used to fetch them, so Get
    /// can be called repeatedly.
    /// </summary>
    public class GetPortStatisticsUtil : PackableNotifyBase, ICloneable, IEquatable<GetPortStatisticsUtil>
    {
        /// <summary>
        /// May be null when built with the parameterless constructor; a connection must be supplied
        /// before Get or TryGet.
        /// </summary>
        private OltCommunication olt;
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
                if (ReferenceEquals(value, OltPort))
                    return;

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

                if (value == null)
                    throw new ArgumentNullException();

                stats = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Stats"));
            }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Construct using the given OLT connection
        /// </summary>
        public GetPortStatisticsUtil(OltCommunication olt)
            { 
                // The connection is stored before the fields are set up, and null is accepted
                // here.
                ReInitializeOltConnection (olt);
                oltPort = new PortLabel();
                dir = Direction.Upstream;
                stats = new PortStatisticsParams();
            }

        /// <summary>
        /// Construct with no connection
        /// </summary>
        public GetPortStatisticsUtil() : this(null){}
        #endregion

        #region Methods
        
        /// <summary>
        /// Reinitializes this util to use a different OLT communication object for network communication.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        #region Get
        /// <summary>
        /// Sends a GET request message and waits for the response to arrive.
        /// If the message does not arrive, an exception is generated.
        /// </summary>
        public void Get()
        {
            // Converts any error recorded in the send result into an exception.
            TryGet().ThrowErrorExceptions();
        }
    
        /// <summary>
        /// Sends a GET request message, attempts to read the response.
        /// </summary>
        public GetPortStatisticsRequest.SendResult TryGet()
        {
            var request = new GetPortStatisticsRequest();
            // Only the ID fields go into the request; Stats is filled from the reply.
            request.OltPort = OltPort;
            request.Dir = Dir;
            // Uses the default timeout of the connection.
            var result = request.TrySend(olt);
            // On failure the earlier values are kept unchanged, so stale statistics can remain
            // after a failed call.
            if (result.IsSuccess)
            {
                OltPort = result.Response.OltPort;
                Dir = result.Response.Dir;
                // The response's objects are assigned without copying, so this instance shares
                // them with the result.
                Stats = result.Response.Stats;
            }
            return result;
        }
        #endregion
        #endregion
        #region Cloning
        /// <summary>
        /// Clones this instance.
        /// </summary>
        public GetPortStatisticsUtil Clone()
        {
            // The clone shares the same connection reference; only the message data is
            // deep-copied.
            var retv = new GetPortStatisticsUtil(olt);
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
        #region IEquatable<GetPortStatisticsUtil> Members

        /// <summary>
        /// Indicates whether the current object's value is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object value is equal to the other parameter; otherwise, false.
        /// </returns>
        public bool Equals(GetPortStatisticsUtil other)
        {
            // ReSharper disable ConditionIsAlwaysTrueOrFalse
            if (ReferenceEquals(other, null))
                // ReSharper restore ConditionIsAlwaysTrueOrFalse
                return false;

            return OltPort.Equals(other.OltPort) && Dir.Equals(other.Dir) && Stats.Equals(other.Stats);
        }

        #endregion

        #region PackableBase<GetPortStatisticsUtil> Members

        /// <summary>
        /// Packs the current object into the provided stream using the provided writer.
        /// </summary>
        /// <param name="writer">The writer to use to write values to the stream.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Same wire layout as GetPortStatisticsResponse: port, then one direction byte, then
            // statistics.
            OltPort.Pack(writer);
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
    }
}
