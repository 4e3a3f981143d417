/*
 * Keeps a local copy of the IGMP FIFO statistics state and refreshes it from the OLT with message
 * 193. TryGet builds a request from the current Flags and sends it over the stored connection. On
 * success it overwrites Flags and FifoStats from the reply; Get does the same but throws on
 * errors. The connection is set by the constructor or ReInitializeOltConnection, and the
 * parameterless constructor leaves it null until then. Pack and Unpack use the same layout as the
 * response message.
 */
using System;
using System.Linq;
using System.IO;
using System.ComponentModel;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class GetIgmpFifoStatisticsUtil : PackableNotifyBase, ICloneable, IEquatable<GetIgmpFifoStatisticsUtil>
    {
        /// <summary>
        /// Used by each TryGet; not part of Equals, packing or unpacking.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt = null;
        private IgmpStatsFlags flags;
        private BoundedList<IgmpFifoStats> fifoStats;

        public GetIgmpFifoStatisticsUtil(OltCommunicationLib.OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            flags = IgmpStatsFlags.None;
            fifoStats = new BoundedList<IgmpFifoStats>();
        }

        public GetIgmpFifoStatisticsUtil() : this(null) { }

        public IgmpStatsFlags Flags
        {
            get { return flags; }
            set
            {
                if (value == Flags)
                    return;
                flags = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
            }
        }

        public UInt16 FifoStatsCount
        {
            get { return (UInt16)FifoStats.Count; }
        }

        public BoundedList<IgmpFifoStats> FifoStats
        {
            get { return fifoStats; }
            set
            {
                if (ReferenceEquals(value, FifoStats))
                    return;
                if (ReferenceEquals(value, null))
                    throw new ArgumentNullException();
                if (value.MinimumEntries != fifoStats.MinimumEntries || value.MaximumEntries != fifoStats.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                fifoStats = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FifoStats"));
            }
        }
        
        /// <summary>
        /// Only swaps the stored connection; the existing Flags and FifoStats are kept.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }
        /// <summary>
        /// Flags are sent as they stand, so any bits the caller set go out with the request. On
        /// failure, local state is left unchanged and the problem is only reported in the returned
        /// result.
        /// </summary>
        public GetIgmpFifoStatisticsRequest.SendResult TryGet()
        {
            GetIgmpFifoStatisticsRequest request = new GetIgmpFifoStatisticsRequest();
            request.Flags = Flags;

            GetIgmpFifoStatisticsRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                Flags = result.Response.Flags;
                // The setter stores the reply's list instance itself, so this object and the
                // response then share one list. The setter also requires the reply's list to have
                // the same entry bounds.
                FifoStats = result.Response.FifoStats;
            }

            return result;
        }
        
        public GetIgmpFifoStatisticsUtil Clone()
        {
            // The clone shares the same connection object; flags and list are assigned through the
            // setters, as in the response's Clone.
            GetIgmpFifoStatisticsUtil other = new GetIgmpFifoStatisticsUtil(olt);
            other.Flags = Flags;
            other.FifoStats = FifoStats.Clone();
            return other;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Compares only flags and list entries, so two utilities bound to different connections
        /// can be equal.
        /// </summary>
        public bool Equals(GetIgmpFifoStatisticsUtil other)
        {
            if (ReferenceEquals(other, null))
                return false;
            
            return Flags.Equals(other.Flags)
                && FifoStats.EntriesEqual(other.FifoStats);
        }

        public override void Pack(BinaryWriter writer)
        {            
            writer.Write((UInt32)Flags);
            writer.Write(FifoStatsCount);
            for (int i = 0; i < FifoStats.Count; ++i)
                FifoStats[i].Pack(writer);            
        }
        
        /// <summary>
        /// Refills the existing list in place; a failed entry is reported with a FifoStats-prefixed
        /// failure path.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Flags = (IgmpStatsFlags)reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Flags");
            }
            
            UInt16 temp_FifoStatsCount = 0;
            try
            {
                temp_FifoStatsCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FifoStatsCount");
            }

            try
            {
                FifoStats.Clear();
                while (FifoStats.Count < temp_FifoStatsCount)
                {
                    IgmpFifoStats fifoStats = new IgmpFifoStats();
                    fifoStats.Unpack(reader);
                    FifoStats.Add(fifoStats);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("FifoStats", e.FailurePath);
            }  
        }
    }
}
