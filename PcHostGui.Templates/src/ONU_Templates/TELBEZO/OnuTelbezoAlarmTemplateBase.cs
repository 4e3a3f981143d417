/*
 * Configures TELBEZO alarms on an ONU one ID at a time, holding the enable state and the threshold
 * pair for whatever CurrentAlarmID holds. A caller picks an ID, usually from GetAllAlarmIDs, and
 * then applies or reverts. ApplySingleInner and RevertSingleInner each combine a state request
 * with a threshold request. Threshold requests go out only when IsThresholdVisible allows it:
 * never for UNI port alarms, for every PON interface alarm, and only for the temperature pair
 * among ONU alarms. The nested subclasses differ in ID range, addressing and unit text.
 */
#region Auto-generated custom imports
using PcHostGui.Templates.Common_Templates;
using PcHostGui.Templates.OLT_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities;
using System.Collections.Generic;
using System.Linq;
using System;
#endregion

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    /// <summary>
    /// Shared logic for reading and writing one TELBEZO alarm at a time. The alarm selected by
    /// CurrentAlarmID is sent to the port that GetPortLabel gives. The subclasses set the range of
    /// alarm IDs that applies.
    /// </summary>
    public abstract class OnuTelbezoAlarmTemplateBase : DeviceTemplate
    {
        /// <summary>
        /// Inclusive bounds used only by GetAllAlarmIDs; they compare numeric enum values, so a
        /// subclass's range depends on the numbers behind TelbezoOnuAlarmID.
        /// </summary>
        private TelbezoOnuAlarmID min;
        private TelbezoOnuAlarmID max;

        #region Properties

        /// <summary>
        /// Every apply and revert method targets this ID, so it must be set before calling them; it
        /// starts at 0.
        /// </summary>
        public TelbezoOnuAlarmID CurrentAlarmID { get; set; }

        public Telbezo21AlarmConfigState AlarmState { get; set; }

        public uint Threshold { get; set; }

        public uint ClearingThreshold { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// A private constructor can only be reached from types nested in this class, so the nested
        /// child classes are the only possible subclasses.
        /// </summary>
        private OnuTelbezoAlarmTemplateBase(TelbezoOnuAlarmID min, TelbezoOnuAlarmID max)
        {
            this.min = min;
            this.max = max;

            CurrentAlarmID = 0;
            AlarmState = Telbezo21AlarmConfigState.Enabled;
            Threshold = 0;
            ClearingThreshold = 0;
        }

        #endregion Constructors

        #region General Methods

        #region Protected Abstract Methods

        /// <summary>
        /// Supplies the TargetPort sent by all four state and threshold requests.
        /// </summary>
        protected abstract TelbezoOnuPortLabelBase GetPortLabel();

        #endregion Protected Abstract Methods

        public IEnumerable<TelbezoOnuAlarmID> GetAllAlarmIDs()
        {
            // Enum.GetValues lists the defined values sorted by number, and the filter keeps those
            // between min and max inclusive; for UserPortAlarm that is EthPortAutoNegFailure
            // through EthPortCongestion.
            return ((TelbezoOnuAlarmID[])Enum.GetValues(typeof(TelbezoOnuAlarmID)))
                .Where(id => id >= min && id <= max);
        }

        /// <summary>
        /// Null means the alarm has no unit text; PonIfAlarm and OnuAlarm override this for some
        /// IDs.
        /// </summary>
        public virtual string GetUnitsForAlarm(TelbezoOnuAlarmID alarmID)
        {
            return null;
        }

        /// <summary>
        /// False by default, so the threshold steps are skipped unless a subclass overrides this,
        /// which UserPortAlarm does not.
        /// </summary>
        public virtual bool IsThresholdVisible(TelbezoOnuAlarmID alarmID)
        {
            return false;
        }

        public bool ApplyState()
        {
            var req = new SetTelbezo21AlarmAdminStateRequest
            {
                TargetPort = GetPortLabel(),
                ID = CurrentAlarmID,
                Config = AlarmState
            };

            // Only the send result is returned; no property is changed.
            return req.TrySend(Comm.Comm).IsSuccess;
        }

        public bool ApplyThreshold()
        {
            // An alarm with no visible threshold counts as a success without sending anything, so
            // it does not fail the combined apply.
            if (!IsThresholdVisible(CurrentAlarmID))
            {
                return true;
            }

            var req = new SetTelbezo21AlarmThresholdRequest
                {
                    TargetPort = GetPortLabel(),
                    ID = CurrentAlarmID,
                    Threshold = Threshold,
                    ClearingThreshold = ClearingThreshold
                };

            return req.TrySend(Comm.Comm).IsSuccess;
        }

        public bool RevertState()
        {
            var req = new GetTelbezo21AlarmAdminStateRequest
                {
                    TargetPort = GetPortLabel(),
                    ID = CurrentAlarmID
                };

            var res = req.TrySend(Comm.Comm);

            if (res.IsSuccess)
            {
                AlarmState = res.Response.Config;
                return true;
            }
            else
            {
                // On a failed read, AlarmState falls back to Enabled, the constructor default,
                // instead of keeping its old value.
                AlarmState = Telbezo21AlarmConfigState.Enabled;
                return false;
            }
        }

        public bool RevertThreshold()
        {
            if (!IsThresholdVisible(CurrentAlarmID))
            {
                // Because this returns true, RevertSingleInner reports success for any alarm
                // without a visible threshold, even when RevertState failed.
                return true;
            }

            var req = new GetTelbezo21AlarmThresholdRequest
                {
                    TargetPort = GetPortLabel(),
                    ID = CurrentAlarmID,
                };

            var res = req.TrySend(Comm.Comm);

            if (res.IsSuccess)
            {
                Threshold = res.Response.Threshold;
                ClearingThreshold = res.Response.ClearingThreshold;
                return true;
            }
            else
            {
                // On a failed read, both thresholds fall back to 0, the constructor default.
                Threshold = 0;
                ClearingThreshold = 0;
                return false;
            }
        }

        #endregion General Methods

        #region Private/Protected Methods

        protected override bool ApplySingleInner()
        {
            // The non-short-circuit & makes sure the threshold step still runs when the state step
            // fails. The result is true only if both steps succeeded.
            bool res = ApplyState() &
                       ApplyThreshold();

            return res;
        }

        protected override bool RevertSingleInner()
        {
            // Here | is used, so both reads are always attempted. The result is true if either of
            // them succeeded.
            bool res = RevertState() |
                       RevertThreshold();

            return res;
        }

        #endregion Private/Protected Methods

        #region Child Classes

        /// <summary>
        /// User-port alarms cover EthPortAutoNegFailure through EthPortCongestion and keep the base
        /// IsThresholdVisible, so only the enable state is ever sent or read for them.
        /// </summary>
        [OnuPortSettings("TELBEZO UNI Port Alarm", OltProductIDs.All,
            OnuProductIDs.All, DevicePortTypes.AllUser, VendorOamTypes.Telbezo)]
        public class UserPortAlarm : OnuTelbezoAlarmTemplateBase
        {
            #region Properties

            public override FirstClassDeviceTemplate FirstClassDevice
            {
                get { return Port.Onu; }
            }

            /// <summary>
            /// The cast throws InvalidCastException if Parent is not an OnuPortTemplate.
            /// </summary>
            public OnuPortTemplate Port
            {
                get { return (OnuPortTemplate)Parent; }
            }

            public TelbezoVersion TelbezoVersion
            {
                // When the ONU reports no TELBEZO version, TelbezoVersion.Telbezo21 is used to build the port
                // label.
                get { return Port.Onu.Info.Info.TelbezoVersion ?? TelbezoVersion.Telbezo21; }
            }

            #endregion Properties

            #region Constructors
            public UserPortAlarm()
                : base(TelbezoOnuAlarmID.EthPortAutoNegFailure, TelbezoOnuAlarmID.EthPortCongestion)
            {
            }

            #endregion Constructors

            #region General Methods

            protected override TelbezoOnuPortLabelBase GetPortLabel()
            {
                // The label comes from the parent port's label and the TELBEZO version, with 2.1
                // used when the ONU reports none.
                return Port.Label.ToTelbezoOnuPortLabel(TelbezoVersion);
            }

            #endregion General Methods
        }

        /// <summary>
        /// PON interface alarms cover PonIfRxPowerHighAlarm through PonIfTempLowWarning, and every
        /// one of them carries thresholds.
        /// </summary>
        [OnuPortSettings("TELBEZO EPON Port Alarm Config", OltProductIDs.All,
            OnuProductIDs.All, DevicePortTypes.Epon, VendorOamTypes.Telbezo)]
        public class PonIfAlarm : OnuTelbezoAlarmTemplateBase
        {
            #region Properties

            public override FirstClassDeviceTemplate FirstClassDevice
            {
                get { return Port.Onu; }
            }

            public OnuPortTemplate Port
            {
                get { return (OnuPortTemplate)Parent; }
            }

            public TelbezoVersion TelbezoVersion
            {
                // Falls back to TelbezoVersion.Telbezo21 when the ONU reports no version, as
                // UserPortAlarm does.
                get { return Port.Onu.Info.Info.TelbezoVersion ?? TelbezoVersion.Telbezo21; }
            }

            #endregion Properties

            #region Constructors
            public PonIfAlarm()
                : base(TelbezoOnuAlarmID.PonIfRxPowerHighAlarm, TelbezoOnuAlarmID.PonIfTempLowWarning)
            {
            }

            #endregion Constructors

            #region General Methods

            public override string GetUnitsForAlarm(TelbezoOnuAlarmID alarmID)
            {
                // Groups the IDs by the measurement their names carry (Rx/Tx power, Tx bias, Vcc,
                // temperature) and returns one fixed display string per group; any other ID gets
                // null.
                if (alarmID == TelbezoOnuAlarmID.PonIfRxPowerLowAlarm || 
                    alarmID == TelbezoOnuAlarmID.PonIfRxPowerHighAlarm || 
                    alarmID == TelbezoOnuAlarmID.PonIfTxPowerLowAlarm || 
                    alarmID == TelbezoOnuAlarmID.PonIfTxPowerHighAlarm ||
                    alarmID == TelbezoOnuAlarmID.PonIfRxPowerLowWarning || 
                    alarmID == TelbezoOnuAlarmID.PonIfRxPowerHighWarning ||
                    alarmID == TelbezoOnuAlarmID.PonIfTxPowerLowWarning ||
                    alarmID == TelbezoOnuAlarmID.PonIfTxPowerHighWarning)
                {
                    return "((0*0.1, 65535*0.1)uW(Micro Watt))";
                }
                else if (alarmID == TelbezoOnuAlarmID.PonIfTxBiasLowAlarm ||
                         alarmID == TelbezoOnuAlarmID.PonIfTxBiasHighAlarm ||
                         alarmID == TelbezoOnuAlarmID.PonIfTxBiasLowWarning ||
                         alarmID == TelbezoOnuAlarmID.PonIfTxBiasHighWarning)
                {
                    return "((0*2, 65535*2)mA(Micro Ampere))";
                }
                else if (alarmID == TelbezoOnuAlarmID.PonIfVccLowAlarm ||
                         alarmID == TelbezoOnuAlarmID.PonIfVccHighAlarm ||
                         alarmID == TelbezoOnuAlarmID.PonIfVccLowWarning ||
                         alarmID == TelbezoOnuAlarmID.PonIfVccHighWarning)
                {
                    return "((0*100, 65535*100)mV(Micro Volt))";
                }
                else if (alarmID == TelbezoOnuAlarmID.PonIfTempLowAlarm ||
                         alarmID == TelbezoOnuAlarmID.PonIfTempHighAlarm ||
                         alarmID == TelbezoOnuAlarmID.PonIfTempLowWarning ||
                         alarmID == TelbezoOnuAlarmID.PonIfTempHighWarning)
                {
                    return "(((0-128)/256, (256-128)/256)℃)";
                }

                return null;
            }

            public override bool IsThresholdVisible(TelbezoOnuAlarmID alarmID)
            {
                // True for every ID, so both the threshold and clearing threshold are sent and
                // read for every PON interface alarm.
                return true;
            }

            #endregion General Methods

            #region Private/Protected Methods

            protected override TelbezoOnuPortLabelBase GetPortLabel()
            {
                return Port.Label.ToTelbezoOnuPortLabel(TelbezoVersion);
            }

            #endregion Private/Protected Methods
        }

        /// <summary>
        /// ONU-level alarms cover OnuEquipmentAlarm through OnuPonIfSwitch and are addressed by the
        /// ONU's MAC instead of a port label.
        /// </summary>
        [OnuSettings("TELBEZO ONU Alarm Config", OltProductIDs.All, 
            OnuProductIDs.All, VendorOamTypes.Telbezo)]
        public class OnuAlarm : OnuTelbezoAlarmTemplateBase
        {
            #region Properties

            public override FirstClassDeviceTemplate FirstClassDevice
            {
                get { return Onu; }
            }

            public OnuTemplate Onu
            {
                // The cast throws InvalidCastException if Parent is not an OnuTemplate.
                get { return (OnuTemplate)Parent; }
            }

            #endregion Properties

            #region Constructors

            public OnuAlarm()
                : base(TelbezoOnuAlarmID.OnuEquipmentAlarm, TelbezoOnuAlarmID.OnuPonIfSwitch)
            {
            }

            #endregion Constructors

            #region General Methods

            public override string GetUnitsForAlarm(TelbezoOnuAlarmID alarmID)
            {
                // Only the temperature pair has unit text, the same string PonIfAlarm uses for its
                // temperature alarms.
                if (alarmID == TelbezoOnuAlarmID.OnuTempLowAlarm ||
                    alarmID == TelbezoOnuAlarmID.OnuTempHighAlarm)
                {
                    return "(((0-128)/256, (256-128)/256)℃)";
                }

                return null;
            }

            public override bool IsThresholdVisible(TelbezoOnuAlarmID alarmID)
            {
                // The three alarms named here (current policy, current algorithm, emergency stop
                // state) are not in the alarm ID list any more; of the ONU alarms it has, only the
                // temperature pair carries thresholds.
                return alarmID == TelbezoOnuAlarmID.OnuTempHighAlarm ||
                       alarmID == TelbezoOnuAlarmID.OnuTempLowAlarm;
            }

            #endregion General Methods

            #region Private/Protected Methods

            /// <summary>
            /// The ONU-level alarm is addressed with a fixed TELBEZO 2.1 label of type Onu, with all
            /// port, slot and label fields set to zero.
            /// </summary>
            protected override TelbezoOnuPortLabelBase GetPortLabel()
            {
                // Only TargetMac varies, taken from the parent ONU; the version is fixed at 2.1
                // even when the ONU reports another one, while the port subclasses use 2.1 only as
                // a fallback.
                return new TelbezoOnuPortLabel21
                {
                    TargetMac = Onu.Mac,
                    Version = TelbezoVersionInfo.Telbezo21,
                    Label = 0,
                    Type = Telbezo21OnuPortType.Reserved,
                    Options = { CascadeSlot = 0 },
                    PortNumber = 0
                };
            }
            #endregion Private/Protected Methods
        }

        #endregion Child Classes
    }
}
