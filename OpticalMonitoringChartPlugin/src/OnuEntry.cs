/*
 * Tracks one ONU under an EPON port: its link information, its received laser power as both a
 * baseline and the latest reading, and its line-code error count. RefreshStats sends one
 * statistics request addressed to the ONU, resetting the error counter as well when
 * Global.AutoClearStats asks for it. It can also copy the new reading into the baseline.
 * RxPowerHasChangedALot then compares the baseline and current dBm against Global.LargeChangeDbm.
 * The remaining methods send a counter reset or a laser shutdown through the given
 * OltCommunication.
 */
using System;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.PcHostGui.Plugin;
using Utilities;

namespace OpticalMonitoringChartPlugin {
	public class OnuEntry {
		public EponPortEntry Epon { get; private set; }
		public MacAddress Mac { get; private set; }
		public LinkInformationBase OnuInfo { get; private set; }
		public List<LinkEntry> Links { get; private set; }
		public decimal RxPowerInitialUWatt { get; private set; }
		public decimal RxPowerCurrentUWatt { get; private set; }
		public decimal? RxPowerInitialDbm { get; private set; }
		public decimal? RxPowerCurrentDbm { get; private set; }
		public ulong LineCodeErrors { get; private set; }

		public decimal DistanceFromOlt {
			get { return Global.CalculateDistance(OnuInfo.InfoFromOlt.Rtt); }
		}
		/// <summary>
		/// False when either reading is null; otherwise true only when the gap in magnitude exceeds
		/// the threshold, as with -20 and -26 dBm against the default of 5.
		/// </summary>
		public bool RxPowerHasChangedALot {
			get {
				decimal? diff = Global.GetDbmDifference(RxPowerInitialDbm, RxPowerCurrentDbm);
				return diff.HasValue && diff.Value > Global.LargeChangeDbm;
			}
		}
		public OnuEntry(EponPortEntry epon, MacAddress mac, LinkInformationBase info) {
			Epon = epon;
			Mac = mac;
			OnuInfo = info;
			Links = new List<LinkEntry>();
		}
		public void ClearAllOnuStats(OltCommunication olt) {
			ResetAllOnuStatisticCountersRequest pcq = new ResetAllOnuStatisticCountersRequest(Mac);
			pcq.Send(olt);
		}
		public void ClearStats(OltCommunication olt, ClearableStats toClear) {
			try {
				ClearStatsPrivate(olt, toClear);
			} catch { }
		}
		public void RefreshStats(OltCommunication olt, bool updateInitial) {
			try {
				CollectRawStats(olt, Global.AutoClearStats);
			} catch { }
			RxPowerCurrentDbm = Global.UWattToDbm(RxPowerCurrentUWatt);
			// Passing true makes the reading just taken the new baseline, so the large-change test
			// is measured from this reading.
			if(updateInitial) {
				RxPowerInitialUWatt = RxPowerCurrentUWatt;
				RxPowerInitialDbm = RxPowerCurrentDbm;
			}
		}
		public void SendLaserOff(OltCommunication olt, TimeSpan? time) {
			// A null time sends 0xFFFF; otherwise the whole seconds are cast to ushort.
			ShutdownOnuLaserRequest removed = new ShutdownOnuLaserRequest() {
				OltEponPort = new PortLabel(Epon.Olt.Mac, Epon.PortNumber),
				OnuMac = this.Mac,
				ShutdownTime = time == null ? (ushort)0xFFFF : (ushort)time.Value.TotalSeconds
			};
			removed.Send(olt);
		}
		public int GetDisplayIndex() {
			// Returns -1 if this entry is no longer in its port's list.
			return Epon.Onus.IndexOf(this);
		}
		private void ClearStatsPrivate(OltCommunication olt, ClearableStats toClear) {
			GetStatisticsRequest pcq = new GetStatisticsRequest(new TaggedOnuPortLabel(new PortLabel(Mac, 0)));
			if((toClear & ClearableStats.OnuEponRxLineCodeErrors) != 0) {
				pcq.RequestStatIDs.Add(new StatId(new StatElemOnuEponRx(StatOnuEponRx.LineCodeErr), StatFlags.Reset));
			}
			if(pcq.RequestStatIDs.Count > 0) {
				pcq.Send(olt);
			}
		}
		private void CollectRawStats(OltCommunication olt, ClearableStats toClear) {
			GetStatisticsRequest pcq = new GetStatisticsRequest(new TaggedOnuPortLabel(new PortLabel(Mac, 0)));
			pcq.RequestStatIDs.Add(new StatId(new StatElemOnuEponRx(StatOnuEponRx.LaserPower), StatFlags.None));
			pcq.RequestStatIDs.Add(new StatId(new StatElemOnuEponTx(StatOnuEponTx.Frames), StatFlags.None));
			pcq.RequestStatIDs.Add(new StatId(new StatElemOnuEponRx(StatOnuEponRx.LineCodeErr), ((toClear & ClearableStats.OnuEponRxLineCodeErrors) != 0) ? StatFlags.Reset : StatFlags.None));
			GetStatisticsRequest.SendResult result = pcq.Send(olt);
			// Results are indexed in request order: index 0 is laser power in tenths and index 2
			// is line-code errors, so the three Add calls must keep this order.
			RxPowerCurrentUWatt = result.Response.ResultStats[0].Value / (decimal)10;
			LineCodeErrors = result.Response.ResultStats[2].Value;
		}
	}
}
