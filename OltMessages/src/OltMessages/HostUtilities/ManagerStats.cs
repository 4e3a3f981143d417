/*
 * Requests statistics and statistics alarms from an OLT and keeps the results in memory, keyed by
 * the TaggedLabel of the entity they describe. RefreshStats builds a HostIfStatisticsReport, sends
 * it through connection 0 of OltCommAccessPoint and caches the report's statFields for that
 * entity. GetStatValue, GetStatFlags, GetAllStats, GetAllStatIds and HasStats then read only that
 * cache, so a refresh must come first. Alarm thresholds go out through the OltMessaging given to
 * the constructor and are remembered so Cleanup can reset them. StartCapture, UpdateCapture and
 * StopCapture collect autonomous statistics alarms per entity, and the per-entity regions below
 * only build the right label and forward to these generic routines.
 */
using System;
using System.Text;
using System.Threading;
using System.Collections;
using Utilities;
using OltCommunicationLib;

namespace OltMessages.HostUtilities
{
	/// <summary>
	/// Keeps no locking around its hashtables, and all three maps use TaggedLabel keys, so a lookup
	/// with a freshly built label finds an earlier entry only if that label type's Equals and
	/// GetHashCode compare by content.
	/// </summary>
	public class ManagerStats
	{
		/// <summary>
		/// Sender used for alarm settings and ONU counter resets; statistics reports and the OLT
		/// information request go through SendMsg instead.
		/// </summary>
		OltMessaging								olt;
		/// <summary>
		/// Filled on the first GetOltMac call and reused afterwards, so the OLT information is
		/// requested at most once per instance.
		/// </summary>
		GetOltInformationMessage			oltInfo;
		/// <summary>
		/// Created once per instance in the constructor; it buffers autonomous messages between
		/// StartCapture and StopCapture until UpdateCapture drains them.
		/// </summary>
		AutonomousMessageCapture		amc;
		/// <summary>
		/// Maps an entity label to the StatisticsField array from its latest refresh; each refresh
		/// replaces the whole array.
		/// </summary>
		Hashtable										entityToStats=new Hashtable();
		/// <summary>
		/// Maps an entity label to an ArrayList of captured statistics alarm messages; entries are
		/// created on first access by GetAlarmsAlPriv.
		/// </summary>
		Hashtable										entityToAlarms=new Hashtable();
		/// <summary>
		/// Maps an entity label to an inner Hashtable from StatsGrpAndId to the last
		/// StatsAlarmInfoBase sent for it, which Cleanup walks to reset thresholds.
		/// </summary>
		Hashtable										entityToAlarmType=new Hashtable();
		public ManagerStats(OltMessaging olt)
		{
			this.olt=olt;
			amc=new AutonomousMessageCapture(olt);
		}

		/// <summary>
		/// Lazily fetches the OLT MAC used by the IGMP global label: the first call sends a
		/// GetOltInformationMessage and reads oltMac from that same object afterwards. oltInfo is
		/// assigned before the send, so if that send throws, later calls return the field from the
		/// unsent message without retrying.
		/// </summary>
		MacAddress GetOltMac()
		{
			if (oltInfo==null)
			{
				oltInfo=new GetOltInformationMessage();
				SendMsg(oltInfo);
			}
			return oltInfo.oltMac;
		}

		/// <summary>
		/// Only AutonomousAlarmMessage instances are requested, so UpdateCapture can expect that
		/// type from GetNext.
		/// </summary>
		public void StartCapture()
		{
			amc.StartCapture(new Type[]{typeof(AutonomousAlarmMessage)});
		}

		public void StopCapture()
		{
			amc.StopCapture();
		}

		/// <summary>
		/// Drains captured messages until the queue is empty or five minutes pass, keeping only
		/// those whose alarmCode is StatisticsAlarm under their entity; any other alarm is dequeued
		/// and dropped. The deadline sits in begin, and hitting it raises ManagerException even if
		/// messages remain. Call after StartCapture; with nothing captured it returns at once.
		/// </summary>
		public void UpdateCapture()
		{
			DateTime	begin=DateTime.Now.AddMinutes(5);
			while (DateTime.Now<begin && amc.NumCaptured>0)
			{
				AutonomousAlarmMessage msg=amc.GetNext() as AutonomousAlarmMessage;
				if (msg.alarmCode==AlarmCodes.StatisticsAlarm)
				{
					GetAlarmsAlPriv(msg.entity).Add(msg);
				}
			}
			if (DateTime.Now>=begin)
				throw new ManagerException("We aborted because collection of auto messages took more than 5 minutes");
		}

		/// <summary>
		/// One message object is reused and only its onu field changes per send, so the ONUs are
		/// reset one after another in the given order. The two-second sleep runs once after all
		/// sends, even for an empty array.
		/// </summary>
		public void ResetOnuStatistics(params MacAddress[] onus)
		{
			HostIfResetAllOnuStatisticsCounters	msg=new HostIfResetAllOnuStatisticsCounters();
			foreach(MacAddress onu in onus)
			{
				msg.onu=onu;
				olt.SendMessage(msg);
			}
			Thread.Sleep(2000);
		}

		/// <summary>
		/// Static, so it does not touch this instance's connection or caches; the reset is done
		/// entirely by ManagementOlt.
		/// </summary>
		public static void ResetOltStatistics()
		{
			ManagementOlt.ResetOltStatistics();
		}

		/// <summary>
		/// Prefixes every log line from this class with the same tag so the status output can be
		/// filtered.
		/// </summary>
		static void Status(string s)
		{
			ProvDebug.Status("StatsManager: "+s);
		}

