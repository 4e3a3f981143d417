/*
 * Edits an ONU user port's 802.1p COS translation as a list of tables. Each table has an input
 * priority type and eight min/max priority pairs. Apply converts every table to its message form
 * and sends them together. Revert reads the port's tables and replaces the local list, but only
 * when the read succeeds.
 */
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;
using OltCommunicationLib;
using PcHostGui.Templates.Common_Templates;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuPortSettings("802.1p COS", OltProductIDs.All, OnuProductIDs.All, DevicePortTypes.AllUser)]
    public class Onu8021pCosTemplate : PortSettingsTemplate
    {
        /// <summary>
        /// By default both lists hold 0 to 7, so each of the eight slots maps to its own index.
        /// </summary>
        public class Table : ExtensibleObject
        {
            public OnuCosInputPriorityTypes PriType { get; set; }
            public List<byte> MinPri { get; set; }
            public List<byte> MaxPri { get; set; }
            
            public Table()
            {
                PriType = OnuCosInputPriorityTypes.Cos;
                MinPri = new List<byte> { 0, 1, 2, 3, 4, 5, 6, 7 };
                MaxPri = new List<byte> { 0, 1, 2, 3, 4, 5, 6, 7 };
            }

            /// <summary>
            /// The priority enum is cast by its numeric value, so the two enum types must share
            /// numbering. The loop needs at least eight entries in MinPri, MaxPri and Cos, or an
            /// index exception is thrown.
            /// </summary>
            public OnuPortCosTable ToMsgTable()
            {
                OnuPortCosTable msgTable = new OnuPortCosTable();
                msgTable.InputPri = (Ixnedex.Host.Messages.Tip.Structures.OnuPriType)PriType;
                for (int i = 0; i < 8; i++)
                {
                    msgTable.Cos[i].MinPri = MinPri[i];
                    msgTable.Cos[i].MaxPri = MaxPri[i];
                }
                return msgTable;
            }

            /// <summary>
            /// Starts from a default table and overwrites all eight slots, so no default values
            /// remain afterward.
            /// </summary>
            public static Table FromMsgTable(OnuPortCosTable pTable)
            {
                Table table = new Table();
                table.PriType = (PcHostGui.Templates.ONU_Templates.OnuCosInputPriorityTypes)pTable.InputPri;
                for (int i = 0; i < 8; i++)
                {
                    table.MinPri[i] = pTable.Cos[i].MinPri;
                    table.MaxPri[i] = pTable.Cos[i].MaxPri;
                }
                return table;
            }
        }
        public List<Table> Tables { get; set; }

        public Onu8021pCosTemplate()
        {
            Tables = new List<Table>();
        }

        public void AddNewTable(OnuCosInputPriorityTypes pType)
        {
            Tables.Add(new Table { PriType = pType });
        }

        /// <summary>
        /// An index outside 0 to Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public void RemoveTable(int pIdx)
        {
            Tables.RemoveAt(pIdx);
        }

        protected override bool ApplySingleInner()
        {
            SetOnuPort8021pCosTranslationRequest request = new SetOnuPort8021pCosTranslationRequest();
            request.OnuPort = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);
            // Tables are sent in list order; an empty list sends a request with no tables.
            request.Tables.AddRange(Tables.ConvertAll(t => t.ToMsgTable()));

            return request.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            GetOnuPort8021pCosTranslationRequest request = new GetOnuPort8021pCosTranslationRequest();
            request.OnuPort = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);
            GetOnuPort8021pCosTranslationRequest.SendResult result = request.TrySend(Comm.Comm);

            if (!result.IsSuccess)
                return false;

            // Local tables are cleared only after a successful read, so a failed read keeps what
            // the user had.
            Tables.Clear();
            foreach (OnuPortCosTable msgTable in result.Response.Tables)
            {
                Tables.Add(Table.FromMsgTable(msgTable));
            }
            return true;
        }
    }
}
