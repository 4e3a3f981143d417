/*
 * Holds the last idle laser power and errored-frame count read for one EPON port of an OLT, along
 * with the ONU entries under that port. RefreshStats sends one statistics request for the port,
 * resetting the error counter as well when Global.AutoClearStats asks for it, and then converts
 * the power to dBm. ClearStats sends only the resets its flags select.
 */
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.PcHostGui.Plugin;
using Utilities;

namespace OpticalMonitoringChartPlugin {
	public class EponPortEntry {
		public OltEntry Olt { get; private set; }
		public ushort PortNumber { get; private set; }
		public List<OnuEntry> Onus { get; private set; }
		public decimal IdlePowerUWatt { get; private set; }
		public decimal? IdlePowerDbm { get; private set; }
		public ulong ErroredFrames { get; private set; }
		public EponPortEntry(OltEntry olt, ushort portNumber) {
			Olt = olt;
			PortNumber = portNumber;
			Onus = new List<OnuEntry>();
		}
		/// <summary>
		/// Any exception from the request is swallowed, so a failed send leaves the stored values
		/// as they were.
		/// </summary>
		public void ClearStats(OltCommunication olt, ClearableStats toClear) {
			try {
				ClearStatsPrivate(olt, toClear);
			} catch { }
		}
		public void RefreshStats(OltCommunication olt) {
			try {
				CollectRawStats(olt, Global.AutoClearStats);
			} catch { }
			// This runs even when collection failed, so dBm is recomputed from the last stored
			// power; a power of zero gives null.
			IdlePowerDbm = Global.UWattToDbm(IdlePowerUWatt);
		}
		private void ClearStatsPrivate(OltCommunication olt, ClearableStats toClear) {
			GetStatisticsRequest pcq = new GetStatisticsRequest(new TaggedOltPortLabel(new PortLabel(Olt.Mac, PortNumber)));
			if((toClear & ClearableStats.EponLifErrorFrames) != 0) {
				pcq.RequestStatIDs.Add(new StatId(new StatElemEponLifRx(StatEponLifRx.ErrPkt), StatFlags.Reset));
			}
			// No request is sent when none of the given flags applies to this port.
			if(pcq.RequestStatIDs.Count > 0) {
				pcq.Send(olt);
			}
		}
		private void CollectRawStats(OltCommunication olt, ClearableStats toClear) {
			GetStatisticsRequest pcq = new GetStatisticsRequest(new TaggedOltPortLabel(new PortLabel(Olt.Mac, PortNumber)));
			pcq.RequestStatIDs.Add(new StatId(new StatElemEponLifRx(StatEponLifRx.LaserIdlePower), StatFlags.None));
			pcq.RequestStatIDs.Add(new StatId(new StatElemEponLifRx(StatEponLifRx.ErrPkt), ((toClear & ClearableStats.EponLifErrorFrames) != 0) ? StatFlags.Reset : StatFlags.None));
			GetStatisticsRequest.SendResult result = pcq.Send(olt);
			// Results are read by position, so they must follow the order of the Add calls; the
			// raw value is in tenths, so 1234 becomes 123.4.
			IdlePowerUWatt = result.Response.ResultStats[0].Value / (decimal)10;
			ErroredFrames = result.Response.ResultStats[1].Value;
		}
	}
}