		/// <summary>
		/// Lists every StatsGrpAndId whose value lies strictly between group&lt;&lt;8 and
		/// (group&lt;&lt;8)|0xFF. For a group of 0x12, the bounds are 0x1200 and 0x12FF, so ids
		/// 0x1201 to 0x12FE are returned and the two bound values themselves are not. Results
		/// follow the order Enum.GetValues returns.
		/// </summary>
		public static StatsGrpAndId[] GetGroupIds(StatsGrp group)
		{
			ArrayList	ids=new ArrayList();

			// The cast through ushort keeps only the low 16 bits of the group before the shift.
			uint	beginning=((uint)(ushort)group)<<8;
			uint	ending=(((uint)(ushort)group)<<8)|0xFF;
			StatsGrpAndId	begin=(StatsGrpAndId)beginning;
			StatsGrpAndId	end=(StatsGrpAndId)ending;
			foreach (StatsGrpAndId id in Enum.GetValues(typeof(StatsGrpAndId)))
			{
				if ((uint)id>(uint)begin && (uint)id<(uint)end)
					ids.Add(id);
			}

			return (StatsGrpAndId[])ids.ToArray(typeof(StatsGrpAndId));
		}

		/// <summary>
		/// Inverse of the packing above: shifts the group back down and keeps 8 bits, so an id of
		/// 0x1234 gives group 0x12.
		/// </summary>
		public static StatsGrp GetGroupId(StatsGrpAndId grp)
		{
			return (StatsGrp)(ushort)(((uint)grp>>8) & 0xFF);
		}

		/// <summary>
		/// Always uses connection 0 of OltCommAccessPoint, not the olt field, and throws a plain
		/// Exception when that connection is null. The reply returned by SendMessage is handed
		/// back, but callers here read the request object afterwards instead.
		/// </summary>
		Message SendMsg(Message msg)
		{
			if (OltCommAccessPoint.GetOltConnection(0)!=null)
				return OltCommAccessPoint.GetOltConnection(0).SendMessage(msg);
			throw new Exception("Expected a message sender!");
		}

		OltMessaging oltMessaging
		{
			get{return olt;}
		}

		#region "generics and centralized routines for statistics"
		/// <summary>
		/// Overwrites rather than merges: refreshing group A and then group B for the same entity
		/// leaves only B's fields cached, so HasStats for A then returns false.
		/// </summary>
		void UpdateStats(TaggedLabel entity,params StatisticsField[] fields)
		{
			entityToStats[entity]=fields;
		}

		/// <summary>
		/// Includes entities whose list is empty, because GetAlarms and ClearAlarms create an empty
		/// entry for any label they are asked about.
		/// </summary>
		public TaggedLabel[] GetAllAlarmEntities()
		{
			ArrayList	values=new ArrayList(entityToAlarms.Keys);
			return (TaggedLabel[])values.ToArray(typeof(TaggedLabel));
		}

		public void ClearAlarms(TaggedLabel t)
		{
			GetAlarmsAlPriv(t).Clear();
		}

		/// <summary>
		/// Lookup with a side effect: a missing entity gets a new empty ArrayList stored under its
		/// label, so even read-only callers add keys to entityToAlarms.
		/// </summary>
		ArrayList GetAlarmsAlPriv(TaggedLabel t)
		{
			if (entityToAlarms[t]==null)
			{
				entityToAlarms[t]=new ArrayList();
			}
			return (ArrayList)entityToAlarms[t];
		}

		/// <summary>
		/// Sends one HostIfStatisticAlarmInfo per requested id, each carrying the same target,
		/// flags and alarm info, and records each id only after its send returns. If a send throws
		/// partway, the ids already sent stay recorded and the rest are neither sent nor recorded.
		/// An empty id list sends nothing.
		/// </summary>
		public void SetAlarm(TaggedLabel t,StatsFlags flags,StatsAlarmInfoBase alarm,params StatsGrpAndId[] stats)
		{
			foreach (StatsGrpAndId id in stats)
			{
				StatisticsIdentifier	statId=new StatisticsIdentifier();
				statId.grpAndId=id;
				statId.flags=flags;
				HostIfStatisticAlarmInfo	msg=new HostIfStatisticAlarmInfo();
				msg.target=t;
				msg.id=statId;
				msg.info=alarm;
				msg.SetToSetMessage();
				olt.SendMessage(msg);
				RememberAlarm(t,id,alarm);
			}
		}

		/// <summary>
		/// Resets every remembered threshold that is not already StatsAlarmInfoNone by sending a
		/// StatsAlarmInfoNone with zero flags. Because SetAlarm records the None value, a second
		/// Cleanup sends nothing.
		/// </summary>
		public void Cleanup()
		{
			foreach (TaggedLabel t in entityToAlarmType.Keys)
			{
				Hashtable	typeHash=GetStatAlarmHash(t);
				// The keys are copied first because SetAlarm writes back into typeHash through
				// RememberAlarm, and changing a Hashtable while enumerating its own key collection
				// throws. The outer loop is not affected, since the inner table for t already
				// exists and no outer key is added.
				foreach (StatsGrpAndId id in new ArrayList(typeHash.Keys))
				{
					if (!(typeHash[id] is StatsAlarmInfoNone))
					{
						SetAlarm(t,0,new StatsAlarmInfoNone(),id);	// clear all alarms
					}
				}
			}
		}

		/// <summary>
		/// Keeps only the most recent alarm info per id, so setting an id twice leaves just the
		/// second value for Cleanup to see.
		/// </summary>
		void RememberAlarm(TaggedLabel t,StatsGrpAndId id,StatsAlarmInfoBase alarm)
		{
			GetStatAlarmHash(t)[id]=alarm;
		}

		Hashtable GetStatAlarmHash(TaggedLabel t)
		{
			if (entityToAlarmType[t]==null)
				entityToAlarmType[t]=new Hashtable();
			return (Hashtable)entityToAlarmType[t];
		}

		/// <summary>
		/// Returns a snapshot copy; alarms captured later by UpdateCapture are not reflected in an
		/// array already returned.
		/// </summary>
		public AutonomousAlarmMessage[] GetAlarms(TaggedLabel t)
		{
			return (AutonomousAlarmMessage[])GetAlarmsAlPriv(t).ToArray(typeof(AutonomousAlarmMessage));
		}

