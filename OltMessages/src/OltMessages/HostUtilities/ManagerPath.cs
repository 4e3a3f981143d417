using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using OltCommunicationLib;
using VelvaLin;
using Utilities;
using MeldeRo;
using VelvaLin.OltLowLevel;
using AutoPacker;

namespace OltMessages.HostUtilities
{
    /// <summary>
    /// Hands out host path IDs in even steps; a path uses id for side A and id+1 for side B. All
    /// state is static and unsynchronised, so it is shared across the process.
    /// </summary>
    public class ManagerPath
    {
        #region Internal Variables

        // List of host IDs that are free and in use by the paths on this OLT.
        private static ArrayList freeHostIds = new ArrayList();
        /// <summary>
        /// Holds even IDs only; Delete moves them back to freeHostIds.
        /// </summary>
        private static ArrayList usedHostIds = new ArrayList();

        // A simple hash table for looking up a UtilityPath object by its ID
        private static Hashtable idToUtility = new Hashtable();

        #endregion Internal Variables

        #region Debugging

        private static void Status(string s)
        {
            ProvDebug.Status("PathManager: " + s);
        }

        #endregion

        #region Sending Messages

        private static Message SendMsg(Message msg)
        {
            // Always sends on connection 0; throws if that connection is missing.
            if (OltCommAccessPoint.GetOltConnection(0) != null)
                return OltCommAccessPoint.GetOltConnection(0).SendMessage(msg);
            else
                throw new Exception("Expected a message sender!");
        }

        #endregion Sending Messages

        #region Initialization/Cleanup

        /// <summary>
        /// Must run before any allocation; otherwise freeHostIds is empty and ReserveId throws.
        /// </summary>
        public static void Init()
        {
            // Initialize the free IDs from the constants file
            usedHostIds.Clear();
            // Both lists are cleared before the OLT is cleaned, so IDs held before Init are
            // forgotten, not freed.
            freeHostIds.Clear();

            // Free host ids if they are currently in use
            FreeHostIds();

            // Create IDs from the constants file.
            for (ushort i = ProvPath.LowerHostIdBound; i <= ProvPath.UpperHostIdBound; i += 2)
                freeHostIds.Add(i);

            // Only even IDs within the bounds are offered, since each one also uses the odd ID
            // after it.
            Status("Initializing");
        }

        /// <summary>
        /// Returns true iff there are host IDs in use on the OLT.
        /// </summary>
        private static bool HostIdInUse()
        {
            // Asks the OLT itself, not the local lists.
            return ManagementPath.GetHostIdsInUse().Length > 0;
        }

        /// <summary>
        /// Deletes all currently unused IDs with the host Tk interface.
        /// </summary>
        private static void DeleteAllUnusedHostIds()
        {
            // Passes the OLT's unused IDs to Delete, which also removes their queue SLAs.
            Delete(ManagementPath.GetHostIdsNotInUse());
        }

        /// <summary>
        /// Tries to make host Ids available for use/allocation.
        /// </summary>
        private static void FreeHostIds()
        {
            // delete unused ids with host Tk interface because it is faster
            DeleteAllUnusedHostIds();

            // if still some in use
            if (!HostIdInUse())
                return;

            // Escalates step by step: delete unused IDs, clear SLAs and link provisioning, then as
            // a last step wipe and reset the OLT.
            Status("Host IDs in use.  Clearing all queue SLAs.");
            foreach (ushort id in ManagementPath.GetHostIdsInUse())
            {
                UtilityPath path = ProvPath.GetPath(id);

                for (ushort i = 0; i < path.QueuesA.Queues.Length; i++)
                    ProvSla.DeleteQueueSla(new LabelOltQueue(id, i));

                for (ushort i = 0; i < path.QueuesB.Queues.Length; i++)
                    ProvSla.DeleteQueueSla(new LabelOltQueue((ushort)(id + 1), i));
            }
            DeleteAllUnusedHostIds();
            if (!HostIdInUse())
                return;

            // delete unused ids with host Tk interface because it is faster 
            DeleteAllUnusedHostIds();

            // delete all link provisioning
            Status("Host IDs in use.  Clearing all link provisioning.");
            // Removes the first SLA on each side that has queues before link provisioning is
            // cleared.
            foreach (ushort id in ManagementPath.GetHostIdsInUse())
            {
                UtilityPath path = ProvPath.GetPath(id);

                // delete this paths Sla's
                if (path.QueuesA.Queues.Length > 0)
                    ProvSla.DeleteQueueSla(new LabelOltQueue(id, 0));
                // Side B's queues sit on id + 1.
                if (path.QueuesB.Queues.Length > 0)
                    ProvSla.DeleteQueueSla(new LabelOltQueue((ushort) (id + 1), 0));
            }
            // Clears provisioning for every link, not only those tied to the paths.
            ManagementLink.ClearProvisioning(ProvOlt.GetLinks());

            // delete unused ids with host Tk interface because it is faster 
            DeleteAllUnusedHostIds();

            // if still some in use
            if (!HostIdInUse())
                return;

            // free those suckers....
            Status("Host IDs still in use.  Erasing OLT NVS and resetting OLT.");
            // Last step: restoring defaults and resetting drops every path, then the OLT is waited
            // on and the network registered again.
            ProvOlt.RestoreOltDefaults();
            ProvOlt.ResetOlt();
            ManagementOlt.WaitForOltBoot();
            ManagementOlt.ReRegisterNetwork();
        }

