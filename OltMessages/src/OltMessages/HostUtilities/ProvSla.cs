/*
 * Static helpers that provision SLA, DBA and shaper settings on the OLT. Each helper builds one
 * request message, fills in its key (link MAC, queue label or port label), selects Get, Set or
 * Delete, logs the packed message through Status and sends it with SendMsg. Get helpers read the
 * request's own fields back after SendMsg and copy them into a Utility result object, so they log
 * after sending. Set and Delete helpers log before sending. The Defaults region holds the fallback
 * values, and the minimum-shaper defaults reuse the disable values.
 */
namespace OltMessages.HostUtilities {
	using OltMessages;
	using Utilities;

	using System;
	using System.Collections.Generic;

	public class ProvSla : ProvBase {

		/// <summary>
		/// Adds the prefix "ProvSla: " to every log line from this class, then hands it to the
		/// inherited Debug.
		/// </summary>
		private static void Status(string s) { Debug("ProvSla: " + s); }

		#region Defaults

		/// <summary>
		/// The minimum-shaper defaults return the DisableValue properties below: bandwidth 0, burst
		/// 0xFFFF, level 0xFF and tokens 0xFFFF.
		/// </summary>
		public static uint DefaultMinBandwidth {
			get { return DisableValueMinBandwidth; }
		}
		public static ushort DefaultMinBurstSize {
			get { return DisableValueBurstSize; }
		}
		public static byte DefaultMinSchedLevel {
			get { return DisableValueSchedulerLevel; }
		}
		public static ushort DefaultMinSchedToken {
			get { return DisableValueTokens; }
		}

		/// <summary>
		/// The maximum-shaper defaults use fixed numbers, with separate link and queue values:
		/// burst 255 for a link and 100 for a queue, tokens 4 for a link and 2 for a queue.
		/// </summary>
		public static uint DefaultMaxBandwidth {
			get { return 100000; }
		}
		public static ushort DefaultMaxBurstSizeQueue {
			get { return DefaultValidBurstSize; }
		}
		public static ushort DefaultMaxBurstSizeLink {
			get { return DefaultValueLinkBurstSize; }
		}
		public static byte DefaultMaxSchedLevel {
			get { return 2; }
		}
		public static ushort DefaultMaxSchedTokenLink {
			get { return DefaultValidLinkTokens; }
		}
		public static ushort DefaultMaxSchedTokenQueue {
			get { return DefaultValidQueueTokens; }
		}
		public static byte DefaultForceReport {
			get { return 1; }
		}
		public static byte DefaultPollingLevel {
			// Reads ManagementOlt.OltInfo on every call, so the result follows the current chip.
			// Chip id 14115 gives polling level 2; any other id gives 0.
			get {
				if (ManagementOlt.OltInfo.chipId == 14115)
					return 0x2;
				else
					return 0x0;
			}
		}
		public static uint DefaultTdmRate {
			get { return 0; }
		}
		public static uint DefaultTdmGrantLength {
			get { return 0; }
		}

		/// <summary>
		/// Each array getter builds a new array, so a caller may change the result without
		/// affecting later defaults. Here there are seven levels, all 16.
		/// </summary>
		public static ushort[] DefaultDbaDropdownWeights {
			get { return new ushort[] { 16, 16, 16, 16, 16, 16, 16 }; }
		}

		/// <summary>
		/// Eight levels, matching the eight elements SetDbaPollingRate reads.
		/// </summary>
		public static ushort[] DefaultDbaPollingRate {
			get { return new ushort[] { 15, 30, 60, 60, 60, 60, 60, 60 }; }
		}

		public static ushort[] DefaultShaperDropdownWeights {
			get {
				// Seven entries, the count SetShaperDropdownWeights reads.
				return new ushort[7]; // answer all zeroes
			}
		}
		

		//=================================================================
		//  Invalid values
		//=================================================================

		public static ushort DefaultValueLinkBurstSize {
			get { return 255; }
		}

		public static ushort DefaultValidBurstSize {
			get { return 100; }
		}

		public static ushort DefaultValidLinkTokens {
			get { return 4; }
		}

		public static ushort DefaultValidQueueTokens {
			get { return 2; }
		}
		public static uint DisableValueMinBandwidth {
			get { return 0; }
		}