		/// <summary>
		/// Removes each cached field id from a copy of the requested ids and answers true when none
		/// remain. ArrayList.Remove drops one occurrence at a time, so asking for {A, A} when A is
		/// cached once leaves one A and returns false. An empty request returns true, but an entity
		/// that was never refreshed has a null array, and the foreach throws NullReferenceException
		/// instead of the explicit exception the getters raise.
		/// </summary>
		public bool HasStats(TaggedLabel entity,params StatsGrpAndId[] statIds)
		{
			ArrayList	list=new ArrayList(statIds);

			StatisticsField[] fields=(StatisticsField[])entityToStats[entity];
			foreach (StatisticsField f in fields)
			{
				if (list.Contains(f.id.grpAndId))
					list.Remove(f.id.grpAndId);
			}

			return list.Count==0;
		}

		/// <summary>
		/// Group variant: each StatsGrp is added as a whole group with the same flags, the request
		/// is turned into a get and sent, and the statFields read back from rpt replace the cache
		/// for this entity. The StringBuilder only builds the status log line; its capacity is a
		/// hint.
		/// </summary>
		public void RefreshStats(TaggedLabel entity,StatsFlags flags,params StatsGrp[] stats)
		{
			HostIfStatisticsReport	rpt=new HostIfStatisticsReport();
			rpt.entity=entity;
			StringBuilder	buf=new StringBuilder(stats.Length*10);
			buf.Append(entity+" "+flags+" Collecting: ");
			foreach (StatsGrp grp in stats)
			{
				buf.Append(grp.ToString()+" ");
				rpt.AddStatGroup(grp,flags);
			}
			Status(buf.ToString());
			rpt.SetToGetMessage();
			SendMsg(rpt);

			UpdateStats(entity,rpt.statFields);
		}

		/// <summary>
		/// Single-id variant of the routine above: identical flow except that each StatsGrpAndId is
		/// added individually through AddStat, so only those counters are requested and cached.
		/// </summary>
		public void RefreshStats(TaggedLabel entity,StatsFlags flags,params StatsGrpAndId[] stats)
		{
			HostIfStatisticsReport	rpt=new HostIfStatisticsReport();
			rpt.entity=entity;
			StringBuilder	buf=new StringBuilder(stats.Length*15);
			buf.Append(entity+" "+flags+" Collecting: ");
			foreach (StatsGrpAndId grp in stats)
			{
				buf.Append(grp.ToString()+" ");
				rpt.AddStat(grp,flags);
			}
			Status(buf.ToString());
			rpt.SetToGetMessage();
			SendMsg(rpt);

			UpdateStats(entity,rpt.statFields);
		}

		/// <summary>
		/// Linear search of the cached fields that returns the first match, so if a refresh
		/// returned the same id twice the earlier value wins. It throws when the entity was never
		/// refreshed or the id was not part of its last refresh.
		/// </summary>
		public ulong GetStatValue(TaggedLabel entity,StatsGrpAndId stat)
		{
			if (!entityToStats.ContainsKey(entity))
				throw new Exception("We have not retrieved stats for entity: "+entity);
			StatisticsField[] fields=(StatisticsField[])entityToStats[entity];
			foreach (StatisticsField f in fields)
			{
				if (f.id.grpAndId==stat)
				{
					Status(entity+" "+stat+" value: "+f.val);
					return f.val;
				}
			}
			throw new Exception("Specified stat: "+stat+" does not exist in holder for entity: "+entity);
		}

		/// <summary>
		/// Same search and failure rules as GetStatValue, but returns the flags carried in the
		/// field's identifier, which may differ from the flags passed when refreshing.
		/// </summary>
		public StatsFlags GetStatFlags(TaggedLabel entity,StatsGrpAndId stat)
		{
			if (!entityToStats.ContainsKey(entity))
				throw new Exception("We have not retrieved stats for entity: "+entity);
			StatisticsField[] fields=(StatisticsField[])entityToStats[entity];
			foreach (StatisticsField f in fields)
			{
				if (f.id.grpAndId==stat)
				{
					Status(entity+" "+stat+" flagValue: "+f.id.flags);
					return f.id.flags;
				}
			}
			throw new Exception("Specified stat: "+stat+" does not exist in holder for entity: "+entity);
		}

		/// <summary>
		/// Returns the cached array itself, not a copy, so changes made by a caller to its elements
		/// are seen by later lookups for the same entity.
		/// </summary>
		public StatisticsField[] GetAllStats(TaggedLabel entity)
		{
			if (!entityToStats.ContainsKey(entity))
				throw new Exception("We have not retrieved stats for entity: "+entity);
			Status("Returning all statistics fields for "+entity);
			return (StatisticsField[])entityToStats[entity];
		}

		/// <summary>
		/// Unlike GetAllStats this does not check that the entity was refreshed; a missing entry
		/// makes fields null and fields.Length throws NullReferenceException. Order of the result
		/// matches the cached field order.
		/// </summary>
		public StatsGrpAndId[] GetAllStatIds(TaggedLabel entity)
		{
			StatisticsField[] fields=(StatisticsField[])entityToStats[entity];
			ArrayList	ids=new ArrayList();
			StringBuilder	buf=new StringBuilder(fields.Length*15);
			buf.Append(entity+" stats collected: ");
			foreach (StatisticsField f in fields)
			{
				buf.Append(f.id.grpAndId+" ");
				ids.Add(f.id.grpAndId);
			}
			Status(buf.ToString());
			return (StatsGrpAndId[])ids.ToArray(typeof(StatsGrpAndId));
		}
		#endregion

		#region OltEponPort helper functions
		/// <summary>
		/// Every OLT EPON port wrapper builds an OltTaggedPortLabel from the port and forwards to
		/// the generic routine; without explicit groups, the LIF and MAC receive and transmit
		/// groups are requested together.
		/// </summary>
		public void RefreshOltEponPortStats(Utilities.PortLabel oltEponPort,StatsFlags flags)
		{
			RefreshStats(new OltTaggedPortLabel(oltEponPort),flags,new StatsGrp[]{StatsGrp.EponLifRx,StatsGrp.EponLifTx,StatsGrp.EponMacRx,StatsGrp.EponMacTx});
		}

		public void RefreshOltEponPortStats(Utilities.PortLabel oltEponPort,StatsFlags flags,params StatsGrp[] stats)
		{
			RefreshStats(new OltTaggedPortLabel(oltEponPort),flags,stats);
		}

