/*
 * Holds per-EPON-port MPCP settings for an OLT: a deregistration timeout plus a gate-timing
 * configuration made of a mode, a last wait delay and a list of per-gate entries. Applying sends
 * two set requests built from the properties, and reverting sends the matching get requests and
 * overwrites the properties with what the device reports. Every request addresses the port by
 * converting its label within the OLT's context, and in each pair the second request is sent even
 * when the first fails.
 */
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.HostLibs;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils;
using Ixnedex.Utils.Internal;
using PcHostGui.Templates.Common_Templates;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltPortSettings("MPCP Params", OltProductIDs.TK3723, DevicePortTypes.Epon)]
    public class OltPortMpcpParamsTemplate : PortSettingsTemplate
    {
        public uint MpcpDeregTimeout { get; set; }

        public Mode GateMode { get; set; }
        public uint LastWaitDelay { get; set; }
        public List<GateInfo> Gates { get; set; }

        public OltPortMpcpParamsTemplate() : base()
        {
            MpcpDeregTimeout = 0;

            GateMode = Mode.Ixnedex;
            LastWaitDelay = 0;
            Gates = new List<GateInfo>();
        }

        /// <summary>
        /// Both requests are always sent, and the result is false only when both fail, because a
        /// successful deregistration update returns true whatever the gate-timing outcome.
        /// </summary>
        protected override bool ApplySingleInner()
        {
            bool deregSuccess = ApplyDeregTimeout();
            bool gateTimingSuccess = ApplyGateTiming();

            if (!deregSuccess)
            {
                return gateTimingSuccess;
            }

            return true;
        }

        /// <summary>
        /// Combines results the same way as applying, so it is false only when both reads fail; a
        /// failed read leaves its own properties unchanged.
        /// </summary>
        protected override bool RevertSingleInner()
        {
            bool deregSuccess = RevertDeregTimeout();
            bool gateTimingSuccess = RevertGateTiming();

            if (!deregSuccess)
            {
                return gateTimingSuccess;
            }

            return true;
        }

        private bool ApplyDeregTimeout()
        {
            var request = new SetMpcpDeregistrationTimeoutRequest
            {
                Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context),
                WaitTime = MpcpDeregTimeout
            };

            return request.TrySend(Comm.Comm).IsSuccess;
        }

        private bool RevertDeregTimeout()
        {
            var request = new GetMpcpDeregistrationTimeoutRequest
            {
                Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context)
            };

            GetMpcpDeregistrationTimeoutRequest.SendResult result = request.TrySend(Comm.Comm);
            if (!result.IsSuccess)
            {
                return false;
            }
                
            // The property is overwritten only after a successful read, so the previous value
            // survives a failure.
            MpcpDeregTimeout = result.Response.WaitTime;
            return true;
        }

        private bool ApplyGateTiming()
        {
            // The gate mode is cast through int, so Mode values must keep the same numbers as
            // MpcpRegGateMode for the device to receive the intended mode.
            var request = new SetOltMpcpRegistrationGateModeRequest
            {
                Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context),
                GateMode = (MpcpRegGateMode)((int)GateMode),
                LastDelayUs = LastWaitDelay
            };

            // Each GateInfo becomes one device entry in list order; ForceReport true maps to the
            // ForceReport flag and false to no flags.
            foreach (GateInfo gate in Gates)
            {
                request.Gates.Add(new MpcpGateInfo
                    {
                        Flags = (gate.ForceReport == true) ? MpcpRegGateFlag.ForceReport : MpcpRegGateFlag.None,
                        UsDelayBefore = gate.Delay
                    });
            }

            return request.TrySend(Comm.Comm).IsSuccess;
        }

        private bool RevertGateTiming()
        {
            var request = new GetOltMpcpRegistrationGateModeRequest
            {
                Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context)
            };

            GetOltMpcpRegistrationGateModeRequest.SendResult result = request.TrySend(Comm.Comm);
            if (!result.IsSuccess)
            {
                return false;
            }


            GateMode = (Mode)result.Response.GateMode;
            LastWaitDelay = result.Response.LastDelayUs;

            // Clearing first makes the list mirror the device exactly instead of appending to
            // entries left from an earlier apply or revert.
            Gates.Clear();
            foreach (MpcpGateInfo gate in result.Response.Gates)
            { 
                // ForceReport is true whenever the ForceReport bit is set in the flags byte,
                // whatever the other bits hold.
                Gates.Add(new GateInfo
                    {
                        Delay = gate.UsDelayBefore,
                        ForceReport = ((((byte)gate.Flags & (byte)MpcpRegGateFlag.ForceReport)) == 0) ? false : true
                    });
            }

            return true;
        }

        public enum Mode
        {
            Ixnedex = 0x00,
            Custom = 0x01
        }

        public class GateInfo : Utilities.ExtensibleObject.ExtensibleObject
        {
            public uint Delay { get; set; }
            public bool ForceReport { get; set; }

            public GateInfo()
            {
                Delay = 0;
                // New gates default to zero delay with force-report on.
                ForceReport = true;
            }               
        }
    }    
}