        public static void Cleanup()
        {
            Status("Cleanup: Attempting to delete all path IDs in use");
            try
            {
                // Deletes only the IDs this process reserved; the local lists are left unchanged.
                ManagementPath.DeletePath((ushort[])usedHostIds.ToArray(typeof(ushort)));
            }
            catch (Exception e)
            {
                Status("Could not cleanup: " + e.Message);
                // Wraps the failure in a ProvisioningException that keeps only the original
                // message.
                throw new ProvisioningException("Failed to delete path IDs during cleanup: " + e.Message);
            }
        }

        #endregion Initialization/Cleanup

        #region Allocation/Deallocation

        /// <summary>
        /// Private so the class is used only through its static members.
        /// </summary>
        private ManagerPath()
        {
        }

        /// <summary>
        /// Allocates a unidirectional path on the OLT.
        /// If queueSizes is null, then no queues are allocated.
        /// </summary>
        public static ushort AllocateUniDirectional(PortLabel srcPort, PortLabel destPort, params ushort[] queueSizes)
        {
            // The ID stays in usedHostIds even if Commit throws later.
            ushort id = ReserveId();
            Status("Attempting to allocate ID: " + id + " with OLT source port: " + srcPort + " dest port: " + destPort + " and dest queues: " + WriteUshorts(queueSizes));

            // Build a new UtilityPath to represent the path being provisioned
            UtilityPath uPath = new UtilityPath();
            uPath.Id = id;
            // Port A gets the destination and port B the source; queues are set up only on side A.
            uPath.PortA = destPort;
            uPath.PortB = srcPort;
            uPath.QueuesA.AddSizes(queueSizes);

            // Actually write the path and queues to the OLT
            uPath.Commit();

            // Send the allocated path off to the UtilityPath store...
            idToUtility[id] = uPath;

            return id;
        }

        /// <summary>
        /// Allocates a bidirectional path on the OLT given the port to manage, the queue sizes
        /// desired for the upstream and downstream directions.  Note that if the sizes are null, then
        /// no queues will be allocated.
        /// </summary>
        public static UpDnPathSet AllocateBiDirectional(PortLabel oltPortA, ushort[] queueSizesA, PortLabel oltPortB, ushort[] queueSizesB)
        {
            // Uses id for side A and id + 1 for side B.
            ushort id = ReserveId();
            Status("Attempting to allocate ID A: " + id + " with OLT Port Source: " + oltPortA + " and Queue sizes: " + WriteUshorts(queueSizesA) + " ID B: " + (ushort)(id + 1) + " with OLT Port Source: " + oltPortB + " and Queue sizes: " + WriteUshorts(queueSizesB));

            // Build a new UtilityPath to represent the path being provisioned
            UtilityPath path = new UtilityPath();
            path.Id = id;
            path.PortA = oltPortA;
            path.PortB = oltPortB;
            path.QueuesA.AddSizes(queueSizesA);
            path.QueuesB.AddSizes(queueSizesB);

            // Actually write the path and queues to the OLT
            path.Commit();

            // Send the allocated path off to the UtilityPath store...
            idToUtility[id] = path;

            // The first element is the id + 1 queue and the second the id queue.
            return new UpDnPathSet(
                new LabelOltQueue((ushort)(id + 1), 0),
                new LabelOltQueue(id, 0));
        }

        private static ushort ReserveId()
        {
            if (freeHostIds.Count == 0)
                throw new ProvisioningException("No free path IDs exist");

            // Takes the lowest free ID first; freed IDs go to the end of the list and come back
            // last.
            ushort id = (ushort)freeHostIds[0];
            freeHostIds.RemoveAt(0);
            usedHostIds.Add(id);
            return id;
        }