		/// <summary>
		/// 0xFFFF and 0xFF are the largest ushort and byte values.
		/// </summary>
		public static ushort DisableValueBurstSize {
			get { return 0xFFFF; }
		}
		public static byte DisableValueSchedulerLevel {
			get { return 0xFF; }
		}
		public static ushort DisableValueTokens {
			get { return 0xFFFF; }
		}

		public static byte TdmValueForceReport {
			get { return 0; }
		}

		public static byte TdmValuePollingLevel {
			get { return 0; }
		}


		#endregion

		#region Link-specific


		/// <summary>
		/// Sends a Get for one link and flattens the reply. The nested minShaper, maxShaper and
		/// oltDba fields are copied into one UtilityLinkSla, and the DBA flags are cast back to a
		/// byte to match SetLinkSla's forceReport parameter.
		/// </summary>
		public static UtilityLinkSla GetLinkSla(MacAddress link) {
			HostIfLinkSla request = new HostIfLinkSla();
			request.link = link;
			request.SetToGetMessage();
			SendMsg(request);

			Status("Get Link SLA:\n" + request.MessageData());

			return new UtilityLinkSla {
				Link = request.link,
				MinBandwidth = request.minShaper.bandwidth, MinBurstSize = request.minShaper.burstSize,
				MinSchedulerLevel = request.minShaper.schedulerLevel, MinTokens = request.minShaper.weight,
				MaxBandwidth = request.maxShaper.bandwidth, MaxBurstSize = request.maxShaper.burstSize,
				MaxSchedulerLevel = request.maxShaper.schedulerLevel, MaxTokens = request.maxShaper.weight,
				ForceReport = (byte)request.oltDba.flags, PollingLevel = request.oltDba.pollingLevel,
				TdmRate = request.oltDba.tdmRate, TdmGrantLength = request.oltDba.tdmGrantLength 
			};
		}

		/// <summary>
		/// Packs the flat arguments into two LinkSlaShaper objects and one LinkSlaOltDba, the
		/// reverse of GetLinkSla. forceReport is cast to SlaDbaFlags without any check, so any byte
		/// value passes through.
		/// </summary>
		public static void SetLinkSla(MacAddress link, uint minBandwidth, ushort minBurstSize, byte minSchedulerLevel,
			ushort minTokens,
			uint maxBandwidth, ushort maxBurstSize, byte maxSchedulerLevel, ushort maxTokens,
			byte forceReport, byte pollingLevel, uint tdmRate, uint tdmGrantLength) {
			HostIfLinkSla request = new HostIfLinkSla();
			request.link = link;
			request.SetToSetMessage();
			request.minShaper = new LinkSlaShaper(minBandwidth, minBurstSize, minSchedulerLevel, minTokens);
			request.maxShaper = new LinkSlaShaper(maxBandwidth, maxBurstSize, maxSchedulerLevel, maxTokens);
			// The last DBA argument is derived as half the smaller token count, using integer
			// division. With the default minTokens 0xFFFF and maxTokens 4, Math.Min gives 4 and
			// the result is 2; with minTokens 3 and maxTokens 4 the result is 1.
			request.oltDba = new LinkSlaOltDba((SlaDbaFlags)forceReport, pollingLevel, tdmRate, tdmGrantLength,
				(ushort)(Math.Min(minTokens, maxTokens) / 2));
			Status("Set Link SLA:\n" + request.MessageData());
			SendMsg(request);
		}

		/// <summary>
		/// Fills in only the link before choosing the delete form; no SLA values are set.
		/// </summary>
		public static void DeleteLinkSla(MacAddress link) {
			HostIfLinkSla request = new HostIfLinkSla();
			request.link = link;
			request.SetToDeleteMessage();

			Status("Deleting Link SLA:" + request.MessageData());
			SendMsg(request);
		}

		#endregion

		#region Queue-Specific

