using System;
using System.Collections;
using System.Collections.Generic;
using OltCommunicationLib;
using Utilities;

namespace OltMessages.HostUtilities
{
    /// <summary>
    /// Contains all path management related methods (for both their creation and retrieval).
    /// </summary>
    public class ManagementPath
    {
        /// <summary>
        /// Internal method for sending messages.
        /// </summary>
        /// <param name="msg">The message to send.</param>
        /// <returns>The message.</returns>
        static private Message SendMsg(Message msg)
        {
            // Only connection 0 is ever used here, so every message from this class goes to that
            // one OLT.
            OltMessaging olt = OltCommAccessPoint.GetOltConnection(0);
            // A null connection is treated as fatal rather than skipped, so callers never receive
            // a null response.
            if (olt != null) return olt.SendMessage(msg);
            else throw new Exception("Expected a message sender!");            
        }

        /// <summary>
        /// This method takes in paths and deletes them in chunks of 500.
        /// Having to delete more than 500 paths in one call is infrequent.
        /// </summary>
        /// <param name="delete">Paths to delete.</param>
        public static void DeletePath(params ushort[] delete)
        {
            // One list is reused for every chunk and cleared after each send, so a chunk never
            // carries IDs from the one before it.
            ArrayList pathsToDelete = new ArrayList();
            // Batches hold 500 IDs each. For 1203 IDs the loop sends 500, 500, then 203. An empty
            // input sends nothing.
            for (int i = 0; i < delete.Length; i += 500)
            {
                // The second bound stops the last batch at the end of the array when the length is
                // not a multiple of 500.
                for (int j = i; j < i + 500 && j < delete.Length; j++) pathsToDelete.Add(delete[j]);
                
                // ToArray with typeof(ushort) is needed because ArrayList boxes each ID and
                // DeletePath takes a typed ushort array.
                ProvPath.DeletePath((ushort[])pathsToDelete.ToArray(typeof(ushort)));
                pathsToDelete.Clear();
            }
        }

        /// <summary>
        /// Creates a set of bidirectional paths between the two OLT ports and with their associated queue sizes.
        /// The up-stream or down-stream queue sizes can be set to zero if only one direction is desired.  If this method
        /// is used the order is irrelevant since it will determine which port is up vs. down stream and set paths for you.
        /// </summary>
        /// <param name="oltPortA">First path endpoint.</param>
        /// <param name="queueSizeA">Queue A's number of buffers.</param>
        /// <param name="oltPortB">Second path endpoint.</param>
        /// <param name="queueSizeB">Queue B's number of buffers.</param>
        /// <returns>Returns the upstream port, then the downstream port [upstreamPort, downstreamPort].</returns>
        public static UpDnPathSet SetupBiDirectionalPath(PortLabel oltPortA, ushort queueSizeA, PortLabel oltPortB, ushort queueSizeB)
        {
            // Only even IDs come back from GetUnusedId. The returned ID and the one after it (idA
            // and idA + 1) form the two directions of the pair.
            ushort idA = GetUnusedId();

            ushort pathId = idA;
            ushort portA = ProvPath.LabelToNum(oltPortA);
            ushort portB = ProvPath.LabelToNum(oltPortB);
            // A single SetupPath call provisions both directions, with queueSizeA attached to
            // portA's side and queueSizeB to portB's side.
            ProvPath.SetupPath(pathId, portA, portB, new ushort[] { queueSizeA }, new ushort[] { queueSizeB });

            // The returned upstream label follows the numeric port order. If port B has the lower
            // number, idA is upstream and idA + 1 is downstream; otherwise the two are swapped.
            if (ProvPath.LabelToNum(oltPortB) < ProvPath.LabelToNum(oltPortA)) return new UpDnPathSet(new LabelOltQueue(idA, 0), new LabelOltQueue((ushort)(idA + 1), 0));
            else return new UpDnPathSet(new LabelOltQueue((ushort)(idA + 1), 0), new LabelOltQueue(idA, 0));
        }