		public void RefreshOltEponPortStats(Utilities.PortLabel oltEponPort,StatsFlags flags,params StatsGrpAndId[] stats)
		{
			RefreshStats(new OltTaggedPortLabel(oltEponPort),flags,stats);
		}

		public ulong GetOltEponStatValue(Utilities.PortLabel oltEponPort,StatsGrpAndId stat)
		{
			return GetStatValue(new OltTaggedPortLabel(oltEponPort),stat);
		}

		public StatsFlags GetOltEponStatFlags(Utilities.PortLabel oltEponPort,StatsGrpAndId stat)
		{
			return GetStatFlags(new OltTaggedPortLabel(oltEponPort),stat);
		}

		public StatisticsField[] GetOltEponAllStats(Utilities.PortLabel oltEponPort)
		{
			return GetAllStats(new OltTaggedPortLabel(oltEponPort));
		}

		public StatsGrpAndId[] GetOltEponAllStatIds(Utilities.PortLabel oltEponPort)
		{
			return GetAllStatIds(new OltTaggedPortLabel(oltEponPort));
		}

		public bool HasOltEponStats(Utilities.PortLabel oltEponPort,params StatsGrpAndId[] stats)
		{
			return HasStats(new OltTaggedPortLabel(oltEponPort),stats);
		}

		public void SetOltEponStatsAlarm(Utilities.PortLabel oltEponPort,StatsFlags flags,StatsAlarmInfoBase alarm,params StatsGrpAndId[] stats)
		{
			SetAlarm(new OltTaggedPortLabel(oltEponPort),flags,alarm,stats);
		}

		public AutonomousAlarmMessage[] GetOltEponStatsAlarms(Utilities.PortLabel oltEponPort)
		{
			return GetAlarms(new OltTaggedPortLabel(oltEponPort));
		}

		public void ClearOltEponStatsAlarms(Utilities.PortLabel oltEponPort)
		{
			ClearAlarms(new OltTaggedPortLabel(oltEponPort));
		}
		#endregion


		#region OltNniPort helper functions
		/// <summary>
		/// OLT NNI ports use the same OltTaggedPortLabel as OLT EPON ports, so refreshing the same
		/// PortLabel through either region replaces the other's cache. The default request is the
		/// NNI receive and transmit groups.
		/// </summary>
		public void RefreshOltNniPortStats(Utilities.PortLabel oltNniPort,StatsFlags flags)
		{
			RefreshStats(new OltTaggedPortLabel(oltNniPort),flags,new StatsGrp[]{StatsGrp.NniRx,StatsGrp.NniTx});
		}

		public void RefreshOltNniPortStats(Utilities.PortLabel oltNniPort,StatsFlags flags,params StatsGrp[] stats)
		{
			RefreshStats(new OltTaggedPortLabel(oltNniPort),flags,stats);
		}

		public void RefreshOltNniPortStats(Utilities.PortLabel oltNniPort,StatsFlags flags,params StatsGrpAndId[] stats)
		{
			RefreshStats(new OltTaggedPortLabel(oltNniPort),flags,stats);
		}

		public ulong GetOltNniStatValue(Utilities.PortLabel oltNniPort,StatsGrpAndId stat)
		{
			return GetStatValue(new OltTaggedPortLabel(oltNniPort),stat);
		}

		public StatsFlags GetOltNniStatFlags(Utilities.PortLabel oltNniPort,StatsGrpAndId stat)
		{
			return GetStatFlags(new OltTaggedPortLabel(oltNniPort),stat);
		}

		public StatisticsField[] GetOltNniAllStats(Utilities.PortLabel oltNniPort)
		{
			return GetAllStats(new OltTaggedPortLabel(oltNniPort));
		}

		public StatsGrpAndId[] GetOltNniAllStatIds(Utilities.PortLabel oltNniPort)
		{
			return GetAllStatIds(new OltTaggedPortLabel(oltNniPort));
		}

		public bool HasOltNniStats(Utilities.PortLabel oltNniPort,params StatsGrpAndId[] stats)
		{
			return HasStats(new OltTaggedPortLabel(oltNniPort),stats);
		}

		public void SetOltNniStatsAlarm(Utilities.PortLabel oltNniPort,StatsFlags flags,StatsAlarmInfoBase alarm,params StatsGrpAndId[] stats)
		{
			SetAlarm(new OltTaggedPortLabel(oltNniPort),flags,alarm,stats);
		}

		public AutonomousAlarmMessage[] GetOltNniStatsAlarms(Utilities.PortLabel oltNniPort)
		{
			return GetAlarms(new OltTaggedPortLabel(oltNniPort));
		}

		public void ClearOltNniStatsAlarms(Utilities.PortLabel oltNniPort)
		{
			ClearAlarms(new OltTaggedPortLabel(oltNniPort));
		}
		#endregion

		#region OnuEponPort helper functions
		/// <summary>
		/// ONU-side port wrappers build an OnuTaggedPortLabel; the default request here is the ONU
		/// EPON receive and transmit groups.
		/// </summary>
		public void RefreshOnuEponPortStats(Utilities.PortLabel onuEponPort,StatsFlags flags)
		{
			RefreshStats(new OnuTaggedPortLabel(onuEponPort),flags,new StatsGrp[]{StatsGrp.OnuEponRx,StatsGrp.OnuEponTx});
		}

		public void RefreshOnuEponPortStats(Utilities.PortLabel onuEponPort,StatsFlags flags,params StatsGrp[] stats)
		{
			RefreshStats(new OnuTaggedPortLabel(onuEponPort),flags,stats);
		}

		public void RefreshOnuEponPortStats(Utilities.PortLabel onuEponPort,StatsFlags flags,params StatsGrpAndId[] stats)
		{
			RefreshStats(new OnuTaggedPortLabel(onuEponPort),flags,stats);
		}

		public ulong GetOnuEponStatValue(Utilities.PortLabel onuEponPort,StatsGrpAndId stat)
		{
			return GetStatValue(new OnuTaggedPortLabel(onuEponPort),stat);
		}

		public StatsFlags GetOnuEponStatFlags(Utilities.PortLabel onuEponPort,StatsGrpAndId stat)
		{
			return GetStatFlags(new OnuTaggedPortLabel(onuEponPort),stat);
		}

