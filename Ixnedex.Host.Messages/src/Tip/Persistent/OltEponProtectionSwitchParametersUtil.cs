/*
 * Keeps a local copy of the protection switching parameters for one OLT EPON port and syncs that
 * copy with the OLT over the stored connection. TryGet sends a get request for OltEponPort and, on
 * success, copies every returned field into the properties. TrySet sends all properties in a set
 * request and, on success, reads back only OltEponPort. Get and Set do the same and then throw on
 * error. Each property setter skips equal values and raises PropertyChanged otherwise, and Pack
 * and Unpack move the ten parameters, but not the connection, in one fixed binary layout.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class OltEponProtectionSwitchParametersUtil : PackableNotifyBase, ICloneable, IEquatable<OltEponProtectionSwitchParametersUtil>
    {
        /// <summary>
        /// The connection that TryGet and TrySet use. It is not packed or compared, and Clone gives
        /// the copy the same reference.
        /// </summary>
        private OltCommunication olt;

        /// <summary>
        /// Never null after construction, because the constructor creates an empty PortLabel and
        /// the setter rejects null.
        /// </summary>
        private PortLabel oltEponPort;
        private int rttDelta;
        private byte numDiscoveryAttempts;
        private ushort initialSyncGateDuration;
        private ushort discoveryInterval;
        private OltGpioPurpose outputGpioPonSwitch;
        private OltGpioPurpose outputGpioFailIndication;
        private OltGpioPurpose inputGpioPSTrigger;
        private OltEponPortProtectionSwitchingFlags flags;
        private ushort eponLosSoakTime;

        #region properties

        public PortLabel OltEponPort
        {
            get
            {
                return oltEponPort;
            }
            set
            {
                // A value equal to the current one by == returns early with no notification; null
                // is rejected only after that check.
                if (value == OltEponPort)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                oltEponPort = value;

                OnPropertyChanged(new PropertyChangedEventArgs("OltEponPort"));
            }
        }

        /// <summary>
        /// Signed, and packed as a 4-byte int, unlike the unsigned fields that follow it.
        /// </summary>
        public int RttDelta
        {
            get
            {
                return rttDelta;
            }
            set
            {
                if (value == RttDelta)
                {
                    return;
                }

                rttDelta = value;

                OnPropertyChanged(new PropertyChangedEventArgs("RttDelta"));
            }
        }

        public byte NumDiscoveryAttempts
        {
            get
            {
                return numDiscoveryAttempts;
            }
            set
            {
                if (value == NumDiscoveryAttempts)
                {
                    return;
                }

                numDiscoveryAttempts = value;

                OnPropertyChanged(new PropertyChangedEventArgs("NumDiscoveryAttempts"));
            }
        }

        public ushort InitialSyncGateDuration
        {
            get
            {
                return initialSyncGateDuration;
            }
            set
            {
                if (value == InitialSyncGateDuration)
                {
                    return;
                }

                initialSyncGateDuration = value;

                OnPropertyChanged(new PropertyChangedEventArgs("InitialSyncGateDuration"));
            }
        }

        public ushort DiscoveryInterval
        {
            get
            {
                return discoveryInterval;
            }
            set
            {
                if (value == DiscoveryInterval)
                {
                    return;
                }

                discoveryInterval = value;

                OnPropertyChanged(new PropertyChangedEventArgs("DiscoveryInterval"));
            }
        }

        public OltGpioPurpose OutputGpioPonSwitch
        {
            get
            {
                return outputGpioPonSwitch;
            }
            set
            {
                if (value == OutputGpioPonSwitch)
                {
                    return;
                }

                outputGpioPonSwitch = value;

                OnPropertyChanged(new PropertyChangedEventArgs("OutputGpioPonSwitch"));
            }
        }

        public OltGpioPurpose OutputGpioFailIndication
        {
            get
            {
                return outputGpioFailIndication;
            }
            set
            {
                if (value == OutputGpioFailIndication)
                {
                    return;
                }

                outputGpioFailIndication = value;

                OnPropertyChanged(new PropertyChangedEventArgs("OutputGpioFailIndication"));
            }
        }

        public OltGpioPurpose InputGpioPSTrigger
        {
            get
            {
                return inputGpioPSTrigger;
            }
            set
            {
                if (value == InputGpioPSTrigger)
                {
                    return;
                }

                inputGpioPSTrigger = value;

                OnPropertyChanged(new PropertyChangedEventArgs("InputGpioPSTrigger"));
            }
        }

        public OltEponPortProtectionSwitchingFlags Flags
        {
            get
            {
                return flags;
            }
            set
            {
                if (value == Flags)
                {
                    return;
                }

                flags = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
            }
        }

        public ushort EponLosSoakTime
        {
            get
            {
                return eponLosSoakTime;
            }
            set
            {
                if (value == EponLosSoakTime)
                {
                    return;
                }

                eponLosSoakTime = value;

                OnPropertyChanged(new PropertyChangedEventArgs("EponLosSoakTime"));
            }
        }

        #endregion

        #region constructors

        /// <summary>
        /// The olt argument may be null. It is stored first, and then the fields get their start
        /// values, with eponLosSoakTime at 10 to match the soak time descriptor's default.
        /// </summary>
        public OltEponProtectionSwitchParametersUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            oltEponPort = new PortLabel();
            rttDelta = 0;
            numDiscoveryAttempts = 0;
            initialSyncGateDuration = 0;
            discoveryInterval = 0;
            outputGpioPonSwitch = OltGpioPurpose.Unused;
            outputGpioFailIndication = OltGpioPurpose.Unused;
            inputGpioPSTrigger = OltGpioPurpose.Unused;
            flags = OltEponPortProtectionSwitchingFlags.None;
            eponLosSoakTime = 10;

        }

        /// <summary>
        /// Leaves the connection null until ReInitializeOltConnection supplies one; TryGet and
        /// TrySet pass whatever is stored at the time of the call.
        /// </summary>
        public OltEponProtectionSwitchParametersUtil()
            :this(null)
        {
        }

        #endregion

        #region public methods

        /// <summary>
        /// Only swaps the reference and leaves the parameter values as they are, so a later Set
        /// writes them to the new OLT.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Built on TryGet, so on success the properties are already updated before
        /// ThrowErrorExceptions runs.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// The request carries only OltEponPort; the other parameters come from the reply.
        /// </summary>
        public GetOltEponProtectionSwitchParametersRequest.SendResult TryGet()
        {
            GetOltEponProtectionSwitchParametersRequest request = new GetOltEponProtectionSwitchParametersRequest();

            request.OltEponPort = OltEponPort;

            GetOltEponProtectionSwitchParametersRequest.SendResult result = request.TrySend(olt);

            // On failure nothing is copied, so the local values keep what they held before the
            // call.
            if (result.IsSuccess)
            {
                // Each copy goes through a property setter, so PropertyChanged fires only for
                // values that differ. OltEponPort takes the response's object itself, not a clone.
                OltEponPort = result.Response.OltEponPort;
                RttDelta = result.Response.RttDelta;
                NumDiscoveryAttempts = result.Response.NumDiscoveryAttempts;
                InitialSyncGateDuration = result.Response.InitialSyncGateDuration;
                DiscoveryInterval = result.Response.DiscoveryInterval;
                OutputGpioPonSwitch = result.Response.OutputGpioPonSwitch;
                OutputGpioFailIndication = result.Response.OutputGpioFailIndication;
                InputGpioPSTrigger = result.Response.InputGpioPSTrigger;
                Flags = result.Response.Flags;
                EponLosSoakTime = result.Response.EponLosSoakTime;
            }

            // The result is returned whether or not it succeeded; Get is the variant that throws.
            return result;
        }

        /// <summary>
        /// Calls TrySet and then throws on error, after any on-success update of OltEponPort.
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Copies all ten local values into a new set request, so the OLT receives the full
        /// parameter set and not only the changed fields.
        /// </summary>
        public SetOltEponProtectionSwitchParametersRequest.SendResult TrySet()
        {
            SetOltEponProtectionSwitchParametersRequest request = new SetOltEponProtectionSwitchParametersRequest();

            request.OltEponPort = OltEponPort;
            request.RttDelta = RttDelta;
            request.NumDiscoveryAttempts = NumDiscoveryAttempts;
            request.InitialSyncGateDuration = InitialSyncGateDuration;
            request.DiscoveryInterval = DiscoveryInterval;
            request.OutputGpioPonSwitch = OutputGpioPonSwitch;
            request.OutputGpioFailIndication = OutputGpioFailIndication;
            request.InputGpioPSTrigger = InputGpioPSTrigger;
            request.Flags = Flags;
            request.EponLosSoakTime = EponLosSoakTime;

            SetOltEponProtectionSwitchParametersRequest.SendResult result = request.TrySend(olt);

            // Only OltEponPort is read back from the reply; the other local values stay as they
            // were sent.
            if (result.IsSuccess)
            {
                OltEponPort = result.Response.OltEponPort;
            }

            return result;
        }

        /// <summary>
        /// The copy gets the same connection. OltEponPort is cloned so the two objects do not share
        /// one label object; the other fields are value types, copied by assignment.
        /// </summary>
        public OltEponProtectionSwitchParametersUtil Clone()
        {
            OltEponProtectionSwitchParametersUtil clone = new OltEponProtectionSwitchParametersUtil(olt);

            clone.OltEponPort = OltEponPort.Clone();
            clone.RttDelta = RttDelta;
            clone.NumDiscoveryAttempts = NumDiscoveryAttempts;
            clone.InitialSyncGateDuration = InitialSyncGateDuration;
            clone.DiscoveryInterval = DiscoveryInterval;
            clone.OutputGpioPonSwitch = OutputGpioPonSwitch;
            clone.OutputGpioFailIndication = OutputGpioFailIndication;
            clone.InputGpioPSTrigger = InputGpioPSTrigger;
            clone.Flags = Flags;
            clone.EponLosSoakTime = EponLosSoakTime;

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Compares the ten parameters and ignores the connection, so two copies bound to different
        /// OLTs still compare equal.
        /// </summary>
        public bool Equals(OltEponProtectionSwitchParametersUtil other)
        {
            if (other == null)
            {
                return false;
            }

            if (OltEponPort.Equals(other.OltEponPort) &&
                RttDelta.Equals(other.RttDelta) &&
                NumDiscoveryAttempts.Equals(other.NumDiscoveryAttempts) &&
                InitialSyncGateDuration.Equals(other.InitialSyncGateDuration) &&
                DiscoveryInterval.Equals(other.DiscoveryInterval) &&
                OutputGpioPonSwitch.Equals(other.OutputGpioPonSwitch) &&
                OutputGpioFailIndication.Equals(other.OutputGpioFailIndication) &&
                InputGpioPSTrigger.Equals(other.InputGpioPSTrigger) &&
                Flags.Equals(other.Flags) &&
                EponLosSoakTime.Equals(other.EponLosSoakTime))
                return true;

            return false;
        }

        /// <summary>
        /// The layout is the port label, then RttDelta as 4 bytes, NumDiscoveryAttempts as 1,
        /// InitialSyncGateDuration and DiscoveryInterval as 2 each, the three GPIO purposes as 1
        /// byte each, Flags as 2 and EponLosSoakTime as 2. BinaryWriter writes multi-byte values
        /// little-endian, and Unpack must read the fields in this same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {

            OltEponPort.Pack(writer);
            writer.Write(RttDelta);
            writer.Write((byte)NumDiscoveryAttempts);
            writer.Write(InitialSyncGateDuration);
            writer.Write(DiscoveryInterval);
            // The GPIO purposes go on the wire as single bytes and Flags as a ushort, and Unpack
            // casts back at the same widths.
            writer.Write((byte)OutputGpioPonSwitch);
            writer.Write((byte)OutputGpioFailIndication);
            writer.Write((byte)InputGpioPSTrigger);
            writer.Write((ushort)Flags);
            writer.Write(EponLosSoakTime);
        }

        /// <summary>
        /// Reads the fields in Pack's order through the setters, so each change raises
        /// PropertyChanged. Fields read before a failure keep their new values, and each failure is
        /// rethrown as a MessageUnpackException naming that field.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The port label is filled in place rather than replaced, so this class raises no
                // OltEponPort notification for it.
                OltEponPort.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OltEponPort");
            }

            try
            {
                // Read as a signed 4-byte int to match the int that Pack writes.
                RttDelta = reader.ReadInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RttDelta");
            }

            try
            {
                NumDiscoveryAttempts = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumDiscoveryAttempts");
            }

            try
            {
                InitialSyncGateDuration = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("InitialSyncGateDuration");
            }

            try
            {
                DiscoveryInterval = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DiscoveryInterval");
            }

            try
            {
                // Any byte read here is cast straight to OltGpioPurpose, without a range check.
                OutputGpioPonSwitch = (OltGpioPurpose)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OutputGpioPonSwitch");
            }

            try
            {
                OutputGpioFailIndication = (OltGpioPurpose)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OutputGpioFailIndication");
            }

            try
            {
                InputGpioPSTrigger = (OltGpioPurpose)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("InputGpioPSTrigger");
            }

            try
            {
                // Any 16-bit value read here is cast straight to the flags enum.
                Flags = (OltEponPortProtectionSwitchingFlags)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Flags");
            }

            try
            {
                EponLosSoakTime = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("EponLosSoakTime");
            }
        }

        #endregion
    }
}
