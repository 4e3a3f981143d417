/*
 * Models a user port's frame enqueuing map: a default priority plus a list of tables, each of
 * which maps input priority values of one priority type to destination queues. Apply converts
 * every Table and TableEntry to its message form and sends them with DefaultPri for the port.
 * Revert reads the port's map back and rebuilds the tables from scratch. The Add, Remove and
 * Duplicate methods edit the lists in place by index.
 */
using System.Collections.Generic;
using OltCommunicationLib;
using Utilities.ExtensibleObject;
using Ixnedex.Utils.Internal;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using PcHostGui.Templates.Common_Templates;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuPortSettings("Frame Enqueuing Map", OltProductIDs.OneGig | OltProductIDs.TenGig | OltProductIDs.All,
        OnuProductIDs.All,
        DevicePortTypes.AllUser)]
    public class OnuFrameEnqueuingMapTemplate : PortSettingsTemplate
    {
        /// <summary>
        /// Default priority sent alongside the tables. It is zero until it is set or reverted.
        /// </summary>
        public byte DefaultPri { get; set; }
        public List<Table> Tables { get; set; }

        public OnuFrameEnqueuingMapTemplate()
        {
            this.DefaultPri = 0;
            this.Tables = new List<Table>();
        }

        /// <summary>
        /// Appends an empty table. The given type overrides the Cos default that the Table
        /// constructor sets.
        /// </summary>
        public void AddNewTable(OnuCosInputPriorityTypes pType)
        {
            Table t = new Table();
            t.PriType = pType;
            this.Tables.Add(t);
        }

        /// <summary>
        /// An out-of-range index throws ArgumentOutOfRangeException, and later tables shift down by
        /// one.
        /// </summary>
        public void RemoveTable(int pIdx)
        {
            this.Tables.RemoveAt(pIdx);
        }

        protected override bool ApplySingleInner()
        {
            SetOnuPortFrameEnqueuingMapRequest request = new SetOnuPortFrameEnqueuingMapRequest();
            // The port label is converted with the owning OLT's context before it goes into the
            // request.
            request.OnuPort = this.Port.Label.ToPortLabel(this.FirstClassDevice.Olt.Context);
            request.DefaultPri = this.DefaultPri;
            request.Tables.AddRange(this.Tables.ConvertAll(t => t.ToMsgTable()));
            SendRawMessageResponse response = request.TrySend(Comm.Comm);
            if (!response.IsSuccess)
            {
                return false;
            }
            return true;
        }

        protected override bool RevertSingleInner()
        {
            GetOnuPortFrameEnqueuingMapRequest request = new GetOnuPortFrameEnqueuingMapRequest();
            request.OnuPort = this.Port.Label.ToPortLabel(this.FirstClassDevice.Olt.Context);
            GetOnuPortFrameEnqueuingMapRequest.SendResult response = request.TrySend(Comm.Comm);
            if (!response.IsSuccess)
            {
                return false;
            }
            // Tables are replaced wholesale with new Table objects, so tables held from before the
            // revert are no longer part of the template.
            this.DefaultPri = response.Response.DefaultPri;
            this.Tables.Clear();
            foreach (OnuPortPriMapping t in response.Response.Tables)
            {
                this.Tables.Add(Table.FromMsgTable(t));
            }
            return true;
        }

        public class Table : ExtensibleObject
        {
            public OnuCosInputPriorityTypes PriType { get; set; }
            public List<TableEntry> Entries { get; set; }

            public Table()
            {
                this.PriType = OnuCosInputPriorityTypes.Cos;
                this.Entries = new List<TableEntry>();
            }

            public void AddEntry()
            {
                this.Entries.Add(new TableEntry());
            }

            /// <summary>
            /// The clone is inserted at pIdx, so the copy takes the original's index and the
            /// original moves to pIdx+1. For entries [a, b] and pIdx 0, the list becomes [a', a,
            /// b].
            /// </summary>
            public void DuplicateEntry(int pIdx)
            {
                this.Entries.Insert(pIdx, (TableEntry)this.Entries[pIdx].Clone());
            }

            public void RemoveEntry(int pIdx)
            {
                this.Entries.RemoveAt(pIdx);
            }

            public OnuPortPriMapping ToMsgTable()
            {
                OnuPortPriMapping table = new OnuPortPriMapping();
                // PriType and OnuPriType are converted by plain enum casts, so the two enums rely
                // on matching numeric values. FromMsgTable casts the other way.
                table.InputPri = (Ixnedex.Host.Messages.Tip.Structures.OnuPriType)this.PriType;
                table.Map.AddRange(this.Entries.ConvertAll(e => e.ToMsgEntry()));
                return table;
            }

            public static Table FromMsgTable(OnuPortPriMapping pTable)
            {
                Table ret = new Table();
                ret.PriType = (PcHostGui.Templates.ONU_Templates.OnuCosInputPriorityTypes)pTable.InputPri;
                ret.Entries.Clear();
                foreach (OnuPriAndQueue entry in pTable.Map)
                {
                    ret.Entries.Add(TableEntry.FromMsgEntry(entry));
                }
                return ret;
            }
        }

        public class TableEntry : ExtensibleObject
        {
            public byte PriValue { get; set; }
            public byte DestQueue { get; set; }

            public TableEntry()
            {
                this.PriValue = 0;
                this.DestQueue = 0;
            }

            public OnuPriAndQueue ToMsgEntry()
            {
                // Each entry maps one input priority value to one destination queue.
                return new OnuPriAndQueue() { Pri = this.PriValue, Queue = this.DestQueue };
            }

            public static TableEntry FromMsgEntry(OnuPriAndQueue pEntry)
            {
                return new TableEntry() { PriValue = pEntry.Pri, DestQueue = pEntry.Queue };
            }
        }
    }
}
