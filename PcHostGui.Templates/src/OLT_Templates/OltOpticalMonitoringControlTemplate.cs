/*
 * Reads and writes the optical monitoring control settings of one EPON port. Both directions
 * address the port by turning its label into a tagged label with the OLT's context.
 * RevertSingleInner copies four fields from the device into the properties. ApplySingleInner sends
 * whatever the properties hold at that moment. The run mode is cast between the template's enum
 * and the message enum, so the two must keep matching numeric values.
 */
using System.Windows.Forms;
using OltCommunicationLib;
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.OLT_Templates {
    [OltPortSettings("Optical Monitoring Control", OltProductIDs.All, DevicePortTypes.Epon)]
    public class OltOpticalMonitoringControlTemplate : PortSettingsTemplate {
        public OltOpticalMonitoringConfigTemplate.RunMode NewRunMode {
            get;
            set;
        }

        public Utilities.MacAddress LinkMac {
            get;
            set;
        }

        public uint StartStrobe {
            get;
            set;
        }

        public uint EndStrobe {
            get;
            set;
        }

        /// <summary>
        /// These defaults stay in place until a successful revert replaces them.
        /// </summary>
        public OltOpticalMonitoringControlTemplate() {
            NewRunMode = OltOpticalMonitoringConfigTemplate.RunMode.Off;
            LinkMac = Utilities.MacAddress.Default;
            StartStrobe = 0;
            EndStrobe = 0;
        }

        protected override bool RevertSingleInner() {
            var req = new GetOpticalMonitoringControlRequest {
                Target = Port.Label.ToTaggedLabel(this.FirstClassDevice.Olt.Context)
            };
            GetOpticalMonitoringControlRequest.SendResult res = req.TrySend(this.Comm.Comm);
            // On a failed read the properties keep their previous values.
            if (!res.IsSuccess) {
                return false;
            }
            // The numeric cast maps the message value onto the template enum. A value with no
            // matching member is still stored without error.
            NewRunMode = (OltOpticalMonitoringConfigTemplate.RunMode)res.Response.NewRunMode;
            LinkMac = res.Response.LinkMac;
            StartStrobe = res.Response.StartStrobe;
            EndStrobe = res.Response.EndStrobe;
            return true;
        }

        protected override bool ApplySingleInner() {
            // All four settings go out in one request, so any property not yet set is sent with
            // its default.
            var req = new SetOpticalMonitoringControlRequest {
                Target = Port.Label.ToTaggedLabel(this.FirstClassDevice.Olt.Context),
                LinkMac = LinkMac,
                NewRunMode = (Ixnedex.Host.Messages.Tip.Structures.OltOpticalRunMode)NewRunMode,
                StartStrobe = StartStrobe,
                EndStrobe = EndStrobe
            };
            SetOpticalMonitoringControlRequest.SendResult res = req.TrySend(this.Comm.Comm);
            return res.IsSuccess;
        }
    }
}