		public StatisticsField[] GetOnuEponAllStats(Utilities.PortLabel onuEponPort)
		{
			return GetAllStats(new OnuTaggedPortLabel(onuEponPort));
		}

		public StatsGrpAndId[] GetOnuEponAllStatIds(Utilities.PortLabel onuEponPort)
		{
			return GetAllStatIds(new OnuTaggedPortLabel(onuEponPort));
		}

		public bool HasOnuEponStats(Utilities.PortLabel onuEponPort,params StatsGrpAndId[] stats)
		{
			return HasStats(new OnuTaggedPortLabel(onuEponPort),stats);
		}

		public void SetOnuEponStatsAlarm(Utilities.PortLabel onuEponPort,StatsFlags flags,StatsAlarmInfoBase alarm,params StatsGrpAndId[] stats)
		{
			SetAlarm(new OnuTaggedPortLabel(onuEponPort),flags,alarm,stats);
		}

		public AutonomousAlarmMessage[] GetOnuEponStatsAlarms(Utilities.PortLabel onuEponPort)
		{
			return GetAlarms(new OnuTaggedPortLabel(onuEponPort));
		}

		public void ClearOnuEponStatsAlarms(Utilities.PortLabel onuEponPort)
		{
			ClearAlarms(new OnuTaggedPortLabel(onuEponPort));
		}
		#endregion

		#region OnuUniPort helper functions
		/// <summary>
		/// Shares OnuTaggedPortLabel with the ONU EPON region, so both regions read and overwrite
		/// one cache entry for a given PortLabel; only the default groups differ.
		/// </summary>
		public void RefreshOnuUniPortStats(Utilities.PortLabel onuUniPort,StatsFlags flags)
		{
			RefreshStats(new OnuTaggedPortLabel(onuUniPort),flags,new StatsGrp[]{StatsGrp.UniRx,StatsGrp.UniTx});
		}

		public void RefreshOnuUniPortStats(Utilities.PortLabel onuUniPort,StatsFlags flags,params StatsGrp[] stats)
		{
			RefreshStats(new OnuTaggedPortLabel(onuUniPort),flags,stats);
		}

		public void RefreshOnuUniPortStats(Utilities.PortLabel onuUniPort,StatsFlags flags,params StatsGrpAndId[] stats)
		{
			RefreshStats(new OnuTaggedPortLabel(onuUniPort),flags,stats);
		}

		public ulong GetOnuUniStatValue(Utilities.PortLabel onuUniPort,StatsGrpAndId stat)
		{
			return GetStatValue(new OnuTaggedPortLabel(onuUniPort),stat);
		}

		public StatsFlags GetOnuUniStatFlags(Utilities.PortLabel onuUniPort,StatsGrpAndId stat)
		{
			return GetStatFlags(new OnuTaggedPortLabel(onuUniPort),stat);
		}

		public StatisticsField[] GetOnuUniAllStats(Utilities.PortLabel onuUniPort)
		{
			return GetAllStats(new OnuTaggedPortLabel(onuUniPort));
		}

		public StatsGrpAndId[] GetOnuUniAllStatIds(Utilities.PortLabel onuUniPort)
		{
			return GetAllStatIds(new OnuTaggedPortLabel(onuUniPort));
		}

		public bool HasOnuUniStats(Utilities.PortLabel onuUniPort,params StatsGrpAndId[] stats)
		{
			return HasStats(new OnuTaggedPortLabel(onuUniPort),stats);
		}

		public void SetOnuUniStatsAlarm(Utilities.PortLabel onuUniPort,StatsFlags flags,StatsAlarmInfoBase alarm,params StatsGrpAndId[] stats)
		{
			SetAlarm(new OnuTaggedPortLabel(onuUniPort),flags,alarm,stats);
		}

		public AutonomousAlarmMessage[] GetOnuUniStatsAlarms(Utilities.PortLabel onuUniPort)
		{
			return GetAlarms(new OnuTaggedPortLabel(onuUniPort));
		}

		public void ClearOnuUniStatsAlarms(Utilities.PortLabel onuUniPort)
		{
			ClearAlarms(new OnuTaggedPortLabel(onuUniPort));
		}
		#endregion


		#region OltLogicalLink
		/// <summary>
		/// Logical links on the OLT side are keyed by their MAC through OltTaggedLogicalLinkLabel;
		/// the default request is the OLT link receive and transmit groups.
		/// </summary>
		public void RefreshOltLinkStats(Utilities.MacAddress link,StatsFlags flags)
		{
			RefreshStats(new OltTaggedLogicalLinkLabel(link),flags,new StatsGrp[]{StatsGrp.OltLinkRx,StatsGrp.OltLinkTx});
		}

		public void RefreshOltLinkStats(Utilities.MacAddress link,StatsFlags flags,params StatsGrp[] stats)
		{
			RefreshStats(new OltTaggedLogicalLinkLabel(link),flags,stats);
		}

		public void RefreshOltLinkStats(Utilities.MacAddress link,StatsFlags flags,params StatsGrpAndId[] stats)
		{
			RefreshStats(new OltTaggedLogicalLinkLabel(link),flags,stats);
		}

		public ulong GetOltLinkStatValue(Utilities.MacAddress link,StatsGrpAndId stat)
		{
			return GetStatValue(new OltTaggedLogicalLinkLabel(link),stat);
		}

		public StatsFlags GetOltLinkStatFlags(Utilities.MacAddress link,StatsGrpAndId stat)
		{
			return GetStatFlags(new OltTaggedLogicalLinkLabel(link),stat);
		}

		public StatisticsField[] GetOltLinkAllStats(Utilities.MacAddress link)
		{
			return GetAllStats(new OltTaggedLogicalLinkLabel(link));
		}

		public StatsGrpAndId[] GetOltLinkAllStatIds(Utilities.MacAddress link)
		{
			return GetAllStatIds(new OltTaggedLogicalLinkLabel(link));
		}

		public bool HasOltLinkStats(Utilities.MacAddress link,params StatsGrpAndId[] stats)
		{
			return HasStats(new OltTaggedLogicalLinkLabel(link),stats);
		}

