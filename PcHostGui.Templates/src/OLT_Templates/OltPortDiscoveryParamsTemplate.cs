/*
 * Holds the discovery processes configured for one EPON port of the OLT, each wrapping a
 * DiscoveryProcess message structure. Apply sends the wrapped values of the whole list in one
 * request addressed to the port's label. Revert reads them back and rebuilds the list.
 * DiscoveryProcessCount lets a caller grow or shrink the list directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;
using System.Windows.Forms;
using PcHostGui.Templates.Common_Templates;
using System.Drawing.Design;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltPortSettings("Discovery Params", OltProductIDs.All, DevicePortTypes.Epon)]
    public class OltPortDiscoveryParamsTemplate : PortSettingsTemplate
    {
        public List<OltPortDiscoveryProcess> DiscoveryProcesses { get; set; }

        /// <summary>
        /// Setting the count adds default processes at the end, or removes them from the end, until
        /// the length matches; e.g. going from 2 to 4 appends two new processes, and going from 4
        /// to 1 drops the last three.
        /// </summary>
        public int DiscoveryProcessCount
        {
            get { return DiscoveryProcesses.Count; }
            set
            {
                while (DiscoveryProcesses.Count < value)
                {
                    DiscoveryProcesses.Add(new OltPortDiscoveryProcess());
                }
                while (DiscoveryProcesses.Count > value)
                {
                    DiscoveryProcesses.RemoveAt(DiscoveryProcesses.Count - 1);
                }
            }
        }

        public OltPortDiscoveryParamsTemplate()
        {
            DiscoveryProcesses = new List<OltPortDiscoveryProcess>();
        }

        /// <summary>
        /// Each property reads or writes the matching field of the wrapped Value directly.
        /// </summary>
        public class OltPortDiscoveryProcess : ExtensibleObjectAdapter<DiscoveryProcess>
        {
            public ushort Period
            {
                get { return Value.Period; }
                set { Value.Period = value; }
            }

            public uint GrantLength
            {
                get { return Value.GrantLength; }
                set { Value.GrantLength = value; }
            }

            public EponSpeeds DownSpeed
            {
                get { return Value.DownSpeed; }
                set { Value.DownSpeed = value; }
            }

            public EponSpeeds UpSpeed
            {
                get { return Value.UpSpeed; }
                set { Value.UpSpeed = value; }
            }


            public OltPortDiscoveryProcess()
            {
            }

            /// <summary>
            /// Wraps a structure that came from the device; revert builds the list with this
            /// constructor.
            /// </summary>
            public OltPortDiscoveryProcess(DiscoveryProcess orig)
                : base(orig)
            {
            }
        }

        protected override bool ApplySingleInner()
        {
            // The port label is converted with the OLT's context, and the request receives the
            // wrapped Value objects rather than the adapters.
            var req = new SetDiscoveryParametersV2Request(Port.Label.ToPortLabel(FirstClassDevice.Olt.Context), DiscoveryProcesses.Select(d => d.Value));

            return req.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var req = new GetDiscoveryParametersV2Request(Port.Label.ToPortLabel(FirstClassDevice.Olt.Context));
            var ret = req.TrySend(Comm.Comm);

            if (ret.IsSuccess)
            {
                // The list is replaced only after a successful read; on failure the current
                // processes remain.
                DiscoveryProcesses.Clear();
                DiscoveryProcesses.AddRange(
                    ret.Response.DiscoveryProcesses.Select(d => new OltPortDiscoveryProcess(d)));
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
