/*
 * Models provisioned paths for host utilities. UtilityPathsProvisioned maps every path id to its
 * usage count, filled from a HostIfPathGetAll reply. It also splits the ids within ProvPath's host
 * id bounds into in-use and not-in-use lists. UtilityPath holds one path's two ports and their
 * queue lists, and reads, sets up or deletes that path through ProvPath. PathQueues is the ordered
 * list of queue sizes carried by each side of a path.
 */
using System;
using System.Collections;
using Utilities;
using OltCommunicationLib;

namespace OltMessages.HostUtilities
{
    public class UtilityPathsProvisioned: UtilityBase
    {
        /// <summary>
        /// Maps each path id to its usage count as boxed values, covering all ids, not just those
        /// within the host bounds.
        /// </summary>
        internal Hashtable paths = new Hashtable();
        ushort[] hostPathIds;
        ushort[] hostPathIdsInUse;
        ushort[] hostPathIdsNotInUse;
        		
        public ushort[] Paths {
        	get { 
        		// Copies the keys into a new array; Hashtable keeps no fixed order, so the ids are
        		// not sorted.
        		return (ushort[])(new ArrayList(paths.Keys).ToArray(typeof(ushort)));
        	}
        }
        		
        public ushort[] HostPathIds { 
        	get { return hostPathIds; }
        }
        
        public ushort[] HostPathIdsInUse { 
        	get { return hostPathIdsInUse; }
        }
        
        public ushort[] HostPathIdsNotInUse { 
        	get { return hostPathIdsNotInUse; }
        }
        
       	public ushort GetUsage(ushort pathId) {
        	// An id not in the table returns null, and unboxing null to ushort throws.
        	return (ushort)paths[pathId];
        }
        
        public void Refresh() {
        	UtilityPathsProvisioned u = ProvPath.GetIdsProvisioned();
        	hostPathIds = u.hostPathIds;
        	hostPathIdsInUse = u.hostPathIdsInUse;
        	hostPathIdsNotInUse = u.hostPathIdsNotInUse;
        	paths = u.paths;
        }
        
        internal void Refresh(HostIfPathGetAll h)
        {
        	ArrayList hostPathIdsA = new ArrayList();
        	ArrayList hostPathIdsInUseA = new ArrayList();
        	ArrayList hostPathIdsNotInUseA = new ArrayList();
        	// Cleared first so ids missing from this reply do not survive from an earlier one.
        	paths.Clear();
        	foreach (PathInfo p in h.info)
        	{
        		paths[p.id] = p.usageCount;
        		// For example, with bounds 10 to 20, entries 5 (usage 0), 12 (usage 3) and 15
        		// (usage 0) all go into paths. Of these, 12 and 15 go into HostPathIds, 12 into
        		// HostPathIdsInUse and 15 into HostPathIdsNotInUse.
        		if (
        			p.id >= ProvPath.LowerHostIdBound && 
        			p.id <= ProvPath.UpperHostIdBound
        		) {
        			hostPathIdsA.Add(p.id);
        			if (p.usageCount != 0) hostPathIdsInUseA.Add(p.id);
        			else hostPathIdsNotInUseA.Add(p.id);
        		}
        	}
        	hostPathIds = (ushort[])(hostPathIdsA.ToArray(typeof(ushort)));
        	hostPathIdsNotInUse = (ushort[])(hostPathIdsNotInUseA.ToArray(typeof(ushort)));
        	hostPathIdsInUse = (ushort[])(hostPathIdsInUseA.ToArray(typeof(ushort)));
        }
    }
    
    public class UtilityPath: UtilityBase, ICloneable
    {
        ushort id;
        PathQueues queuesA = new PathQueues(); 
        PathQueues queuesB = new PathQueues(); 
        PortLabel portA;
        PortLabel portB;
        ushort usage;
        
        public ushort Id {
            get { return id; }
            set { id = value; }
        }

        public PortLabel PortA {
            get { return portA; }
            set { portA = value; }
        }

        public PortLabel PortB {
            get { return portB; }
            set { portB = value; }
        }
        
        public PathQueues QueuesA {
            get { return queuesA; }
            set { queuesA = value; }
        }

        public PathQueues QueuesB {
            get { return queuesB; }
            set { queuesB = value; }
        }

        public ushort Usage {
            get { return usage; }
            set { usage = value; }
        }
        
        public void Refresh() {
        	UtilityPath u = ProvPath.GetPath(id);
        	id = u.id;
			queuesA = u.queuesA;
			queuesB = u.queuesB;
			portA = u.portA;
			portB = u.portB;
			usage = u.usage;
        }
        
        public void Commit() {
        	// Both ports must be set, since each is converted to a port number by
        	// ProvPath.LabelToNum.
        	if ((portA == null) || (portB == null))
        	{
        		throw new UtilityException("We cannot commit a path when one of the ports has not been assigned");
        	}
        	ProvPath.SetupPath(id, ProvPath.LabelToNum(portA), ProvPath.LabelToNum(PortB), queuesA.Queues, queuesB.Queues);
        }
        
        
        public void Delete() {
        	ProvPath.DeletePath(new ushort[]{id});
        }
        
        public object Clone() {
        	// Clones the ports and queues so the copy can be edited without touching this path;
        	// both ports must be set, or calling Clone on them throws.
        	return new UtilityPath{id=id, 
        						   portA = portA.Clone(), 
        						   portB = portB.Clone(), 
        						   queuesA = (PathQueues)queuesA.Clone(), 
        						   queuesB = (PathQueues)queuesB.Clone(),
        						   usage = usage
        						   };
        }
    }
    
    public class PathQueues: ICloneable
    {
        ArrayList queues;
        
        public override string ToString()
        {
        	string s = "Queues: ";
        	foreach (ushort u in queues) s+=u+" ";
        	s+="\n";
        	return s;
        }
        
        public PathQueues(params ushort[] sizes) {
        	queues = new ArrayList(sizes);
        }

        public PathQueues() { 
        	queues = new ArrayList();
        }
        
        public ushort[] Queues { 
        	// Returns a new array on each call, so changing it does not change the stored list.
        	get { return (ushort[])(queues.ToArray(typeof(ushort))); }
        	set { queues = new ArrayList(value); }
        }

        public void AddSizes(ushort count, ushort size) {
        	// Appends the same size count times. A call with two ushort arguments binds here, so
        	// AddSizes(4, 512) adds four queues of 512, not the values 4 and 512.
        	for(int i=0; i<count; i++)
        		queues.Add(size);
        }
        
        public void AddSizes(params ushort[] sizes) {
        	if (sizes != null) foreach (ushort u in sizes) queues.Add(u);
        }
        
        public void Clear() {
        	queues.Clear();
        }
        
        public Object Clone() {
        	return new PathQueues((ushort[])(queues.ToArray(typeof(ushort))));
        }
    }
}