		public void SetOltLinkStatsAlarm(Utilities.MacAddress link,StatsFlags flags,StatsAlarmInfoBase alarm,params StatsGrpAndId[] stats)
		{
			SetAlarm(new OltTaggedLogicalLinkLabel(link),flags,alarm,stats);
		}

		public AutonomousAlarmMessage[] GetOltLinkStatsAlarms(Utilities.MacAddress link)
		{
			return GetAlarms(new OltTaggedLogicalLinkLabel(link));
		}

		public void ClearOltLinkStatsAlarms(Utilities.MacAddress link)
		{
			ClearAlarms(new OltTaggedLogicalLinkLabel(link));
		}
		#endregion

		#region OnuLogicalLink
		/// <summary>
		/// Same link MAC as the OLT-side region, but wrapped in OnuTaggedLogicalLinkLabel, so the
		/// two sides are cached as separate entities and do not overwrite each other if the label
		/// types differ in equality.
		/// </summary>
		public void RefreshOnuLinkStats(Utilities.MacAddress link,StatsFlags flags)
		{
			RefreshStats(new OnuTaggedLogicalLinkLabel(link),flags,new StatsGrp[]{StatsGrp.OnuLinkRx,StatsGrp.OnuLinkTx});
		}

		public void RefreshOnuLinkStats(Utilities.MacAddress link,StatsFlags flags,params StatsGrp[] stats)
		{
			RefreshStats(new OnuTaggedLogicalLinkLabel(link),flags,stats);
		}

		public void RefreshOnuLinkStats(Utilities.MacAddress link,StatsFlags flags,params StatsGrpAndId[] stats)
		{
			RefreshStats(new OnuTaggedLogicalLinkLabel(link),flags,stats);
		}

		public ulong GetOnuLinkStatValue(Utilities.MacAddress link,StatsGrpAndId stat)
		{
			return GetStatValue(new OnuTaggedLogicalLinkLabel(link),stat);
		}

		public StatsFlags GetOnuLinkStatFlags(Utilities.MacAddress link,StatsGrpAndId stat)
		{
			return GetStatFlags(new OnuTaggedLogicalLinkLabel(link),stat);
		}

		public StatisticsField[] GetOnuLinkAllStats(Utilities.MacAddress link)
		{
			return GetAllStats(new OnuTaggedLogicalLinkLabel(link));
		}

		public StatsGrpAndId[] GetOnuLinkAllStatIds(Utilities.MacAddress link)
		{
			return GetAllStatIds(new OnuTaggedLogicalLinkLabel(link));
		}

		public bool HasOnuLinkStats(Utilities.MacAddress link,params StatsGrpAndId[] stats)
		{
			return HasStats(new OnuTaggedLogicalLinkLabel(link),stats);
		}

		public void SetOnuLinkStatsAlarm(Utilities.MacAddress link,StatsFlags flags,StatsAlarmInfoBase alarm,params StatsGrpAndId[] stats)
		{
			SetAlarm(new OnuTaggedLogicalLinkLabel(link),flags,alarm,stats);
		}

		public AutonomousAlarmMessage[] GetOnuLinkStatsAlarms(Utilities.MacAddress link)
		{
			return GetAlarms(new OnuTaggedLogicalLinkLabel(link));
		}

		public void ClearOnuLinkStatsAlarms(Utilities.MacAddress link)
		{
			ClearAlarms(new OnuTaggedLogicalLinkLabel(link));
		}
		#endregion

		#region Onu Port Queue helper functions
		/// <summary>
		/// Queue statistics are addressed by a port plus a queue number, both carried in
		/// OnuTaggedPortQueueLabel; the default request is the single OnuQueue group.
		/// </summary>
		public void RefreshOnuPortQueueStats(Utilities.PortLabel onuPort,ushort onuQueue,StatsFlags flags)
		{
			RefreshStats(new OnuTaggedPortQueueLabel(onuPort,onuQueue),flags,new StatsGrp[]{StatsGrp.OnuQueue});
		}

		public void RefreshOnuPortQueueStats(Utilities.PortLabel onuPort,ushort onuQueue,StatsFlags flags,params StatsGrp[] stats)
		{
			RefreshStats(new OnuTaggedPortQueueLabel(onuPort,onuQueue),flags,stats);
		}

		public void RefreshOnuPortQueueStats(Utilities.PortLabel onuPort,ushort onuQueue,StatsFlags flags,params StatsGrpAndId[] stats)
		{
			RefreshStats(new OnuTaggedPortQueueLabel(onuPort,onuQueue),flags,stats);
		}

		public ulong GetOnuQueueStatValue(Utilities.PortLabel onuPort,ushort onuQueue,StatsGrpAndId stat)
		{
			return GetStatValue(new OnuTaggedPortQueueLabel(onuPort,onuQueue),stat);
		}

		public StatsFlags GetOnuPortQueueStatFlags(Utilities.PortLabel onuPort,ushort onuQueue,StatsGrpAndId stat)
		{
			return GetStatFlags(new OnuTaggedPortQueueLabel(onuPort,onuQueue),stat);
		}

		public StatisticsField[] GetOnuPortQueueAllStats(Utilities.PortLabel onuPort,ushort onuQueue)
		{
			return GetAllStats(new OnuTaggedPortQueueLabel(onuPort,onuQueue));
		}

		public StatsGrpAndId[] GetOnuPortQueueAllStatIds(Utilities.PortLabel onuPort,ushort onuQueue)
		{
			return GetAllStatIds(new OnuTaggedPortQueueLabel(onuPort,onuQueue));
		}

		public bool HasOnuPortQueueStats(Utilities.PortLabel onuPort,ushort onuQueue,params StatsGrpAndId[] stats)
		{
			return HasStats(new OnuTaggedPortQueueLabel(onuPort,onuQueue),stats);
		}

		public void SetOnuPortQueueStatsAlarm(Utilities.PortLabel onuPort,ushort onuQueue,StatsFlags flags,StatsAlarmInfoBase alarm,params StatsGrpAndId[] stats)
		{
			SetAlarm(new OnuTaggedPortQueueLabel(onuPort,onuQueue),flags,alarm,stats);
		}

