/*
 * Keeps a local copy of the optical power save settings for one OLT port and moves them to and
 * from the device with the get and set power save messages. TryGet sends only Port and, on
 * success, overwrites every property from the response. TrySet sends all properties and, on
 * success, takes back only Port. Get and Set are the throwing variants. Property setters raise
 * PropertyChanged only when a value changes, so copying a response in fires events just for the
 * fields that differ. The connection must be supplied through the constructor or
 * ReInitializeOltConnection before Get or Set is used.
 */
using OltCommunicationLib;
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class OltOpticalPowerSaveUtil: PackableNotifyBase, ICloneable, IEquatable<OltOpticalPowerSaveUtil>
    {
        /// <summary>
        /// Used only by TryGet and TrySet; it is not packed, not compared in Equals, and Clone
        /// passes the same reference to the copy.
        /// </summary>
        private OltCommunication olt;
        private PortLabel port;
        private bool enabled;
        private uint sleepAfterNoTrafficForMs;
        private uint offTimeMs;
        private uint minOnTimeMs;
        private uint minOnuOffTimeMs;
        private uint sleepCheckTimerMs;
        private uint timeForOnuToBeginToSleepms;
        private uint graceTimeAfterWakeupForOnuToReturnMs;

        public OltOpticalPowerSaveUtil(OltCommunication olt)
        {
            // The connection may be null here; nothing is sent until TryGet or TrySet runs.
            ReInitializeOltConnection(olt);
            port = new PortLabel();
            enabled = false;
            // These starting values, in the unit the property names give, are what TrySet sends if
            // nothing has been assigned or read first.
            sleepAfterNoTrafficForMs = 100;
            offTimeMs = 200;
            minOnTimeMs = 20;
            minOnuOffTimeMs = 50;
            sleepCheckTimerMs = 50;
            timeForOnuToBeginToSleepms = 20;
            graceTimeAfterWakeupForOnuToReturnMs = 20;
        }

        /// <summary>
        /// Leaves the connection null, which is enough for Pack, Unpack, Clone and Equals;
        /// ReInitializeOltConnection must supply one before any Get or Set.
        /// </summary>
        public OltOpticalPowerSaveUtil() :
            this(null)
        {
        }

        public PortLabel Port
        {
            get { return port; }
            set
            {
                // The equality check comes before the null check, so assigning the current port is
                // a silent no-op. Any other null throws, which keeps Port non-null for Pack,
                // Unpack, Clone and Equals.
                if (value == this.Port)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                port = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Port"));
            }
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                // Every setter below follows this pattern: an unchanged value returns early and no
                // PropertyChanged event is raised.
                if (value == this.Enabled)
                {
                    return;
                }
                enabled = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Enabled"));
            }
        }

        public uint SleepAfterNoTrafficForMs
        {
            get { return sleepAfterNoTrafficForMs; }
            set
            {
                if (value == this.SleepAfterNoTrafficForMs)
                {
                    return;
                }
                sleepAfterNoTrafficForMs = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SleepAfterNoTrafficForMs"));
            }
        }

        public uint OffTimeMs
        {
            get { return offTimeMs; }
            set
            {
                if (value == this.OffTimeMs)
                {
                    return;
                }
                offTimeMs = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OffTimeMs"));
            }
        }

        public uint MinOnTimeMs
        {
            get { return minOnTimeMs; }
            set
            {
                if (value == this.MinOnTimeMs)
                {
                    return;
                }
                minOnTimeMs = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MinOnTimeMs"));
            }
        }

        public uint MinOnuOffTimeMs
        {
            get { return minOnuOffTimeMs; }
            set
            {
                if (value == this.MinOnuOffTimeMs)
                {
                    return;
                }
                minOnuOffTimeMs = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MinOnuOffTimeMs"));
            }
        }

        public uint SleepCheckTimerMs
        {
            get { return sleepCheckTimerMs; }
            set
            {
                if (value == this.SleepCheckTimerMs)
                {
                    return;
                }
                sleepCheckTimerMs = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SleepCheckTimerMs"));
            }
        }

        public uint TimeForOnuToBeginToSleepms
        {
            get { return timeForOnuToBeginToSleepms; }
            set
            {
                if (value == this.TimeForOnuToBeginToSleepms)
                {
                    return;
                }
                timeForOnuToBeginToSleepms = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TimeForOnuToBeginToSleepms"));
            }
        }

        public uint GraceTimeAfterWakeupForOnuToReturnMs
        {
            get { return graceTimeAfterWakeupForOnuToReturnMs; }
            set
            {
                if (value == this.GraceTimeAfterWakeupForOnuToReturnMs)
                {
                    return;
                }
                graceTimeAfterWakeupForOnuToReturnMs = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("GraceTimeAfterWakeupForOnuToReturnMs"));
            }
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Only swaps the connection; it sends nothing and leaves all settings as they are.
            this.olt = olt;
        }

        public void Get()
        {
            // Throws through ThrowErrorExceptions when the get fails; on success the properties
            // have already been refreshed by TryGet.
            TryGet().ThrowErrorExceptions();
        }

        public GetOltOpticalPowerSaveRequest.SendResult TryGet()
        {
            GetOltOpticalPowerSaveRequest request = new GetOltOpticalPowerSaveRequest();
            // Only Port goes out with the get request; the response supplies everything else.
            request.Port = Port;
            GetOltOpticalPowerSaveRequest.SendResult result = request.TrySend(olt);
            // On failure no property is touched, and the caller reads the outcome from the
            // returned result.
            if (result.IsSuccess)
            {

                // Port is also replaced by the response's PortLabel instance, not copied into the
                // existing one.
                Port = result.Response.Port;
                Enabled = result.Response.Enabled;
                SleepAfterNoTrafficForMs = result.Response.SleepAfterNoTrafficForMs;
                OffTimeMs = result.Response.OffTimeMs;
                MinOnTimeMs = result.Response.MinOnTimeMs;
                MinOnuOffTimeMs = result.Response.MinOnuOffTimeMs;
                SleepCheckTimerMs = result.Response.SleepCheckTimerMs;
                TimeForOnuToBeginToSleepms = result.Response.TimeForOnuToBeginToSleepms;
                GraceTimeAfterWakeupForOnuToReturnMs = result.Response.GraceTimeAfterWakeupForOnuToReturnMs;
            }
            return result;
        }

        public void Set()
        {
            // Throws through ThrowErrorExceptions when the set fails; local values remain whatever
            // was sent.
            TrySet().ThrowErrorExceptions();
        }

        public SetOltOpticalPowerSaveRequest.SendResult TrySet()
        {
            SetOltOpticalPowerSaveRequest request = new SetOltOpticalPowerSaveRequest();
            // All nine local values go out, including defaults that were never read from the
            // device.
            request.Port = Port;
            request.Enabled = Enabled;
            request.SleepAfterNoTrafficForMs = SleepAfterNoTrafficForMs;
            request.OffTimeMs = OffTimeMs;
            request.MinOnTimeMs = MinOnTimeMs;
            request.MinOnuOffTimeMs = MinOnuOffTimeMs;
            request.SleepCheckTimerMs = SleepCheckTimerMs;
            request.TimeForOnuToBeginToSleepms = TimeForOnuToBeginToSleepms;
            request.GraceTimeAfterWakeupForOnuToReturnMs = GraceTimeAfterWakeupForOnuToReturnMs;
            SetOltOpticalPowerSaveRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {

                // Only Port is taken back from the response; the other local values stay as they
                // were sent.
                Port = result.Response.Port;
            }
            return result;
        }

        public OltOpticalPowerSaveUtil Clone()
        {
            // The copy shares this object's connection. Port is duplicated through
            // PortLabel.Clone, and the other values are copied directly.
            OltOpticalPowerSaveUtil clone = new OltOpticalPowerSaveUtil(olt);
            clone.Port = this.Port.Clone();
            clone.Enabled = this.Enabled;
            clone.SleepAfterNoTrafficForMs = this.SleepAfterNoTrafficForMs;
            clone.OffTimeMs = this.OffTimeMs;
            clone.MinOnTimeMs = this.MinOnTimeMs;
            clone.MinOnuOffTimeMs = this.MinOnuOffTimeMs;
            clone.SleepCheckTimerMs = this.SleepCheckTimerMs;
            clone.TimeForOnuToBeginToSleepms = this.TimeForOnuToBeginToSleepms;
            clone.GraceTimeAfterWakeupForOnuToReturnMs = this.GraceTimeAfterWakeupForOnuToReturnMs;
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(OltOpticalPowerSaveUtil other)
        {
            if (other == null)
            {
                return false;
            }
            // The connection is not compared. The nested checks fall through to false at the first
            // field that differs, and the last field's result is returned directly.
            if (this.Port.Equals(other.Port))
            {
                if (this.Enabled.Equals(other.Enabled))
                {
                    if (this.SleepAfterNoTrafficForMs.Equals(other.SleepAfterNoTrafficForMs))
                    {
                        if (this.OffTimeMs.Equals(other.OffTimeMs))
                        {
                            if (this.MinOnTimeMs.Equals(other.MinOnTimeMs))
                            {
                                if (this.MinOnuOffTimeMs.Equals(other.MinOnuOffTimeMs))
                                {
                                    if (this.SleepCheckTimerMs.Equals(other.SleepCheckTimerMs))
                                    {
                                        if (this.TimeForOnuToBeginToSleepms.Equals(other.TimeForOnuToBeginToSleepms))
                                        {
                                            return this.GraceTimeAfterWakeupForOnuToReturnMs.Equals(other.GraceTimeAfterWakeupForOnuToReturnMs);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        public override void Pack(BinaryWriter writer)
        {
            // Layout after the port is Enabled (one byte from BinaryWriter.Write(bool)) followed
            // by seven uint values of four bytes each. That comes to 1 + 7 × 4 = 29 bytes after
            // the port; Unpack must read in this same order.
            Port.Pack(writer);
            writer.Write(Enabled);
            writer.Write(SleepAfterNoTrafficForMs);
            writer.Write(OffTimeMs);
            writer.Write(MinOnTimeMs);
            writer.Write(MinOnuOffTimeMs);
            writer.Write(SleepCheckTimerMs);
            writer.Write(TimeForOnuToBeginToSleepms);
            writer.Write(GraceTimeAfterWakeupForOnuToReturnMs);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Reads into the existing PortLabel in place rather than assigning a new one, so
                // no Port change event is raised here.
                Port.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }
            try
            {
                // Each read has its own try so the exception names the field that failed. Values
                // read earlier stay assigned and have already raised their events when a later
                // read fails, and the original exception is not passed on.
                Enabled = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Enabled");
            }
            try
            {
                SleepAfterNoTrafficForMs = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SleepAfterNoTrafficForMs");
            }
            try
            {
                OffTimeMs = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OffTimeMs");
            }
            try
            {
                MinOnTimeMs = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MinOnTimeMs");
            }
            try
            {
                MinOnuOffTimeMs = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MinOnuOffTimeMs");
            }
            try
            {
                SleepCheckTimerMs = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SleepCheckTimerMs");
            }
            try
            {
                TimeForOnuToBeginToSleepms = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TimeForOnuToBeginToSleepms");
            }
            try
            {
                GraceTimeAfterWakeupForOnuToReturnMs = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("GraceTimeAfterWakeupForOnuToReturnMs");
            }
        }
    }
}