		/// <summary>
		/// Queue SLA values sit directly on HostIfQueueSla rather than in nested shaper objects, so
		/// each argument is copied across one to one.
		/// </summary>
		public static void SetQueueSla(LabelOltQueue target, uint minBandwidth, ushort minBurstSize, byte minSchedulerLevel,
			ushort minTokens,
			uint maxBandwidth, ushort maxBurstSize, byte maxSchedulerLevel, ushort maxTokens) {
			HostIfQueueSla request = new HostIfQueueSla();
			request.target = target;
			request.minBandwidth = minBandwidth;
			request.minBurstSize = minBurstSize;
			request.minSchedulerLevel = minSchedulerLevel;
			request.minTokens = minTokens;
			request.maxBandwidth = maxBandwidth;
			request.maxBurstSize = maxBurstSize;
			request.maxSchedulerLevel = maxSchedulerLevel;
			request.maxTokens = maxTokens;
			request.SetToSetMessage();

			Status("Set Queue SLA:\n" + request.MessageData());

			SendMsg(request);
		}

		/// <summary>
		/// Copies the reply fields straight into UtilityQueueSla, including the target as returned.
		/// </summary>
		public static UtilityQueueSla GetQueueSla(LabelOltQueue target) {
			HostIfQueueSla request = new HostIfQueueSla();
			request.target = target;
			request.SetToGetMessage();
			SendMsg(request);

			Status("Get Queue SLA:\n" + request.MessageData());

			return new UtilityQueueSla {
				Target = request.target, MinBandwidth = request.minBandwidth, MinBurstSize = request.minBurstSize,
				MinSchedulerLevel = request.minSchedulerLevel, MinTokens = request.minTokens,
				MaxBandwidth = request.maxBandwidth, MaxBurstSize = request.maxBurstSize,
				MaxSchedulerLevel = request.maxSchedulerLevel, MaxTokens = request.maxTokens
			};
		}

		/// <summary>
		/// Sends only the queue label, in the delete form.
		/// </summary>
		public static void DeleteQueueSla(LabelOltQueue target) {
			HostIfQueueSla request = new HostIfQueueSla();
			request.target = target;
			request.SetToDeleteMessage();

			Status("Deleting Queue Sla: " + request.MessageData());
			SendMsg(request);
		}

		#endregion

		#region DBA and Port

		/// <summary>
		/// Sets one port's total bandwidth and burst through a new AggregateBandwidth. The
		/// request's per-priority fields are not touched, and neither aggregate helper writes a log
		/// line.
		/// </summary>
		public static void SetAggregateBandwidth(PortLabel oltPortLabel, uint aggBandwidth, ushort maxBurstSize) {
			HostIfBandwidthAggregate request = new HostIfBandwidthAggregate();
			request.oltPort = oltPortLabel;
			request.SetToSetMessage();
			AggregateBandwidth bw = new AggregateBandwidth();
			bw.aggregateBandwidth = aggBandwidth;
			bw.maxBurstSize = maxBurstSize;

			request.totalBandwidth = bw;
			SendMsg(request);
		}

		/// <summary>
		/// priorityCount is the array length cast to byte, so more than 255 entries wrap (256 gives
		/// 0), and a null array throws at Length. The array is stored as given, not copied.
		/// </summary>
		public static void SetAggBandwidthByPriorities(PortLabel oltPortLabel, uint aggBandwidth, ushort maxBurstSize,
			AggregateBandwidth[] aggBwPerPri) {
			HostIfBandwidthAggregate request = new HostIfBandwidthAggregate();
			request.oltPort = oltPortLabel;
			request.SetToSetMessage();
			AggregateBandwidth bw = new AggregateBandwidth();
			bw.aggregateBandwidth = aggBandwidth;
			bw.maxBurstSize = maxBurstSize;

			request.totalBandwidth = bw;

			request.priorityCount = (byte)aggBwPerPri.Length;
			request.perPriBandwidth = aggBwPerPri;
			SendMsg(request);
		}

		/// <summary>
		/// Stores the params array as given, with no length check. For example, passing
		/// DefaultDbaDropdownWeights sends seven levels.
		/// </summary>
		public static void SetDbaDropdownWeights(PortLabel oltEponPort, params ushort[] weightPerLevel) {
			HostIfDbaDropdownWeights request = new HostIfDbaDropdownWeights();
			request.oltEpon = oltEponPort;
			request.level = weightPerLevel;
			request.SetToSetMessage();

			Status("Set DbaDropdownWeights:\n" + request.MessageData());

			SendMsg(request);
		}