		public AutonomousAlarmMessage[] GetOnuPortQueueStatsAlarms(Utilities.PortLabel onuPort,ushort onuQueue)
		{
			return GetAlarms(new OnuTaggedPortQueueLabel(onuPort,onuQueue));
		}

		public void ClearOnuPortQueueStatsAlarms(Utilities.PortLabel onuPort,ushort onuQueue)
		{
			ClearAlarms(new OnuTaggedPortQueueLabel(onuPort,onuQueue));
		}
		#endregion

		#region Onu Link Queue
		/// <summary>
		/// Same OnuQueue default group as the port queue region, but the queue is identified by
		/// link MAC and queue number through OnuTaggedLinkQueueLabel.
		/// </summary>
		public void RefreshOnuLinkQueueStats(Utilities.MacAddress link,ushort linkQueue,StatsFlags flags)
		{
			RefreshStats(new OnuTaggedLinkQueueLabel(link,linkQueue),flags,new StatsGrp[]{StatsGrp.OnuQueue});
		}

		public void RefreshOnuLinkQueueStats(Utilities.MacAddress link,ushort linkQueue,StatsFlags flags,params StatsGrp[] stats)
		{
			RefreshStats(new OnuTaggedLinkQueueLabel(link,linkQueue),flags,stats);
		}

		public void RefreshOnuLinkQueueStats(Utilities.MacAddress link,ushort linkQueue,StatsFlags flags,params StatsGrpAndId[] stats)
		{
			RefreshStats(new OnuTaggedLinkQueueLabel(link,linkQueue),flags,stats);
		}

		public ulong GetOnuLinkQueueStatValue(Utilities.MacAddress link,ushort linkQueue,StatsGrpAndId stat)
		{
			return GetStatValue(new OnuTaggedLinkQueueLabel(link,linkQueue),stat);
		}

		public StatsFlags GetOnuLinkQueueStatFlags(Utilities.MacAddress link,ushort linkQueue,StatsGrpAndId stat)
		{
			return GetStatFlags(new OnuTaggedLinkQueueLabel(link,linkQueue),stat);
		}

		public StatisticsField[] GetOnuLinkQueueAllStats(Utilities.MacAddress link,ushort linkQueue)
		{
			return GetAllStats(new OnuTaggedLinkQueueLabel(link,linkQueue));
		}

		public StatsGrpAndId[] GetOnuLinkQueueAllStatIds(Utilities.MacAddress link,ushort linkQueue)
		{
			return GetAllStatIds(new OnuTaggedLinkQueueLabel(link,linkQueue));
		}

		public bool HasOnuLinkQueueStats(Utilities.MacAddress link,ushort linkQueue,params StatsGrpAndId[] stats)
		{
			return HasStats(new OnuTaggedLinkQueueLabel(link,linkQueue),stats);
		}

		/// <summary>
		/// The queue number parameter is named onuQueue here, unlike linkQueue in the refresh
		/// methods, but it fills the same label slot.
		/// </summary>
		public void SetOnuLinkQueueStatsAlarm(Utilities.MacAddress link,ushort onuQueue,StatsFlags flags,StatsAlarmInfoBase alarm,params StatsGrpAndId[] stats)
		{
			SetAlarm(new OnuTaggedLinkQueueLabel(link,onuQueue),flags,alarm,stats);
		}

		public AutonomousAlarmMessage[] GetOnuLinkQueueStatsAlarms(Utilities.MacAddress link,ushort onuQueue)
		{
			return GetAlarms(new OnuTaggedLinkQueueLabel(link,onuQueue));
		}

		public void ClearOnuLinkQueueStatsAlarms(Utilities.MacAddress link,ushort onuQueue)
		{
			ClearAlarms(new OnuTaggedLinkQueueLabel(link,onuQueue));
		}
		#endregion

		#region Olt Queue
		/// <summary>
		/// The caller supplies a ready LabelOltQueue, which is wrapped in OltTaggedQueueLabel; the
		/// default request is the single OltQueue group.
		/// </summary>
		public void RefreshOltQueueStats(LabelOltQueue queue,StatsFlags flags)
		{
			RefreshStats(new OltTaggedQueueLabel(queue),flags,new StatsGrp[]{StatsGrp.OltQueue});
		}

		public void RefreshOltQueueStats(LabelOltQueue queue,StatsFlags flags,params StatsGrp[] stats)
		{
			RefreshStats(new OltTaggedQueueLabel(queue),flags,stats);
		}

		public void RefreshOltQueueStats(LabelOltQueue queue,StatsFlags flags,params StatsGrpAndId[] stats)
		{
			RefreshStats(new OltTaggedQueueLabel(queue),flags,stats);
		}

		public ulong GetOltQueueStatValue(LabelOltQueue queue,StatsGrpAndId stat)
		{
			return GetStatValue(new OltTaggedQueueLabel(queue),stat);
		}

		public StatsFlags GetOltQueueStatFlags(LabelOltQueue queue,StatsGrpAndId stat)
		{
			return GetStatFlags(new OltTaggedQueueLabel(queue),stat);
		}

		public StatisticsField[] GetOltQueueAllStats(LabelOltQueue queue)
		{
			return GetAllStats(new OltTaggedQueueLabel(queue));
		}

		public StatsGrpAndId[] GetOltQueueAllStatIds(LabelOltQueue queue)
		{
			return GetAllStatIds(new OltTaggedQueueLabel(queue));
		}

		public bool HasOltQueueStats(LabelOltQueue queue,params StatsGrpAndId[] stats)
		{
			return HasStats(new OltTaggedQueueLabel(queue),stats);
		}

		public void SetOltQueueStatsAlarm(LabelOltQueue queue,StatsFlags flags,StatsAlarmInfoBase alarm,params StatsGrpAndId[] stats)
		{
			SetAlarm(new OltTaggedQueueLabel(queue),flags,alarm,stats);
		}

		public AutonomousAlarmMessage[] GetOltQueueStatsAlarms(LabelOltQueue queue)
		{
			return GetAlarms(new OltTaggedQueueLabel(queue));
		}

		public void ClearOltQueueStatsAlarms(LabelOltQueue queue)
		{
			ClearAlarms(new OltTaggedQueueLabel(queue));
		}
		#endregion

