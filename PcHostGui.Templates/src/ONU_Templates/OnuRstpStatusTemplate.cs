/*
 * Shows the RSTP status of an ONU or one of its user ports as name/value text pairs.
 * RevertSingleInner clears both tables and sends one GetOnuRstpStatusRequest to the parent's
 * label. On success it fills one table with every bridge and per-port value and the other with the
 * per-port states only. StringTable picks between them by Onu.Info.Info.Is3713Plus.
 * FirstClassDevice and Onu both come from Parent, which must be a DeviceTemplate that also
 * implements IHasTaggedLabel. The nested LoopDetect class reuses all of this under another display
 * name.
 */
using PcHostGui.Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;

using Utilities;

using Ixnedex.Host.Messages.Tip.Structures;

namespace PcHostGui.Templates.ONU_Templates
{
	[OnuSettings("RSTP Status", OltProductIDs.AllIxlaRixProducts, OnuProductIDs.All)]
	[OnuPortSettings("RSTP Status", OltProductIDs.AllIxlaRixProducts, OnuProductIDs.All, DevicePortTypes.AllUser, VendorOamTypes.Kt)]
	public class OnuRstpStatusTemplate : DeviceTemplate
    {
        /// <summary>
        /// Full set of values keyed by display name; writing by key means a repeated name
        /// overwrites its row instead of adding a second one.
        /// </summary>
        private ListHashTable lst = new ListHashTable();
        /// <summary>
        /// Holds only the per-port state rows; it is shown when Is3713Plus is false.
        /// </summary>
        private ListHashTable pre3713lst = new ListHashTable();

	    public ListHashTable StringTable
	    {
	        get { return Onu.Info.Info.Is3713Plus ? lst : pre3713lst; }
	    }

        public override FirstClassDeviceTemplate FirstClassDevice
		{
			get { return ((DeviceTemplate)Parent).FirstClassDevice; }
		}

		public OnuTemplate Onu
		{
			get { return (OnuTemplate)FirstClassDevice; }
		}

		[OnuSettings("Loop Detect Status", OltProductIDs.AllIxlaRixProducts, OnuProductIDs.All)]
		public class LoopDetect : OnuRstpStatusTemplate
		{
		}

		protected override bool RevertSingleInner()
		{
            // Both tables are emptied before the request, so a failed read leaves them empty
            // instead of showing the previous values.
            lst.Clear();
	        pre3713lst.Clear();

			GetOnuRstpStatusRequest rstpStatusReq = new GetOnuRstpStatusRequest();
			rstpStatusReq.Target = ((IHasTaggedLabel)Parent).Label.ToTaggedLabel(FirstClassDevice.Olt.Context);
			GetOnuRstpStatusRequest.SendResult rstpStatusRep = rstpStatusReq.TrySend(Comm.Comm);

			// On failure no rows are added and false is returned.
			if (!(rstpStatusRep.IsSuccess)) return false;

	        // The raw value is multiplied by 10 to give milliseconds, e.g. 25 shows as "250 ms".
	        Add("Time Since Topology Change", string.Format("{0} ms", rstpStatusRep.Response.Param.TimeSinceTopologyChange * 10));
	        Add("Topology Changes Since Last Reset", string.Format("{0}", rstpStatusRep.Response.Param.TopologyChangesSinceLastReset));
	        // X16 pads to 16 hex digits and X4 pads to 4.
	        Add("Designated Root ID (Priority + MAC Address)", string.Format("0x{0:X16}", rstpStatusRep.Response.Param.DesignatedRootId));
	        Add("Root Cost", string.Format("0x{0:X4}", rstpStatusRep.Response.Param.RootCost));
	        Add("Root Port Number", string.Format("0x{0:X4}", rstpStatusRep.Response.Param.RootPortNumber));
	        // Raw times are divided by 100.0, e.g. 2000 shows as "20 sec" and 150 as "1.5 sec".
	        Add("Maximum Age (Currently Used Value)", string.Format("{0} sec", rstpStatusRep.Response.Param.MaxAge / 100.0));
	        Add("Hello Time (Currently Used Value)", string.Format("{0} sec", rstpStatusRep.Response.Param.HelloTime / 100.0));
	        Add("Forward Delay", string.Format("{0} sec", rstpStatusRep.Response.Param.ForwardDelay / 100.0));
	        Add("Hold Count", string.Format("{0} messages", rstpStatusRep.Response.Param.HoldTime));
	        Add("Number of Ports", string.Format("{0}", rstpStatusRep.Response.Param.Ports.Count));

			for (int i = 0; i<rstpStatusRep.Response.Param.Ports.Count; i++)
	        {
	            OnuRstpStatusPort port = rstpStatusRep.Response.Param.Ports[i];
				
				// Codes outside 1 to 6 keep this text; the numeric code is appended in every case,
				// e.g. code 5 gives "Forwarding (5)".
				string state = "Not Forwarding/Invalid";
	            switch ((int) port.State)
	            {
	                case 1:
						state = "Disabled";
						break;
	                case 2:
						state = "Blocking";
						break;
	                case 3:
						state = "Listening";
						break;
	                case 4:
						state = "Learning";
						break;
	                case 5:
						state = "Forwarding";
						break;
	                case 6:
						state = "Broken";
						break;
	            }
	            state += string.Format(" ({0})", (int)port.State);
	            // Port rows are numbered from 0 by their position in the response.
	            Add(string.Format("User Port {0} State", i), string.Format("{0}", state));
	            Add(string.Format("User Port {0} Designated Root ID", i), string.Format("0x{0:X16}", port.RootId));
	            Add(string.Format("User Port {0} Designated Cost", i), string.Format("0x{0:X4}", port.Cost));
	            Add(string.Format("User Port {0} Designated Bridge ID", i), string.Format("0x{0:X16}", port.BridgeId));
	            Add(string.Format("User Port {0} Designated Port", i), string.Format("0x{0:X4}", port.Port));
	            Add(string.Format("User Port {0} Forward Transitions", i), string.Format("{0}", port.ForwardTransitions));

                // The pre-3713 table gets only this state row for each port.
                AddPre3713(string.Format("User Port {0} State", i), string.Format("{0}", state));
	        }

            return true;
		}

        private void Add(string pName, string pStatFormat)
        {
            lst[pName] = pStatFormat;
        }

        private void AddPre3713(string pName, string pStatFormat)
        {
            pre3713lst[pName] = pStatFormat;
        }
    }
}
