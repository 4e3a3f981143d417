/*
 * Holds a local copy of eight PPPoE snooping settings and moves them to and from the OLT over a
 * stored connection. TryGet sends a request with no parameters and, on success, copies every field
 * from the reply; TrySet sends all eight fields and leaves local values untouched whatever the
 * reply. Get and Set wrap these and throw when the result reports an error. The same eight fields,
 * in one fixed order, drive Clone, Equals, Pack and Unpack, so adding a field means updating each
 * of them and both send paths.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using OltCommunicationLib.CommunicationErrors;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;

#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Pppoe Snooping Parameters Util
    /// </summary>
    public class PppoeSnoopingParametersUtil : PackableNotifyBase, ICloneable, IEquatable<PppoeSnoopingParametersUtil>
    {
        /// <summary>
        /// Null when built with the parameterless constructor; supply a connection through
        /// ReInitializeOltConnection before Get or Set, since TryGet and TrySet hand it to TrySend
        /// as is.
        /// </summary>
        private OltCommunication olt;

        private OltPppoeMode mode;
        private UInt16 maxLearnedMacs;
        private UInt16 minGuaranteedMacs;
        private UInt16 maxSessionsPerClient;
        private UInt16 timerInterval;
        private UInt16 respTimerTicks;
        private UInt32 sessionTimeout;
        private UInt32 reserved;

        public PppoeSnoopingParametersUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            // Fields are assigned directly, bypassing the setters, so construction raises no
            // PropertyChanged.
            mode = OltPppoeMode.None;
            maxLearnedMacs = 0;
            minGuaranteedMacs = 0;
            maxSessionsPerClient = 0;
            timerInterval = 0;
            respTimerTicks = 0;
            sessionTimeout = 0;
            reserved = 0;
        }

        public PppoeSnoopingParametersUtil()
            : this(null)
        {
        }

        public OltPppoeMode Mode
        {
            get { return mode; }
            set
            {
                // Setters return early on an equal value so PropertyChanged fires only on a real
                // change; the same pattern repeats for each property below.
                if (value == Mode)
                    return;

                mode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Mode"));
            }
        }

        public UInt16 MaxLearnedMacs
        {
            get { return maxLearnedMacs; }
            set
            {
                if (value == MaxLearnedMacs)
                    return;

                maxLearnedMacs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxLearnedMacs"));
            }
        }

        public UInt16 MinGuaranteedMacs
        {
            get { return minGuaranteedMacs; }
            set
            {
                if (value == MinGuaranteedMacs)
                    return;

                minGuaranteedMacs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MinGuaranteedMacs"));
            }
        }

        public UInt16 MaxSessionsPerClient
        {
            get { return maxSessionsPerClient; }
            set
            {
                if (value == MaxSessionsPerClient)
                    return;

                maxSessionsPerClient = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxSessionsPerClient"));
            }
        }

        public UInt16 TimerInterval
        {
            get { return timerInterval; }
            set
            {
                if (value == TimerInterval)
                    return;

                timerInterval = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TimerInterval"));
            }
        }

        public UInt16 RespTimerTicks
        {
            get { return respTimerTicks; }
            set
            {
                if (value == RespTimerTicks)
                    return;

                respTimerTicks = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RespTimerTicks"));
            }
        }

        public UInt32 SessionTimeout
        {
            get { return sessionTimeout; }
            set
            {
                if (value == SessionTimeout)
                    return;

                sessionTimeout = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SessionTimeout"));
            }
        }

        /// <summary>
        /// Reserved is handled like any other field: read from the OLT, sent back on set, compared,
        /// cloned and packed.
        /// </summary>
        public UInt32 Reserved
        {
            get { return reserved; }
            set
            {
                if (value == Reserved)
                    return;

                reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

        /// <summary>
        /// Only swaps the connection used by later sends; field values are kept.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Gets the field values from the OLT.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Gets the field values from the OLT.
        /// </summary>
        public GetPppoeSnoopingParametersRequest.SendResult TryGet()
        {
            // The get request carries no fields, so the whole parameter set is read in one
            // exchange.
            var request = new GetPppoeSnoopingParametersRequest();
            var result = request.TrySend(olt);
            // On failure nothing is copied and the previous values stay; on success each setter
            // raises PropertyChanged only for fields whose value differs.
            if (result.IsSuccess)
            {
                Mode = result.Response.Mode;
                MaxLearnedMacs = result.Response.MaxLearnedMacs;
                MinGuaranteedMacs = result.Response.MinGuaranteedMacs;
                MaxSessionsPerClient = result.Response.MaxSessionsPerClient;
                TimerInterval = result.Response.TimerInterval;
                RespTimerTicks = result.Response.RespTimerTicks;
                SessionTimeout = result.Response.SessionTimeout;
                Reserved = result.Response.Reserved;
            }

            return result;
        }

        /// <summary>
        /// Sets the field values on the OLT.
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sets the field values on the OLT.
        /// </summary>
        public SetPppoeSnoopingParametersRequest.SendResult TrySet()
        {
            // All eight fields go out together, so values not meant to change must be loaded
            // first, for example by Get, or the OLT receives whatever is held locally, the
            // constructor defaults on a fresh instance.
            var request = new SetPppoeSnoopingParametersRequest();
            request.Mode = Mode;
            request.MaxLearnedMacs = MaxLearnedMacs;
            request.MinGuaranteedMacs = MinGuaranteedMacs;
            request.MaxSessionsPerClient = MaxSessionsPerClient;
            request.TimerInterval = TimerInterval;
            request.RespTimerTicks = RespTimerTicks;
            request.SessionTimeout = SessionTimeout;
            request.Reserved = Reserved;

            // Unlike TryGet, nothing is copied back from the reply; callers check IsSuccess on the
            // returned result.
            var result = request.TrySend(olt);
            return result;
        }

        public PppoeSnoopingParametersUtil Clone()
        {
            // The clone shares this instance's connection object, so both send to the same OLT.
            PppoeSnoopingParametersUtil clone = new PppoeSnoopingParametersUtil(olt);
            clone.Mode = Mode;
            clone.MaxLearnedMacs = MaxLearnedMacs;
            clone.MinGuaranteedMacs = MinGuaranteedMacs;
            clone.MaxSessionsPerClient = MaxSessionsPerClient;
            clone.TimerInterval = TimerInterval;
            clone.RespTimerTicks = RespTimerTicks;
            clone.SessionTimeout = SessionTimeout;
            clone.Reserved = Reserved;
            
            return clone;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }


        public bool Equals(PppoeSnoopingParametersUtil other)
        {
            if (ReferenceEquals(other, null))
                return false;

            // Compares the eight fields and ignores the connection.
            return (Mode.Equals(other.Mode) &&
                MaxLearnedMacs.Equals(other.MaxLearnedMacs) &&
                MinGuaranteedMacs.Equals(other.MinGuaranteedMacs) &&
                MaxSessionsPerClient.Equals(other.MaxSessionsPerClient) &&
                TimerInterval.Equals(other.TimerInterval) &&
                RespTimerTicks.Equals(other.RespTimerTicks) &&
                SessionTimeout.Equals(other.SessionTimeout) &&
                Reserved.Equals(other.Reserved));
        }

        /// <inheritdoc/>
        public override void Pack(BinaryWriter writer)
        {
            // Layout is Mode as UInt16, five more UInt16 fields, then two UInt32 fields: 6 × 2 + 2
            // × 4 = 20 bytes, in BinaryWriter's little-endian order. Mode is cast to UInt16, so
            // only its low 16 bits are written.
            writer.Write((UInt16)Mode);
            writer.Write(MaxLearnedMacs);
            writer.Write(MinGuaranteedMacs);
            writer.Write(MaxSessionsPerClient);
            writer.Write(TimerInterval);
            writer.Write(RespTimerTicks);
            writer.Write(SessionTimeout);
            writer.Write(Reserved);

        }

        /// <inheritdoc/>
        public override void Unpack(BinaryReader reader)
        {
            // The cast back to OltPppoeMode does not check the value, so a number with no named
            // member is stored as is.
            try { Mode = (OltPppoeMode)reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("Mode"); }

            // Each read is wrapped so that a short stream reports the first missing field by name;
            // fields read before it have already been set.
            try { MaxLearnedMacs = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("MaxLearnedMacs"); }

            try { MinGuaranteedMacs = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("MinGuaranteedMacs"); }

            try { MaxSessionsPerClient = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("MaxSessionsPerClient"); }

            try { TimerInterval = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("TimerInterval"); }

            try { RespTimerTicks = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("RespTimerTicks"); }

            // The two UInt32 fields come last and stay four-byte reads to match Pack.
            try { SessionTimeout = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("SessionTimeout"); }

            try { Reserved = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("Reserved"); }

        }
    }
}