		#region IGMP stats
		/// <summary>
		/// Global IGMP statistics are addressed as the IGMP application on this OLT, so building
		/// the label calls GetOltMac, and the first call of any IGMP global method may send an OLT
		/// information request before its own message.
		/// </summary>
		public void RefreshIgmpGlobalStats(StatsFlags flags)
		{
			RefreshStats(new OltTaggedAppLabel(OltAppId.IGMP,new TaggedOltLabel(GetOltMac())),flags,new StatsGrp[]{StatsGrp.IgmpGlobal});
		}

		public void RefreshIgmpGlobalStats(StatsFlags flags,params StatsGrp[] stats)
		{
			RefreshStats(new OltTaggedAppLabel(OltAppId.IGMP,new TaggedOltLabel(GetOltMac())),flags,stats);
		}

		public void RefreshIgmpGlobalStats(StatsFlags flags,params StatsGrpAndId[] stats)
		{
			RefreshStats(new OltTaggedAppLabel(OltAppId.IGMP,new TaggedOltLabel(GetOltMac())),flags,stats);
		}

		public ulong GetIgmpGlobalStatValue(StatsGrpAndId stat)
		{
			return GetStatValue(new OltTaggedAppLabel(OltAppId.IGMP,new TaggedOltLabel(GetOltMac())),stat);
		}

		public StatsFlags GetIgmpGlobalStatFlags(StatsGrpAndId stat)
		{
			return GetStatFlags(new OltTaggedAppLabel(OltAppId.IGMP,new TaggedOltLabel(GetOltMac())),stat);
		}

		public StatisticsField[] GetIgmpGlobalAllStats()
		{
			return GetAllStats(new OltTaggedAppLabel(OltAppId.IGMP,new TaggedOltLabel(GetOltMac())));
		}

		public StatsGrpAndId[] GetIgmpGlobalAllStatIds()
		{
			return GetAllStatIds(new OltTaggedAppLabel(OltAppId.IGMP,new TaggedOltLabel(GetOltMac())));
		}

		public bool HasIgmpGlobalStats(params StatsGrpAndId[] stats)
		{
			return HasStats(new OltTaggedAppLabel(OltAppId.IGMP,new TaggedOltLabel(GetOltMac())),stats);
		}

		public void SetIgmpGlobalStatsAlarm(StatsFlags flags,StatsAlarmInfoBase alarm,params StatsGrpAndId[] stats)
		{
			SetAlarm(new OltTaggedAppLabel(OltAppId.IGMP,new TaggedOltLabel(GetOltMac())),flags,alarm,stats);
		}

		public AutonomousAlarmMessage[] GetIgmpGlobalStatsAlarms()
		{
			return GetAlarms(new OltTaggedAppLabel(OltAppId.IGMP,new TaggedOltLabel(GetOltMac())));
		}

		public void ClearIgmpGlobalStatsAlarms()
		{
			ClearAlarms(new OltTaggedAppLabel(OltAppId.IGMP,new TaggedOltLabel(GetOltMac())));
		}


		/// <summary>
		/// Per-domain IGMP statistics wrap an OltTaggedDomainLabel for the domain number inside the
		/// IGMP application label; they need no OLT MAC, so no information request is sent.
		/// </summary>
		public void RefreshIgmpDomainStats(ushort domain,StatsFlags flags)
		{
			RefreshStats(new OltTaggedAppLabel(OltAppId.IGMP,new OltTaggedDomainLabel(domain)),flags,new StatsGrp[]{StatsGrp.IgmpDomain});
		}

		public void RefreshIgmpDomainStats(ushort domain,StatsFlags flags,params StatsGrp[] stats)
		{
			RefreshStats(new OltTaggedAppLabel(OltAppId.IGMP,new OltTaggedDomainLabel(domain)),flags,stats);
		}

		public void RefreshIgmpDomainStats(ushort domain,StatsFlags flags,params StatsGrpAndId[] stats)
		{
			RefreshStats(new OltTaggedAppLabel(OltAppId.IGMP,new OltTaggedDomainLabel(domain)),flags,stats);
		}

		public ulong GetIgmpDomainStatValue(ushort domain,StatsGrpAndId stat)
		{
			return GetStatValue(new OltTaggedAppLabel(OltAppId.IGMP,new OltTaggedDomainLabel(domain)),stat);
		}

		public StatsFlags GetIgmpDomainStatFlags(ushort domain,StatsGrpAndId stat)
		{
			return GetStatFlags(new OltTaggedAppLabel(OltAppId.IGMP,new OltTaggedDomainLabel(domain)),stat);
		}

		public StatisticsField[] GetIgmpDomainAllStats(ushort domain)
		{
			return GetAllStats(new OltTaggedAppLabel(OltAppId.IGMP,new OltTaggedDomainLabel(domain)));
		}

		public StatsGrpAndId[] GetIgmpDomainAllStatIds(ushort domain)
		{
			return GetAllStatIds(new OltTaggedAppLabel(OltAppId.IGMP,new OltTaggedDomainLabel(domain)));
		}

		public bool HasIgmpDomainStats(ushort domain,params StatsGrpAndId[] stats)
		{
			return HasStats(new OltTaggedAppLabel(OltAppId.IGMP,new OltTaggedDomainLabel(domain)),stats);
		}

		public void SetIgmpDomainStatsAlarm(ushort domain,StatsFlags flags,StatsAlarmInfoBase alarm,params StatsGrpAndId[] stats)
		{
			SetAlarm(new OltTaggedAppLabel(OltAppId.IGMP,new OltTaggedDomainLabel(domain)),flags,alarm,stats);
		}

		public AutonomousAlarmMessage[] GetIgmpDomainStatsAlarms(ushort domain)
		{
			return GetAlarms(new OltTaggedAppLabel(OltAppId.IGMP,new OltTaggedDomainLabel(domain)));
		}

		public void ClearIgmpDomainStatsAlarms(ushort domain)
		{
			ClearAlarms(new OltTaggedAppLabel(OltAppId.IGMP,new OltTaggedDomainLabel(domain)));
		}
		#endregion
	}
}