        /// <summary>
        /// Sets up a uni-directional path between two OLT ports and with the given queue sizes.  The up-stream path moves
        /// from port A [the first parameter] to port B [the second parameter] and the down-stream path moves from port B to
        /// port A (the reverse direction).  For a uni-directional path only the up-stream queue sizes will be used.
        /// </summary>
        /// <param name="srcPort">The first OLT port.</param>
        /// <param name="destPort">The second OLT port.</param>
        /// <param name="queueSizes">An array of queue sizes specifying each queue's number of buffers.</param>
        /// <returns>The path's number for use in other methods where the path number is required.</returns>
        public static ushort SetupUniDirectionalPath(PortLabel srcPort, PortLabel destPort, params ushort[] queueSizes)
        {
            ushort pathId = GetUnusedId();
            // The destination port goes in the first port slot and the source in the second. The
            // second queue list is empty, so only one direction gets queues.
            ProvPath.SetupPath(pathId, ProvPath.LabelToNum(destPort), ProvPath.LabelToNum(srcPort), queueSizes, new ushort[0]);

            return pathId;
        }

        /// <summary>
        /// The method is called when creating a path.
		/// The method get a lis of paths the user wants to get despite the  list of all used paths,
		/// so that the unused path id can be assigned to two or more paths within this set of new paths.
        /// </summary>
        /// <returns>The unused path id value.</returns>
		static private ushort GetUnusedId(params ushort[] reserved)
        {
			// Reserved IDs are added to the in-use check so that several IDs picked for the same
			// batch of new paths cannot collide.
			ArrayList reservedList = new ArrayList(reserved);
            ArrayList inuse = new ArrayList(GetHostIdsProvisioned());
            // For example, with bounds 1000 and 1100 this gives 100, so the even-ID pool holds 50
            // candidates.
            int totalIdsAvailableInHostRange = ProvPath.UpperHostIdBound - ProvPath.LowerHostIdBound;

			// Only even IDs are handed out, so the usable pool is half the range. The call fails
			// once used plus reserved IDs reach that half.
			if (totalIdsAvailableInHostRange / 2 <= (inuse.Count + reservedList.Count))
			{
				throw new ProvisioningException("No unreserved host path IDs left");
			}

			//get random ID 
            Random rand = new Random();
            // choose only even numbers
            int maxAttempts = totalIdsAvailableInHostRange;
            // The random search is capped at one attempt per ID in the range, then falls back to
            // the linear scan below.
            for (int i = 0; i < maxAttempts; ++i)
            {
                // The offset is in [0, range/2), so the ID is the lower bound plus an even step.
                // This keeps the lower bound's parity, and never reaches the upper bound.
                int randomOffset = rand.Next(totalIdsAvailableInHostRange / 2);
                ushort randomId = (ushort)(ProvPath.LowerHostIdBound + 2 * randomOffset);
				// Both lists hold boxed ushort values, so the ID is cast to ushort first. Contains
				// would not match a boxed int against them.
				if (!inuse.Contains(randomId) && !reservedList.Contains(randomId)) return randomId;
            }

            // fully search list if random search wasn't successful
            for (int id = ProvPath.LowerHostIdBound; id <= ProvPath.UpperHostIdBound; id += 2)
            {      
				// id may be provisioned by the user
				if (!inuse.Contains((ushort)id) && !reservedList.Contains((ushort)id)) return (ushort)id;
            }

            // If the linear scan finds nothing, this exception is raised. That can still happen
            // when the count check passes but odd IDs inside the range take up slots.
            throw new ProvisioningException("Should never reach here");
        }
        /// <summary>
        /// Obtains the link's current path set.
        /// </summary>
        /// <param name="link">the MacAddress of the link.</param>
        /// <returns>A UpDnPathSet object containing the paths' information.</returns>
        public static UpDnPathSet GetLinkPathSet(MacAddress link)
        {
            // The same message object is used for the request and for the reply. Its endpoint
            // fields are read after the send returns.
            HostIfBridgingMode mode = new HostIfBridgingMode();
            mode.link = link;
            mode.SetToGetMessage();
            SendMsg(mode);

            // Upstream comes first, matching the order returned by SetupBiDirectionalPath.
            return new UpDnPathSet(mode.upstreamEndPoint, mode.downstreamEndPoint);
        }


