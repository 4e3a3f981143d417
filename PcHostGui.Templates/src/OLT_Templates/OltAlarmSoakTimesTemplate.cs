/*
 * Keeps a list of per-alarm reporting and soak-time entries and exchanges them with the OLT, one
 * alarm per request. Whole-template apply and revert walk Entries with TrueForAll, which stops at
 * the first failed request, so entries after that one are not sent or read. Reverting one alarm
 * fills the matching entry, or appends a new one, and then calls SignalChange.
 */
using System.Collections.Generic;
using Ixnedex.Utils.Internal;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("Alarm Soak Times", (OltProductIDs)(0x01 | 0x02 | 0x04 | 0x08 | 0x10 | 0x20))]
    public class OltAlarmSoakTimesTemplate : OltSettingsTemplate
    {
        public readonly List<Entry> Entries = new List<Entry>();
		public class Entry : ExtensibleObject
		{
			public Alarm Alarm { get; set; }
			public bool AlarmOn { get; set; }
			public ushort SoakTimeUntilSet { get; set; }
			public ushort SoakTimeBeforeClear { get; set; }

            public Entry()
			{
				// RevertOneAlarm overwrites this default alarm on any entry it creates.
				Alarm = (Alarm)5;
				AlarmOn = true;
				SoakTimeUntilSet = 0;
				SoakTimeBeforeClear = 0;
			}

            public Entry(Alarm pAlarm, bool pOn, ushort pUntilSet, ushort pBeforeClear)
            {
                Alarm = pAlarm;
                AlarmOn = pOn;
                SoakTimeUntilSet = pUntilSet;
                SoakTimeBeforeClear = pBeforeClear;
            }
		}

        /// <summary>
        /// Returns the first entry for the alarm, or null when there is none.
        /// </summary>
        public Entry GetEntryForAlarm(Alarm pAlarm)
        {
            return Entries.Find(e => (e.Alarm == pAlarm));
        }

	    /// <summary>
	    /// Applies every entry whose alarm matches, so duplicate entries are all sent, and the
	    /// individual results are discarded.
	    /// </summary>
	    public void ApplyOneAlarm(Alarm pAlarm)
		{
			foreach(Entry oEntry in Entries)
			{
				if (oEntry.Alarm == pAlarm)
				{
					ApplyOneAlarm(oEntry);
				}
			}
		}

	    public bool ApplyOneAlarm(Entry pAlarmEntry)
		{
			SetAlarmSoakTimesRequest oRequest = new SetAlarmSoakTimesRequest();
			oRequest.AlarmId = pAlarmEntry.Alarm;
			oRequest.Report = pAlarmEntry.AlarmOn;
			oRequest.SetSoak = pAlarmEntry.SoakTimeUntilSet;
			oRequest.ClearSoak = pAlarmEntry.SoakTimeBeforeClear;
            return oRequest.TrySend(Comm.Comm).IsSuccess;
			
		}

        public bool RevertOneAlarm(Alarm pWhichAlarm)
        {
            GetAlarmSoakTimesRequest oRequest = new GetAlarmSoakTimesRequest(pWhichAlarm);

			GetAlarmSoakTimesRequest.SendResult oSend = oRequest.TrySend(Comm.Comm);
			if (!oSend.IsSuccess)
			{
				return false;
			}

			// The lookup happens only after a successful read, so a failed request never adds an
			// entry.
			Entry oFoundEntry = Entries.Find(e => (e.Alarm == pWhichAlarm));

			if(oFoundEntry == null)
			{
				oFoundEntry = new Entry();
				oFoundEntry.Alarm = pWhichAlarm;
				Entries.Add(oFoundEntry);
			}

			oFoundEntry.AlarmOn = oSend.Response.Report;
			oFoundEntry.SoakTimeUntilSet = oSend.Response.SetSoak;
			oFoundEntry.SoakTimeBeforeClear = oSend.Response.ClearSoak;
			SignalChange();
			return true;
        }

        protected override bool ApplySingleInner()
        {
			return Entries.TrueForAll(e => ApplyOneAlarm(e));
        }

        protected override bool RevertSingleInner()
        {
			// Each alarm passed here comes from Entries, so RevertOneAlarm finds it and the list
			// is not appended to during the walk.
			return Entries.TrueForAll(e => RevertOneAlarm(e.Alarm));
        }
    }
}
