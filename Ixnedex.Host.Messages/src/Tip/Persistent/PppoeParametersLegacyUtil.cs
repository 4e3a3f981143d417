/*
 * Keeps a local copy of nine legacy PPPoE parameters and moves them to and from an OLT. TryGet
 * sends GetPppoeParametersLegacyRequest and, on success, copies every response value into the
 * properties. TrySet copies the properties into a SetPppoeParametersLegacyRequest and sends it
 * without changing local state. Both calls use the connection held in a field, set by the
 * constructor or by ReInitializeOltConnection. Pack and Unpack handle the same nine values in a
 * fixed 20-byte layout, and every property raises PropertyChanged only when its value actually
 * changes.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
namespace Ixnedex.Host.Messages.Tip.Persistent
{

    public class PppoeParametersLegacyUtil : PackableNotifyBase, ICloneable, IEquatable<PppoeParametersLegacyUtil>
    {

        /// <summary>
        /// The connection that both TryGet and TrySet send through; it is null after the
        /// parameterless constructor until ReInitializeOltConnection supplies one.
        /// </summary>
        private OltCommunication olt;

        /// <summary>
        /// Fields are assigned directly rather than through the properties, so no PropertyChanged
        /// events fire during construction.
        /// </summary>
        public PppoeParametersLegacyUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            this.mode = OltLegacyPppoeMode.None;
            this.maxLearnedMacs = 0;
            this.minGuaranteedMacs = 0;
            this.maxSessionsPerClient = 0;
            this.timerInterval = 0;
            this.respTimerTicks = 0;
            this.sessionTimeout = 0;
            this.pppoePlusTagType = 0;
            this.reserved = 0;
        }

        /// <summary>
        /// Leaves the connection null; Pack, Unpack and Equals never use it, while Get and Set pass
        /// it on to TrySend.
        /// </summary>
        public PppoeParametersLegacyUtil() : this(null)
        {
        }

        private OltLegacyPppoeMode mode;

        public OltLegacyPppoeMode Mode
        {
            get { return this.mode; }
            // The early return on an equal value limits PropertyChanged to real changes; the other
            // eight setters follow the same pattern.
            set
            {
                if (value == this.Mode) return;

                this.mode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Mode"));
            }
        }

        private ushort maxLearnedMacs;

        public ushort MaxLearnedMacs
        {
            get { return this.maxLearnedMacs; }
            set
            {
                if (value == this.MaxLearnedMacs) return;

                this.maxLearnedMacs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxLearnedMacs"));
            }
        }

        private ushort minGuaranteedMacs;

        public ushort MinGuaranteedMacs
        {
            get { return this.minGuaranteedMacs; }
            set
            {
                if (value == this.MinGuaranteedMacs) return;

                this.minGuaranteedMacs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MinGuaranteedMacs"));
            }
        }

        private ushort maxSessionsPerClient;

        public ushort MaxSessionsPerClient
        {
            get { return this.maxSessionsPerClient; }
            set
            {
                if (value == this.MaxSessionsPerClient) return;

                this.maxSessionsPerClient = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxSessionsPerClient"));
            }
        }

        private ushort timerInterval;

        public ushort TimerInterval
        {
            get { return this.timerInterval; }
            set
            {
                if (value == this.TimerInterval) return;

                this.timerInterval = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TimerInterval"));
            }
        }

        private ushort respTimerTicks;

        public ushort RespTimerTicks
        {
            get { return this.respTimerTicks; }
            set
            {
                if (value == this.RespTimerTicks) return;

                this.respTimerTicks = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RespTimerTicks"));
            }
        }

        /// <summary>
        /// The one 32-bit field; every other field, Mode included, is packed as 16 bits.
        /// </summary>
        private uint sessionTimeout;

        public uint SessionTimeout
        {
            get { return this.sessionTimeout; }
            set
            {
                if (value == this.SessionTimeout) return;

                this.sessionTimeout = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SessionTimeout"));
            }
        }

        private ushort pppoePlusTagType;

        public ushort PppoePlusTagType
        {
            get { return this.pppoePlusTagType; }
            set
            {
                if (value == this.PppoePlusTagType) return;

                this.pppoePlusTagType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PppoePlusTagType"));
            }
        }

        private ushort reserved;

        public ushort Reserved
        {
            get { return this.reserved; }
            set
            {
                if (value == this.Reserved) return;

                this.reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

        /// <summary>
        /// Only swaps the reference and keeps the parameter values, so a later Set writes them to
        /// the new connection.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Throws through ThrowErrorExceptions when TryGet's result holds an error; on success the
        /// properties already hold the OLT's values.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Each call sends a new request. If the send fails, the properties keep their previous
        /// values; if it succeeds, all nine are overwritten, and only those that changed raise
        /// PropertyChanged.
        /// </summary>
        public GetPppoeParametersLegacyRequest.SendResult TryGet()
        {
            var request = new GetPppoeParametersLegacyRequest();
            var result = request.TrySend(this.olt);

            if (result.IsSuccess)
            {
                this.Mode = result.Response.Mode;
                this.MaxLearnedMacs = result.Response.MaxLearnedMacs;
                this.MinGuaranteedMacs = result.Response.MinGuaranteedMacs;
                this.MaxSessionsPerClient = result.Response.MaxSessionsPerClient;
                this.TimerInterval = result.Response.TimerInterval;
                this.RespTimerTicks = result.Response.RespTimerTicks;
                this.SessionTimeout = result.Response.SessionTimeout;
                this.PppoePlusTagType = result.Response.PppoePlusTagType;
                this.Reserved = result.Response.Reserved;
            }

            return result;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Local state is not touched: a failed set leaves the properties as they were, and a
        /// successful one does not reread them from the OLT.
        /// </summary>
        public SetPppoeParametersLegacyRequest.SendResult TrySet()
        {
            var request = new SetPppoeParametersLegacyRequest();
            request.Mode = this.Mode;
            request.MaxLearnedMacs = this.MaxLearnedMacs;
            request.MinGuaranteedMacs = this.MinGuaranteedMacs;
            request.MaxSessionsPerClient = this.MaxSessionsPerClient;
            request.TimerInterval = this.TimerInterval;
            request.RespTimerTicks = this.RespTimerTicks;
            request.SessionTimeout = this.SessionTimeout;
            request.PppoePlusTagType = this.PppoePlusTagType;
            request.Reserved = this.Reserved;

            var result = request.TrySend(this.olt);

            return result;
        }
        /// <summary>
        /// The clone shares this instance's connection object and copies the nine values through
        /// the setters, so it can Get or Set on the same OLT.
        /// </summary>
        public PppoeParametersLegacyUtil Clone()
        {
            var clone = new PppoeParametersLegacyUtil(this.olt);
            clone.Mode = this.Mode;
            clone.MaxLearnedMacs = this.MaxLearnedMacs;
            clone.MinGuaranteedMacs = this.MinGuaranteedMacs;
            clone.MaxSessionsPerClient = this.MaxSessionsPerClient;
            clone.TimerInterval = this.TimerInterval;
            clone.RespTimerTicks = this.RespTimerTicks;
            clone.SessionTimeout = this.SessionTimeout;
            clone.PppoePlusTagType = this.PppoePlusTagType;
            clone.Reserved = this.Reserved;
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Compares only the nine parameter values, so two instances on different connections are
        /// equal when their values match.
        /// </summary>
        public bool Equals(PppoeParametersLegacyUtil other)
        {
            if (other == null)
                return false;

            return this.Mode.Equals(other.Mode) &&
                this.MaxLearnedMacs.Equals(other.MaxLearnedMacs) &&
                this.MinGuaranteedMacs.Equals(other.MinGuaranteedMacs) &&
                this.MaxSessionsPerClient.Equals(other.MaxSessionsPerClient) &&
                this.TimerInterval.Equals(other.TimerInterval) &&
                this.RespTimerTicks.Equals(other.RespTimerTicks) &&
                this.SessionTimeout.Equals(other.SessionTimeout) &&
                this.PppoePlusTagType.Equals(other.PppoePlusTagType) &&
                this.Reserved.Equals(other.Reserved);
        }

        /// <summary>
        /// Writes 20 bytes: eight 16-bit values (Mode cast to ushort) plus SessionTimeout as 32
        /// bits, in the order Unpack reads them and little-endian as BinaryWriter writes them.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((ushort)this.Mode);
            writer.Write(this.MaxLearnedMacs);
            writer.Write(this.MinGuaranteedMacs);
            writer.Write(this.MaxSessionsPerClient);
            writer.Write(this.TimerInterval);
            writer.Write(this.RespTimerTicks);
            writer.Write(this.SessionTimeout);
            writer.Write(this.PppoePlusTagType);
            writer.Write(this.Reserved);
        }

        /// <summary>
        /// Each field is read in its own try, so a failure names the field where the data ran out,
        /// and fields read before it keep their new values. For example, with only 12 bytes
        /// available the six 16-bit fields up to RespTimerTicks are set and the exception names
        /// SessionTimeout.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The cast accepts any 16-bit number, whether or not OltLegacyPppoeMode names it.
                this.Mode = (OltLegacyPppoeMode)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Mode");
            }

            try
            {
                this.MaxLearnedMacs = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxLearnedMacs");
            }

            try
            {
                this.MinGuaranteedMacs = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MinGuaranteedMacs");
            }

            try
            {
                this.MaxSessionsPerClient = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxSessionsPerClient");
            }

            try
            {
                this.TimerInterval = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TimerInterval");
            }

            try
            {
                this.RespTimerTicks = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RespTimerTicks");
            }

            // SessionTimeout is 4 bytes wide and starts at byte offset 12, after six 16-bit
            // fields.
            try
            {
                this.SessionTimeout = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SessionTimeout");
            }

            try
            {
                this.PppoePlusTagType = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PppoePlusTagType");
            }

            try
            {
                // Reserved is read and stored like any other field, so it round-trips unchanged
                // through Unpack and Pack.
                this.Reserved = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reserved");
            }
        }
    }
}
