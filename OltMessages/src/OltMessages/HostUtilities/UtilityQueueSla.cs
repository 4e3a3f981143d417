/*
 * Keeps a local working copy of one queue's eight shaping values. Refresh copies them from the
 * object ProvSla.GetQueueSla returns for Target, Default fills them from ProvSla default
 * constants, and Commit passes Target with all eight values to ProvSla.SetQueueSla. Refresh and
 * Commit both depend on Target, so set it first; Default uses it only in its log line.
 */
using System;
using OltCommunicationLib;
using Utilities;

namespace OltMessages.HostUtilities
{
    /// <summary>
    /// Queue counterpart of UtilityLinkSla. It is keyed by a LabelOltQueue and carries only the min
    /// and max shaping fields, with no polling or TDM fields.
    /// </summary>
    public class UtilityQueueSla: UtilityBase
    {
        /// <summary>
        /// Target is the key for both the read in Refresh and the write in Commit.
        /// </summary>
        LabelOltQueue target;
        uint minBandwidth;
        ushort minBurstSize;
        byte minSchedulerLevel;
        ushort minTokens;
        uint maxBandwidth;
        ushort maxBurstSize;
        byte maxSchedulerLevel;
        ushort maxTokens;
        
        /// <summary>
        /// Sends on connection 0, looking it up twice. A null lookup throws a plain Exception, not
        /// UtilityException.
        /// </summary>
        static Message SendMsg(Message msg)
        { 
        	if(OltCommAccessPoint.GetOltConnection(0) != null) 
        	{
    			return OltCommAccessPoint.GetOltConnection(0).SendMessage(msg);
        	}
        	else 
        	{ 
    			throw new Exception("Expected a message sender!"); 
        	} 
        }
        	
        /// <summary>
        /// The prefix marks these log lines as coming from this class, apart from the link SLA
        /// ones.
        /// </summary>
        static void Status(string s) {
        	ProvDebug.Status("Utility Queue SLA: " + s);
        }
        
        public LabelOltQueue Target {
        	get { return target; }
        	set { target = value; }
        }
        
        /// <summary>
        /// All setters store the value as given, with no range check and no check that a min value
        /// stays at or below its max.
        /// </summary>
        public uint MinBandwidth {
        	get { return minBandwidth; }
        	set { minBandwidth = value; }
        }
        
        public ushort MinBurstSize {
        	get { return minBurstSize; }
        	set { minBurstSize = value; }
        }
        
        public byte MinSchedulerLevel {
        	get { return minSchedulerLevel; }
        	set { minSchedulerLevel = value; }
        }
        
        public ushort MinTokens {
        	get { return minTokens; }
        	set { minTokens = value; }
        }
        
        public uint MaxBandwidth {
        	get { return maxBandwidth; }
        	set { maxBandwidth = value; }
        }
        
        public ushort MaxBurstSize {
        	get { return maxBurstSize; }
        	set { maxBurstSize = value; }
        }
        
        public byte MaxSchedulerLevel {
        	get { return maxSchedulerLevel; }
        	set { maxSchedulerLevel = value; }
        }
        
        public ushort MaxTokens {
        	get { return maxTokens; }
        	set { maxTokens = value; }
        }
        
        public void Refresh() {
        	// A refresh replaces every local field, which discards any unsaved edits.
        	UtilityQueueSla sla = ProvSla.GetQueueSla( target );
        	// Copies field by field, so this object keeps its own target rather than taking the
        	// fetched one's.
        	minBandwidth = sla.minBandwidth;
        	minBurstSize = sla.minBurstSize;
        	minSchedulerLevel = sla.minSchedulerLevel;
        	minTokens = sla.minTokens;
        	maxBandwidth = sla.maxBandwidth;
        	maxBurstSize = sla.maxBurstSize;
        	maxSchedulerLevel = sla.maxSchedulerLevel;
        	maxTokens = sla.maxTokens;
        	// Logs only after all eight fields are copied, so an exception from GetQueueSla leaves
        	// the object unchanged and unlogged.
        	Status("Queue SLAs refreshed: "+target);
        }
        
        /// <summary>
        /// Every field is sent, so values that were never loaded are written as zero.
        /// </summary>
        public void Commit() {
        	ProvSla.SetQueueSla(
        		target, minBandwidth, minBurstSize, minSchedulerLevel, minTokens,
        		maxBandwidth, maxBurstSize, maxSchedulerLevel, maxTokens
			);
        }
        
        /// <summary>
        /// Uses the queue-specific max burst size and max token defaults, not the link ones.
        /// </summary>
        public void Default() {
            minBandwidth = ProvSla.DefaultMinBandwidth;
            minBurstSize = ProvSla.DefaultMinBurstSize;
            minSchedulerLevel = ProvSla.DefaultMinSchedLevel;
            minTokens = ProvSla.DefaultMinSchedToken;
            
            maxBandwidth = ProvSla.DefaultMaxBandwidth;
            maxBurstSize = ProvSla.DefaultMaxBurstSizeQueue;
            maxSchedulerLevel = ProvSla.DefaultMaxSchedLevel;
            maxTokens = ProvSla.DefaultMaxSchedTokenQueue;
        	// Nothing reaches the device here; the defaults stay local until Commit. There is no
        	// space after the colon, so the text runs straight into the target.
        	Status("Set UtilityQueueSla to default:"+target);
        }
    }
}