        private static string WriteUshorts(ushort[] a)
        {
            StringBuilder sb = new StringBuilder();
            // A null array is written as an empty string.
            if (a == null)
                return sb.ToString();
            for (int i = 0; i < a.Length; i++)
                sb.Append(a[i] + " ");
            return sb.ToString();
        }

        /// <summary>
        /// If an id matches any of the pathIds we have set the path,
        /// then that path is reset to unallocated.  Otherwise, nothing happens.
        /// </summary>
        public static void Delete(params ushort[] ids)
        {
            // Removes every queue SLA on both sides, then deletes all IDs on the OLT in one call.
            Status("Attempting to delete the following paths: " + WriteUshorts(ids));
            foreach (ushort id in ids)
            {
                // GetPath rounds odd IDs down to even, so an odd ID acts on the whole pair.
                UtilityPath path = GetPath(id);

                for (ushort i = 0; i < path.QueuesA.Queues.Length; i++)
                    ProvSla.DeleteQueueSla(new LabelOltQueue(id, i));

                for (ushort i = 0; i < path.QueuesB.Queues.Length; i++)
                    ProvSla.DeleteQueueSla(new LabelOltQueue((ushort)(id + 1), i));

                // Remove the id from the in-use list, and reset the UtilityPath object
                if (usedHostIds.Contains(id))
                {
                    // Only IDs this manager reserved go back to the free list; others are just
                    // deleted on the OLT.
                    usedHostIds.Remove(id);
                    freeHostIds.Add(id);
                }
                idToUtility.Remove((ushort)(id - (id % 2)));
            }
            // Entries are removed from idToUtility, so a later GetPath of the same ID reads the
            // OLT again.
            ManagementPath.DeletePath(ids);
        }

        /// <summary>
        /// Return us all the used path Ids as a String.
        /// </summary>
        public static string Description()
        {
            // Create the header (the free and used ports list)
            StringBuilder sb = new StringBuilder("Used IDs: " +
                WriteUshorts((ushort[])usedHostIds.ToArray(typeof(ushort))) +
                " Unused IDs: " +
                WriteUshorts((ushort[])freeHostIds.ToArray(typeof(ushort))) + "\n");

            // Create the list of path mappings
            foreach (ushort id in idToUtility.Keys)
            {
                // Skips cached paths whose IDs have since been freed.
                if (!usedHostIds.Contains(id))
                    continue;

                UtilityPath path = (UtilityPath)idToUtility[id];
                sb.Append(path.ToString() + "\n");
            }

            return sb.ToString();
        }

        #endregion Allocation/Deallocation

        #region Path Lookup

        /// <summary>
        /// Handy method to retrieve us a path via it's ID number.  Be careful, the ID should be
        /// for the DN path (and you should know which direction is DN...)
        /// </summary>
        public static UtilityPath GetPath(ushort id)
        {
            // An odd ID is rounded to its even pair, e.g. 7 becomes 6, because paths are kept
            // under the even ID.
            if ((id % 2) == 1)
                id--;

            // A cache miss returns a clone, but a hit returns the cached object itself, so callers
            // may change shared state.
            if (!idToUtility.ContainsKey(id))
            {
                // Get the corresponding UtilityPath from the OLT
                UtilityPath path = ProvPath.GetPath(id);

                // put it back in the master list...
                idToUtility[id] = path;

                // return back a copy
                return (UtilityPath)path.Clone();
            }
            else
            {
                // Return what we have on record
                return (UtilityPath)idToUtility[id];
            }
        }

        /// <summary>
        /// Given a path id, returns the port of the OLT that is the source
        /// of the path.  The path may or may not be real.
        /// 
        /// The id should be the DN id for the path
        /// </summary>
        public static PortLabel GetPathSourcePort(ushort id)
        {
            // Returns the destination of the partner ID, so the source is always the other side of
            // the pair.
            if ((id % 2) == 1)
                return GetPathDestPort((ushort)(id - 1));
            else
                return GetPathDestPort((ushort)(id + 1));
        }

        /// <summary>
        /// Given a path id, returns the port of the OLT that is the destination
        /// of the path.  The path may or may not be real.
        /// 
        /// The id should be the DN id for the path
        /// </summary>
        public static PortLabel GetPathDestPort(ushort id)
        {
            // Odd IDs map to PortB and even ones to PortA.
            bool dnpath = ((id % 2) == 1);
            UtilityPath path = GetPath(id);

            if (dnpath)
                return path.PortB;
            else
                return path.PortA;
        }

        #endregion Path Lookup
    } // ManagerPath
}
