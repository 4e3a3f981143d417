/*
 * Process-wide settings and helpers: thresholds for power comparisons, the set of auto-clear
 * flags, power and distance conversions, and a two-way map between link MAC addresses and numeric
 * stat ids.
 */
using System;
using System.Collections.Generic;
using Utilities;

namespace OpticalMonitoringChartPlugin {
	public static class Global {
		/// <summary>
		/// The static constructor fills in ids 0 to 99, so automatically allocated ids start at
		/// 100.
		/// </summary>
		private static HashSet<ushort> usedLueStats;
		private static Dictionary<ushort, MacAddress> lueStatToLink = new Dictionary<ushort, MacAddress>();
		private static Dictionary<MacAddress, ushort> linkToLueStat = new Dictionary<MacAddress, ushort>();
		public static decimal LargeChangeDbm { get; set; }
		public static decimal BadOnuDiffDbm { get; set; }
		public static ClearableStats AutoClearStats { get; set; }

		static Global() {
			LargeChangeDbm = 5;
			BadOnuDiffDbm = 0.5M;
			AutoClearStats = ClearableStats.None;

			usedLueStats = new HashSet<ushort>();
			for(ushort i = 0; i < 100; i++) {
				usedLueStats.Add(i);
			}
		}
		/// <summary>
		/// The first call for a link allocates a fresh id, and later calls return that same id;
		/// both dictionaries are updated together so they stay in step.
		/// </summary>
		public static ushort GetLueStatForLink(MacAddress link) {
			if(!linkToLueStat.ContainsKey(link)) {
				ushort stat = GetNextLueStat();
				lueStatToLink[stat] = link;
				linkToLueStat[link] = stat;
			}
			return linkToLueStat[link];
		}
		public static MacAddress GetLinkForLueStat(ushort lueStat) {
			return lueStatToLink[lueStat];
		}
		public static void SetLueStatForLink(MacAddress link, ushort lueStat) {
			lueStatToLink[lueStat] = link;
			linkToLueStat[link] = lueStat;
			usedLueStats.Add(lueStat);
		}
		public static bool IsAutoClear(ClearableStats stat) {
			return (AutoClearStats & stat) != 0;
		}
		/// <summary>
		/// Toggles the given flags; if any bit of a multi-flag value is already set, all of its
		/// bits are cleared.
		/// </summary>
		public static void SwapAutoClear(ClearableStats stat) {
			if(IsAutoClear(stat)) {
				AutoClearStats &= ~stat;
			} else {
				AutoClearStats |= stat;
			}
		}
		public static decimal CalculateDistance(ushort rtt) {
			return rtt * 0.0016M;
		}
		public static decimal? UWattToDbm(decimal uwatt) {
			if(uwatt == 0) {
				return null;
			}
			// 1000 µW gives 0 dBm, and 100 µW gives -10 dBm.
			return 10M * (decimal)Math.Log10((double)uwatt / 1000);
		}
		public static decimal? GetDbmDifference(decimal? dbm1, decimal? dbm2) {
			if(dbm1 == null || dbm2 == null) {
				return null;
			}
			// Compares magnitudes, so -20 and -25 give 5, while -3 and 3 give 0.
			return Math.Abs(Math.Abs(dbm1.Value) - Math.Abs(dbm2.Value));
		}
		public static bool DbmsAreVeryClose(decimal? dbm1, decimal? dbm2) {
			decimal? diff = GetDbmDifference(dbm1, dbm2);
			// A null difference fails the comparison, so missing readings are never reported as
			// close.
			return diff < BadOnuDiffDbm && diff != null;
		}
		private static ushort GetNextLueStat() {
			for(ushort i = 0; i <= ushort.MaxValue; i++) {
				if(!usedLueStats.Contains(i)) {
					usedLueStats.Add(i);
					return i;
				}
			}
			throw new InvalidOperationException();
		}
	}
}
