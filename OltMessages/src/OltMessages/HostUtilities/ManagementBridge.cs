using Utilities;



namespace OltMessages.HostUtilities
{

	/// <summary>
	/// Static class for bridging operations
	/// </summary>
	public class ManagementBridge
	{

		/// <summary>
		/// Removes VLAN tags from a ONU Link. (Essientially deletes the tes)
		/// </summary>
		/// <remarks>
		/// The priority and normal VLANs are handled transparently, no need
		/// to worry which VLAN type it is.
		/// </remarks>
		/// <param name="llids"></param>
		public static void RemoveVlanTags(params MacAddress[] llids)
		{
			// Each link is handled on its own, so a failure from the bridging-mode lookup or from
			// an unhandled mode stops the loop and leaves later links untouched while earlier ones
			// stay cleared.
			foreach (MacAddress phyLinkLlid in llids) {
				// First get the current bridging mode for the physical link
				UtilityBridgeMode bridgemode = ProvOlt.Bridge.GetOltBridgingMode(phyLinkLlid);

				// If the mode is a legacy mode we don't do anything
				if (bridgemode.BridgeMode == BridgeModes.SimpleBridged) {
					// SimpleBridged is listed by IsLegacyMode yet is neither a priority nor a VLAN
					// mode, so without this skip it would reach the throw below.
					continue;
				}

				// Get configured bridging info for dependent links
				// Delete the current bridging
				if (IsPriorityMode(bridgemode.BridgeMode)) {
					// The priority check comes before the VLAN check, and the two mode lists share
					// no entry, so the order only matters if a mode is later added to both.
					try {
						// Only BadReturnCodeException is swallowed here, and it covers the fetch
						// as well as the delete, so a link with no priority VLAN set counts as
						// already clear.
						UtilityBridgePriVlan pb = ProvBridge.GetPriVlan(phyLinkLlid);
						pb.Delete();
					}
					catch (BadReturnCodeException) {
						// NOTE: we don't do anything here because if the priority vlan is not set it does
						// not excatly mean that there was an error (it could of not been set yet)
					}
				}
				else if (IsVlanMode(bridgemode.BridgeMode)) {
					// As with the priority branch, a link with no VLANs configured raises
					// BadReturnCodeException, which is taken to mean there is nothing to remove.
					try {
						UtilityBridgeVlans vb = ProvBridge.GetVlans(phyLinkLlid);
						vb.Delete();
					}
					catch (BadReturnCodeException) {
						// NOTE: we don't do anything here because if the vlan is not set it does
						// not excatly mean that there was an error (it could of not been set yet)
					}
				}
				else {
					// Not sure how this should be handled lets just throw an exception so that it is
					// fixed (at the time or writing we don't expect this to occur)
					throw new System.Exception(
						"Unhandled bridging mode: " +
						bridgemode.BridgeMode.ToString());
				}
			}
		}




		/// <summary>
		/// Sets the VLAN(s) for the given links
		/// </summary>
		/// <param name="links"></param>
		/// <param name="tags"></param>
		public static void SetVlans(VLANTag[] tags, params MacAddress[] links)
		{
			// The outer loop runs over links and the inner one over tags, so every tag is sent to
			// every link: 2 links and 3 tags make 6 calls. An empty array on either side sends
			// nothing.
			foreach (MacAddress llid in links) {
				foreach (VLANTag vlan in tags) {
					// A failing call throws out of both loops, leaving earlier links and tags set
					// and later ones never tried.
					ProvBridge.SetVlan(llid, vlan);
				}
			}
		}




		/// <summary>
		/// Deletes the VLAN(s) for the given links
		/// </summary>
		/// <param name="links"></param>
		/// <param name="vlans"></param>
		public static void DeleteVlans(VLANTag[] vlans, params MacAddress[] links)
		{
			// This follows the same links-by-tags order as SetVlans. A delete that throws stops
			// the rest, with no catch here unlike RemoveVlanTags.
			foreach (MacAddress llid in links) {
				foreach (VLANTag vlan in vlans) {

					ProvBridge.DeleteVlan(llid, vlan);
				}
			}
		}




		/// <summary>
		/// Sets the VLAN and CoS for the given links
		/// </summary>
		/// <param name="links"></param>
		/// <param name="upCos"></param>
		/// <param name="minPri"></param>
		/// <param name="maxPri"></param>
		/// <param name="switchOnTos"></param>
		/// <param name="txNonTos"></param>
		public static void SetPriVlan(
			ushort vid,
			byte upCos,
			byte minPri,
			byte maxPri,
			byte switchOnTos,
			byte txNonTos, 
			params MacAddress[] links)
		{
			// The same priority and CoS values go to every link given, and an empty link list does
			// nothing.
			foreach (MacAddress llid in links)
			{
				ProvBridge.SetPriVlan(llid, vid, upCos, minPri, maxPri, switchOnTos, txNonTos);
			}
		}




