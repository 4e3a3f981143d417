/*
 * Holds the OLT's legacy PPPoE parameters and transfers them to and from the device with one
 * request each way, neither of which carries a port label. ApplySingleInner packs all eight
 * properties into a set request. RevertSingleInner copies every field of a successful get response
 * back into the properties. The mode flags are cast between PppoeParamsModes and the protocol's
 * mode type in both directions.
 */
#region Auto-generated custom imports
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities;
using System;
#endregion

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("Legacy PPPoE Params", OltProductIDs.All, IsLegacyFeature = true)]
    public class OltLegacyPppoeParamsTemplate : OltSettingsTemplate
    {
        #region Properties

        public PppoeParamsModes ModeBits { get; set; }

        public ushort MaxNumLearnedMacs { get; set; }

        public ushort MinGuaranteedClientMacs { get; set; }

        public ushort MaxSessionsPerClient { get; set; }

        public ushort TimerInterval { get; set; }

        public ushort RespTimerTicks { get; set; }

        public uint SessionTimeout { get; set; }

        public ushort PppoePlusTagType { get; set; }

        #endregion Properties

        #region Constructors

        public OltLegacyPppoeParamsTemplate()
        {
            ModeBits = PppoeParamsModes.None;
            MaxNumLearnedMacs = 0;
            MinGuaranteedClientMacs = 0;
            MaxSessionsPerClient = 1;
            TimerInterval = 1;
            RespTimerTicks = 1;
            SessionTimeout = 0;
            PppoePlusTagType = 0;
        }

        #endregion Constructors

        #region Private/Protected Methods

        protected override bool ApplySingleInner()
        {
            // ModeBits is cast through ushort, so each flag keeps its bit position in Mode; for
            // example, SnoopingEnable | PppoePlusEnable is 1 + 8 = 9 and is sent as 9.
            var req = new SetPppoeParametersLegacyRequest
            {
                Mode = (OltLegacyPppoeMode)(ushort)ModeBits,
                MaxLearnedMacs = MaxNumLearnedMacs,
                MinGuaranteedMacs = MinGuaranteedClientMacs,
                MaxSessionsPerClient = MaxSessionsPerClient,
                TimerInterval = TimerInterval,
                RespTimerTicks = RespTimerTicks,
                SessionTimeout = SessionTimeout,
                PppoePlusTagType = PppoePlusTagType
            };

            var res = req.TrySend(Comm.Comm);

            return res.IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var req = new GetPppoeParametersLegacyRequest();

            var res = req.TrySend(Comm.Comm);

            // On a failed read every property keeps its earlier value.
            if (!res.IsSuccess)
            {
                return false;
            }
            else
            {
                // The cast reverses the one in ApplySingleInner, so a device mode of 6 reads back
                // as SendPadtToServerOnTimeout | SendPadtToClientOnTimeout.
                ModeBits = (PppoeParamsModes)res.Response.Mode;
                MaxNumLearnedMacs = res.Response.MaxLearnedMacs;
                MinGuaranteedClientMacs = res.Response.MinGuaranteedMacs;
                MaxSessionsPerClient = res.Response.MaxSessionsPerClient;
                TimerInterval = res.Response.TimerInterval;
                RespTimerTicks = res.Response.RespTimerTicks;
                SessionTimeout = res.Response.SessionTimeout;
                PppoePlusTagType = res.Response.PppoePlusTagType;
            }
            return true;
        }

        #endregion Private/Protected Methods

        #region Child Classes

        /// <summary>
        /// Each member is a distinct power of two, so modes can be combined freely; None (0) means
        /// every mode is off.
        /// </summary>
        [Flags]
        public enum PppoeParamsModes
        {
            None = 0,
            SnoopingEnable = 1,
            SendPadtToServerOnTimeout = 2,
            SendPadtToClientOnTimeout = 4,
            PppoePlusEnable = 8
        }

        #endregion Child Classes
    }
}
