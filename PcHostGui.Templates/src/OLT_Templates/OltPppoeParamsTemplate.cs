/*
 * Reads and writes the OLT-wide PPPoE parameters as one block. Apply copies all seven properties
 * into a single set request, and revert copies all seven fields of the get response back. The mode
 * flags travel as a 16-bit value, so flag combinations pass through unchanged. Apply does not read
 * first, so an apply before any revert sends the constructor defaults.
 */
using System;
using System.Windows.Forms;
using OltCommunicationLib;
using PcHostGui.Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("PPPoE Params", OltProductIDs.All)]
    public class OltPppoeParamsTemplate : OltSettingsTemplate
    {
        /// <summary>
        /// Flags combine by OR. For example, PppoeSnooping plus SendPadtToClient is 0x0011, which
        /// apply sends as that raw 16-bit mode.
        /// </summary>
        [Flags]
        public enum PppoeModes
        {
            None = 0x0000,
            PppoeSnooping = 0x0001,
            PppoeAutoReport = 0x0002,
            SendPadtToServer = 0x0008,
            SendPadtToClient = 0x0010,
            PppoePlus = 0x0020,
        }

        public PppoeModes ModeBits { get; set; }
        public UInt16 MaxNumLearnedMacs { get; set; }
        public UInt16 MaxSessionsPerClient { get; set; }
        public byte TimerInterval { get; set; }
        public byte ServerRespTimeout { get; set; }
        public UInt32 SessionTimeout { get; set; }
        public UInt16 PppoePlusTagType { get; set; }

        public OltPppoeParamsTemplate()
            : base()
        {
            ModeBits = PppoeModes.None;
            MaxNumLearnedMacs = 0;
            // These are the values sent if apply runs before any read: one session per client, a
            // timer and server response timeout of 1, no modes, and 0 for the rest.
            MaxSessionsPerClient = 1;
            TimerInterval = 1;
            ServerRespTimeout = 1;
            SessionTimeout = 0;
            PppoePlusTagType = 0;
        }

        protected override bool ApplySingleInner()
        {
            SetPppoeParametersRequest request =
                new SetPppoeParametersRequest();
            request.Mode = (OltPppoeMode)((UInt16)ModeBits);
            request.MaxLearnedMacs = MaxNumLearnedMacs;
            request.MaxSessionsPerClient = MaxSessionsPerClient;
            request.TimerInterval = TimerInterval;
            request.ServerRespTimeout = ServerRespTimeout;
            request.SessionTimeout = SessionTimeout;
            request.PppoePlusTagType = PppoePlusTagType;
            SendRawMessageResponse sr = request.TrySend(Comm.Comm);
            return sr.IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            GetPppoeParametersRequest request =
                new GetPppoeParametersRequest();
            GetPppoeParametersRequest.SendResult result = request.TrySend(Comm.Comm);
            if (!result.IsSuccess)
                return false;

            // The cast back keeps every bit of the response mode, including bits that have no
            // named flag here.
            ModeBits = (PppoeModes)result.Response.Mode;
            MaxNumLearnedMacs = result.Response.MaxLearnedMacs;
            MaxSessionsPerClient = result.Response.MaxSessionsPerClient;
            TimerInterval = result.Response.TimerInterval;
            ServerRespTimeout = result.Response.ServerRespTimeout;
            SessionTimeout = result.Response.SessionTimeout;
            PppoePlusTagType = result.Response.PppoePlusTagType;

            return true;
        }
    }
}
