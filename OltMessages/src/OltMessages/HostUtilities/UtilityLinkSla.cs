/*
 * Holds the service-level settings of one link, identified by its MAC address. These cover minimum
 * and maximum bandwidth, burst size, scheduler level and tokens, plus force-report, polling level,
 * TDM rate and grant length. Set Link first. Refresh copies every value from the SLA that
 * ProvSla.GetLinkSla returns for it, Default loads ProvSla defaults, and Commit sends all twelve
 * values to ProvSla.SetLinkSla. Property setters only change local fields, so changes reach the
 * OLT only through Commit.
 */
using System;
using OltCommunicationLib;
using Utilities;

namespace OltMessages.HostUtilities
{
    public class UtilityLinkSla: UtilityBase
    {
        /// <summary>
        /// Link is the key for Refresh and Commit; the remaining fields are the settings read or
        /// written for it.
        /// </summary>
        MacAddress link;
        uint minBandwidth;
        ushort minBurstSize;
        byte minSchedulerLevel;
        ushort minTokens;
        uint maxBandwidth;
        ushort maxBurstSize;
        byte maxSchedulerLevel;
        ushort maxTokens;
        byte forceReport;
        byte pollingLevel;
        uint tdmRate;
        uint tdmGrantLength;

        /// <summary>
        /// Sends over link number 0 from OltCommAccessPoint, which creates that connection on first
        /// use.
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
        /// Prefixes status text so log lines show which utility produced them.
        /// </summary>
        static void Status(string s) {
        	ProvDebug.Status("Utility Link SLA: " + s);
        }
        
        public MacAddress Link {
        	get { return link; }
        	set { link = value; }
        }
        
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
        
        public byte ForceReport {
        	get { return forceReport; }
        	set { forceReport = value; }
        }
        
        public byte PollingLevel {
        	get { return pollingLevel; }
        	set { pollingLevel = value; }
        }
        
        public uint TdmRate {
        	get { return tdmRate; }
        	set { tdmRate = value; }
        }
        
        public uint TdmGrantLength {
        	get { return tdmGrantLength; }
        	set { tdmGrantLength = value; }
        }
        
        public void Refresh() {
        	// Reads a fresh UtilityLinkSla for the current link and copies each field, so this
        	// object keeps its own identity while taking the OLT's values.
        	UtilityLinkSla sla = ProvSla.GetLinkSla(link);
        	minBandwidth = sla.minBandwidth;
        	minBurstSize = sla.minBurstSize;
        	minSchedulerLevel = sla.minSchedulerLevel;
        	minTokens = sla.minTokens;
        	maxBandwidth = sla.maxBandwidth;
        	maxBurstSize = sla.maxBurstSize;
        	maxSchedulerLevel = sla.maxSchedulerLevel;
        	maxTokens = sla.maxTokens;
        	forceReport = sla.forceReport;
        	pollingLevel = sla.pollingLevel;
        	tdmRate = sla.tdmRate;
        	tdmGrantLength = sla.tdmGrantLength;
        	Status("Link SLA Refreshed: "+link);
        }
        
        public void Default() {
            minBandwidth = ProvSla.DefaultMinBandwidth;
            minBurstSize = ProvSla.DefaultMinBurstSize;
            minSchedulerLevel = ProvSla.DefaultMinSchedLevel;
            minTokens = ProvSla.DefaultMinSchedToken;
                  
            maxBandwidth = ProvSla.DefaultMaxBandwidth;
            // Burst size and tokens take the link-specific defaults on the max side, while the min
            // side uses the general defaults.
            maxBurstSize = ProvSla.DefaultMaxBurstSizeLink;
            maxSchedulerLevel = ProvSla.DefaultMaxSchedLevel;
            maxTokens = ProvSla.DefaultMaxSchedTokenLink;
            
            forceReport = ProvSla.DefaultForceReport;
            pollingLevel = ProvSla.DefaultPollingLevel;
                        
            tdmRate = ProvSla.DefaultTdmRate;
            tdmGrantLength = ProvSla.DefaultTdmGrantLength;
        	Status("Set UtilityLinkSla to default: "+link);
        }
        
        public void Commit() {
        	// Arguments are positional, and the min and max groups share the same types (uint,
        	// ushort, byte, ushort), so swapping them here would still compile but send the wrong
        	// settings.
        	ProvSla.SetLinkSla(
        		link, minBandwidth, minBurstSize, minSchedulerLevel, minTokens,
        		maxBandwidth, maxBurstSize, maxSchedulerLevel, maxTokens,
        		forceReport, pollingLevel, tdmRate, tdmGrantLength
			);
        }
    }
}
