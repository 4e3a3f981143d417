/*
 * Edits the per-link TELBEZO DBA queue sets and exchanges them with the device, keyed by the link
 * MAC. Each set is a reported bitmap byte plus a list of thresholds. Apply packs every QueueSet
 * into one SetTelbezoDbaRequest, and revert replaces QueueSets with the sets read back.
 */
using System;
using System.Collections.Generic;
using PcHostGui.Templates.Link_Templates.TELBEZO;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;

namespace PcHostGui.Templates.Link_Templates.TELBEZO
{
    [OltLinkSettings("TELBEZO DBA", (OltProductIDs)(0x02 | 0x04 | 0x08 | 0x10 | 0x20))]
    public class LinkTelbezoDbaTemplate : LinkSettingsTemplate
    {
        public class QueueSet : ExtensibleObject
        {
            public byte ReportedBmp { get; set; }

            public List<ushort> Thresholds { get; set; }

            public QueueSet()
            {
                ReportedBmp = 0;
                // A new set starts with eight zero thresholds and no reported bits.
                Thresholds = new List<ushort>{ 0, 0, 0, 0, 0, 0, 0, 0 };
            }
        }

        public List<QueueSet> QueueSets { get; set; }

        public LinkTelbezoDbaTemplate()
        {
            QueueSets = new List<QueueSet>();
        }

        /// <summary>
        /// Batch runs of this template are marked as requiring the OLT to be in TELBEZO mode.
        /// </summary>
        public override BatchOptions GetBatchOptions()
        {
            return BatchOptions.RequiresOltTelbezoMode;
        }

        protected override bool ApplySingleInner()
        {
			SetTelbezoDbaRequest oRequest = new SetTelbezoDbaRequest();
			oRequest.TargetMac = Link.Mac;
			foreach (QueueSet oQueueSet in QueueSets)
			{
				TelbezoDbaQueueSet oTelbezoQueueSet = new TelbezoDbaQueueSet();
				oTelbezoQueueSet.Reported = oQueueSet.ReportedBmp;
				// Thresholds are handed to the message's own list through SetEntries rather than
				// by assigning the list.
				oTelbezoQueueSet.Thresholds.SetEntries(oQueueSet.Thresholds);
				oRequest.QSets.Add(oTelbezoQueueSet);
			}
			return oRequest.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
			GetTelbezoDbaRequest oRequest = new GetTelbezoDbaRequest(Link.Mac);
			GetTelbezoDbaRequest.SendResult oSend = oRequest.TrySend(Comm.Comm);
			if (!oSend.IsSuccess)
			{
				return false;
			}
			// The list is cleared only after a successful read. Each threshold list is copied into
			// a new List, so later edits do not touch the response.
			QueueSets.Clear();
			foreach (TelbezoDbaQueueSet oSet in oSend.Response.QSets)
			{
				QueueSet oQueueSet = new QueueSet();
				oQueueSet.ReportedBmp = oSet.Reported;
				oQueueSet.Thresholds = new List<UInt16>(oSet.Thresholds);
				QueueSets.Add(oQueueSet);
			}
			return true;
        }
    }
}