        /// <summary>
        /// Determines if the path is in use or not.
        /// </summary>
        /// <param name="id">The path number.</param>
        /// <returns>True if the path is in use, false otherwise,</returns>
        public static bool PathInUse(ushort id)
        {
            UtilityPath response = ProvPath.GetPath(id);
            // A usage count of zero means no service or link refers to the path, even though it is
            // still provisioned.
            return response.Usage > 0;
        }

        /// <summary>
        /// Gets the automatic broadcast path id given the source and destination ports.
        /// </summary>
        /// <param name="source">Source port.</param>
        /// <param name="dest">Destination port.</param>
        /// <returns>The path id for the automatic broadcast path.</returns>
        public static ushort GetAutoBroadcastPathId(PortLabel source, PortLabel dest)
        {
            ushort destination = dest.portLabel;
            // The source label is reduced to a byte and then offset by the number of EPON ports. A
            // source label at or below that count wraps around when cast to ushort.
            ushort Source = (ushort)((byte)source.portLabel - ManagementOlt.OltInfo.numEponPorts);
            // IDs step by 2 per destination and by 2 times the EPON port count per source,
            // starting at 2. With 8 EPON ports, destination 3 and offset source 1, the ID is 2 + 6
            // + 16 = 24.
            return (ushort)(2 + (2 * destination) + (2 * ManagementOlt.OltInfo.numEponPorts * Source));
        }

        /// <summary>
        /// Gets the automatic broadcast path and label given the source and dest ports.
        /// </summary>
        /// <param name="source">Source port.</param>
        /// <param name="dest">Destination port.</param>
        /// <returns>A LabelOltQueue object containing the auto-broadcast path id and a queue number.</returns>
        public static LabelOltQueue GetAutoBroadcastLabel(PortLabel source, PortLabel dest)
        {
            return new LabelOltQueue(ManagementPath.GetAutoBroadcastPathId(source, dest), 0);
        }

        /// <summary>
        /// Obtains all provisioned host path ids.
        /// </summary>
        /// <returns>Provisioned host path ids.</returns>
        public static ushort[] GetHostIdsProvisioned()
        {
            // Each of these getters re-queries every provisioned ID and keeps only one of the
            // lists.
            UtilityPathsProvisioned info = ProvPath.GetIdsProvisioned();
            return info.HostPathIds;
        }

        /// <summary>
        /// Obtains all host path ids in use.
        /// </summary>
        /// <returns>Host path ids in use.</returns>
        public static ushort[] GetHostIdsInUse()
        {
            UtilityPathsProvisioned info = ProvPath.GetIdsProvisioned();
            return info.HostPathIdsInUse;
        }

        /// <summary>
        /// Obtains all host path ids not in use.
        /// </summary>
        /// <returns>Host path ids not in use.</returns>
        public static ushort[] GetHostIdsNotInUse()
        {
            UtilityPathsProvisioned info = ProvPath.GetIdsProvisioned();
            return info.HostPathIdsNotInUse;
        }

        /// <summary>
        /// Obtains the source port label of a path id.
        /// </summary>
        /// <param name="id">The path id.</param>
        /// <returns>PortLabel object containing the port.</returns>
        public static PortLabel GetPathSourcePort(ushort id)
        {
            //if upstream, return upstream port, otherwise, if downstream, we need to return 
            //the downstream port.
            if (id % 2 == 1) return GetPathDestPort((ushort)(id - 1));
            else return GetPathDestPort((ushort)(id + 1));
        }

        /// <summary>
        /// Obtains the drop port label of a path id.
        /// </summary>
        /// <param name="id">The path id.</param>
        /// <returns>PortLabel object containing the port.</returns>
        public static PortLabel GetPathDestPort(ushort id)
        {
            // Odd IDs are the second direction of a pair. They are stored under the even ID before
            // them, so the lookup goes to that even ID.
            ushort newId = id;
            bool down = ((id % 2) == 1);
            if (down)
            {
                newId = (ushort)(id - 1);
            }
            UtilityPath thisPath = ProvPath.GetPath(newId);
            if (down)
            {
                // The odd direction ends at the stored PortB and the even direction at PortA.
                // GetPathSourcePort swaps the parity to get the opposite end.
                return thisPath.PortB;
            }
            else
            {
                return thisPath.PortA;
            }
        }
    }
}