		/// <summary>
		/// Returns the reply's level array as it is stored on the request.
		/// </summary>
		public static UtilityDbaDropdownWeights GetDbaDropdownWeights(PortLabel oltEponPort) {
			HostIfDbaDropdownWeights request = new HostIfDbaDropdownWeights();
			request.oltEpon = oltEponPort;
			request.SetToGetMessage();
			SendMsg(request);

			Status("Get DbaDropDownWeights:\n" + request.MessageData());

			return new UtilityDbaDropdownWeights() { OltEponPort = request.oltEpon, Levels = request.level };
		}

		/// <summary>
		/// Reads exactly levels[0] through levels[7]. Fewer than eight values throws
		/// IndexOutOfRangeException, and any extra values are ignored.
		/// </summary>
		public static void SetDbaPollingRate(PortLabel oltEponPort, params ushort[] levels) {
			HostIfDbaPollingRateHighResolution request = new HostIfDbaPollingRateHighResolution();
			request.oltEpon = oltEponPort;
			request.level0 = levels[0];
			request.level1 = levels[1];
			request.level2 = levels[2];
			request.level3 = levels[3];
			request.level4 = levels[4];
			request.level5 = levels[5];
			request.level6 = levels[6];
			request.level7 = levels[7];
			request.SetToSetMessage();

			Status("Set DbaPollingRate:\n" + request.MessageData());
			SendMsg(request);
		}

		/// <summary>
		/// Rebuilds an eight-element array from level0 to level7, in the same order
		/// SetDbaPollingRate writes them.
		/// </summary>
		public static UtilityDbaPollingRate GetDbaPollingRate(PortLabel oltEponPort) {
			HostIfDbaPollingRateHighResolution request = new HostIfDbaPollingRateHighResolution();
			request.oltEpon = oltEponPort;
			request.SetToGetMessage();
			SendMsg(request);

			Status("Get DbaPollingRate:\n" + request.MessageData());

			var returnsLikeThis = new UtilityDbaPollingRate();

			returnsLikeThis.OltEponPort = request.oltEpon;
			ushort[] xxx = new ushort[] {request.level0, request.level1,
					request.level2, request.level3, request.level4, request.level5,
					request.level6,request.level7};
			returnsLikeThis.Levels = xxx;

			return returnsLikeThis;
		}

		/// <summary>
		/// Collects the seven DropDownLevel fields into Levels, with index 0 holding
		/// DropDownLevel1.
		/// </summary>
		public static UtilityShaperDropdownWeights GetShaperDropdownWeights(PortLabel oltPort) {
			HostIfShaperDropDownWeights request = new HostIfShaperDropDownWeights();
			request.oltPort = oltPort;
			request.SetToGetMessage();
			SendMsg(request);

			Status("Get Shaper Dropdown Weight:\n" + request.MessageData());

			UtilityShaperDropdownWeights returnsLikeThis = new UtilityShaperDropdownWeights();
			returnsLikeThis.OltPort = request.oltPort;
			returnsLikeThis.Levels = new ushort[] {request.DropDownLevel1, request.DropDownLevel2,
					request.DropDownLevel3, request.DropDownLevel4, request.DropDownLevel5,
					request.DropDownLevel6, request.DropDownLevel7};

			return returnsLikeThis;
		}

		/// <summary>
		/// Needs at least seven weights: index 0 goes to DropDownLevel1 and so on. A shorter array
		/// throws IndexOutOfRangeException and extra entries are ignored. Unlike the DBA setter,
		/// this one takes no params array.
		/// </summary>
		public static void SetShaperDropdownWeights(PortLabel oltPort, ushort[] weightPerLevel) {
			HostIfShaperDropDownWeights request = new HostIfShaperDropDownWeights();
			request.oltPort = oltPort;
			request.DropDownLevel1 = weightPerLevel[0];
			request.DropDownLevel2 = weightPerLevel[1];
			request.DropDownLevel3 = weightPerLevel[2];
			request.DropDownLevel4 = weightPerLevel[3];
			request.DropDownLevel5 = weightPerLevel[4];
			request.DropDownLevel6 = weightPerLevel[5];
			request.DropDownLevel7 = weightPerLevel[6];
			request.SetToSetMessage();

			Status("Set Shaper DropdownWeights:\n" + request.MessageData());

			SendMsg(request);
		}
		#endregion
	}
}