		/// <summary>
		/// Deletes the VLAN and CoS for the given links
		/// </summary>
		/// <param name="links"></param>
		/// <param name="upCos"></param>
		public static void DeletePriVlan(ushort vid, byte upCos, params MacAddress[] links)
		{
			// The vid and upCos passed in should match what was set on each link, because they are
			// passed straight through for the delete.
			foreach (MacAddress llid in links)
			{
				ProvBridge.DeletePriVlan(llid, vid, upCos);
			}
		}



		/// <summary>
		/// Determine if a mode is a priority mode
		/// </summary>
		/// <param name="b"></param>
		/// <returns></returns>
		public static bool IsPriorityMode(BridgeModes b)
		{
			// These four modes send RemoveVlanTags down the priority-VLAN delete path, and any
			// mode added here has to be left out of IsVlanMode.
			switch (b) 
			{
				case BridgeModes.PrioritizedVLAN:
				case BridgeModes.PrioritySharedVlan:
				case BridgeModes.PrioritySimpleBridged:
				case BridgeModes.TransparentPrioritySharedVlan:
					return true;
				default:
					return false;
			}
		}


		/// <summary>
		/// Determine if a mode is a vlan mode
		/// </summary>
		/// <param name="b"></param>
		/// <returns></returns>
		public static bool IsVlanMode(BridgeModes b)
		{
			// These modes send RemoveVlanTags down the per-link VLAN delete path. Every mode other
			// than SimpleBridged that IsLegacyMode accepts should be in this list or in
			// IsPriorityMode, or RemoveVlanTags will throw.
			switch (b) 
			{
				case BridgeModes.DedicatedSingleVLAN:
				case BridgeModes.DedicatedDoubleVLAN:
				case BridgeModes.SharedVLAN:
				case BridgeModes.TransparentVLAN:
				case BridgeModes.TranslatedVLAN:
				case BridgeModes.LinkCrossConnect:
				case BridgeModes.PriorityCopySingleVLAN:
				case BridgeModes.PriorityCopyDoubleVLAN:
				case BridgeModes.PriorityCopySharedVLAN:
				case BridgeModes.TransparentVlanWithBroadcast:
				case BridgeModes.DoubleTaggedSharedVlan:
					return true;
				default:
					return false;
			}
		}



		/// <summary>
		/// Determine if a mode is a shared mode
		/// </summary>
		/// <param name="b"></param>
		/// <returns></returns>
		public static bool IsSharedMode(BridgeModes b)
		{
			// This overlaps both of the groups above: SharedVLAN comes from the VLAN set and
			// PrioritySimpleBridged from the priority set.
			switch (b) 
			{
				case BridgeModes.SharedVLAN:
				case BridgeModes.PriorityCopySharedVLAN:
				case BridgeModes.PrioritySharedVlan:
				case BridgeModes.PrioritySimpleBridged:
				case BridgeModes.TransparentPrioritySharedVlan:
				case BridgeModes.DoubleTaggedSharedVlan:
					return true;
				default:
					return false;
			}
		}


		/// <summary>
		/// Determines if a mode is a legacy bridge mode we know about
		/// </summary>
		/// <param name="b"></param>
		/// <returns></returns>
		public static bool IsLegacyMode(BridgeModes b)
		{
			// This is the union of SimpleBridged, the priority modes and the VLAN modes, so it has
			// to be updated whenever either of those lists changes.
			switch (b) 
			{
				case BridgeModes.SimpleBridged:
				case BridgeModes.DedicatedSingleVLAN:
				case BridgeModes.DedicatedDoubleVLAN:
				case BridgeModes.SharedVLAN:
				case BridgeModes.TransparentVLAN:
				case BridgeModes.TranslatedVLAN:
				case BridgeModes.LinkCrossConnect:
				case BridgeModes.PrioritizedVLAN:
				case BridgeModes.PriorityCopySingleVLAN:
				case BridgeModes.PriorityCopyDoubleVLAN:
				case BridgeModes.PriorityCopySharedVLAN:
				case BridgeModes.PrioritySharedVlan:
				case BridgeModes.PrioritySimpleBridged:
				case BridgeModes.TransparentPrioritySharedVlan:
				case BridgeModes.TransparentVlanWithBroadcast:
				case BridgeModes.DoubleTaggedSharedVlan:
					return true;
				default:
					return false;
			}
		}


	}

}
