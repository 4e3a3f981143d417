/*
 * Edits the LLID queue table of one ONU Ethernet port and exchanges it with the device using
 * version 2.1 TELBEZO queue-configuration requests. Apply and revert both address the port through
 * the label built by GetTelbezoOnuPortLabel. Each row of QueueTable maps one-to-one to a queue
 * entry that carries an ID and a WRR weight.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace PcHostGui.Templates.Link_Templates.TELBEZO
{
    [OltLinkSettings("TELBEZO LLID Queue Configuration", (OltProductIDs)(0x02 | 0x04 | 0x08 | 0x10 | 0x20))]
    public class LinkTelbezoQueueConfigTemplate : LinkSettingsTemplate
    {
        public List<TelbezoOnuLlidQueue> QueueTable { get; set; }

        public LinkTelbezoQueueConfigTemplate()
        {
            QueueTable = new List<TelbezoOnuLlidQueue>();
        }

        /// <summary>
        /// The port number is the link MAC minus the ONU MAC, both read as integers and cut to 16
        /// bits. For example, an ONU MAC ending 0x10 and a link MAC ending 0x12 give port 2.
        /// </summary>
        private TelbezoOnuPortLabel21 GetTelbezoOnuPortLabel()
        {
			TelbezoOnuPortLabel21 oLabel = new TelbezoOnuPortLabel21();
			oLabel.TargetMac = Link.Onu.Mac;
			oLabel.Version = TelbezoVersionInfo.Telbezo21;
			oLabel.Label = Telbezo21OnuInstanceLabel.Port;
			oLabel.Type = Telbezo21OnuPortType.Ethernet;
			oLabel.Options.CascadeSlot = 0;
			oLabel.PortNumber = (ushort)(Link.Mac.ToLong() - Link.Onu.Mac.ToLong());

			return oLabel;
        }

        protected override bool ApplySingleInner()
        {
			SetTelbezo21LlidQueueConfigurationRequest oRequest = new SetTelbezo21LlidQueueConfigurationRequest();
			oRequest.TargetPort = GetTelbezoOnuPortLabel();

			// Rows are sent in list order, and an empty table sends a request with no queue
			// entries.
			foreach (TelbezoOnuLlidQueue oQueue in QueueTable)
			{
				Telbezo21OnuLlidQueue oTelbezoQueue = new Telbezo21OnuLlidQueue();
				oTelbezoQueue.QueueID = oQueue.QueueId;
				oTelbezoQueue.WrrWeight = oQueue.WrrWeight;
				oRequest.LlidQueueTable.Add(oTelbezoQueue);
			}

			return oRequest.Send(Comm.Comm).IsSuccess;          
        }

        protected override bool RevertSingleInner()
        {
			GetTelbezo21LlidQueueConfigurationRequest oRequest = new GetTelbezo21LlidQueueConfigurationRequest();
			oRequest.TargetPort = GetTelbezoOnuPortLabel();
			GetTelbezo21LlidQueueConfigurationRequest.SendResult oSend = oRequest.Send(Comm.Comm);


			if (!oSend.IsSuccess)
			{
				return false;
			}

			// The table is cleared only after a successful read, so a failed request leaves the
			// local rows unchanged.
			QueueTable.Clear();
			foreach (Telbezo21OnuLlidQueue oQueue in oSend.Response.LlidQueueTable)
			{
				TelbezoOnuLlidQueue oLlidQueue = new TelbezoOnuLlidQueue();
				oLlidQueue.QueueId = oQueue.QueueID;
				oLlidQueue.WrrWeight = oQueue.WrrWeight;
				QueueTable.Add(oLlidQueue);
			}

			return true;
        }
    }

    public class TelbezoOnuLlidQueue : ExtensibleObject
    {
        public UInt16 QueueId { get; set; }
        public UInt16 WrrWeight { get; set; }

        public TelbezoOnuLlidQueue()
        {
            QueueId = 0;
            WrrWeight = 0;
        }
    }
}
