/*
 * Two holders for per-port DBA tables, each keyed by a PortLabel: one holds 7 dropdown weights and
 * the other 8 polling-rate levels. The caller sets the port first. Refresh then reads the table
 * from the OLT through ProvSla, Default loads the ProvSla default table, and Commit writes the
 * current levels back for that port. Edits made through Levels stay local until Commit is called.
 */
using System;
using OltCommunicationLib;
using Utilities;

namespace OltMessages.HostUtilities
{
    public class UtilityDbaDropdownWeights: UtilityBase
    {
        ushort[] levels = new ushort[7];
        PortLabel oltEponPort;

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
        
        static void Status(string s) {
        	ProvDebug.Status("Utility DbaDropDownWeights: " + s);
        }
        
        public PortLabel OltEponPort {
        	get { return oltEponPort; }
        	set { oltEponPort = value; }
        }
        
        public ushort[] Levels {
        	get { return levels; }
            set
            {
                // Exactly 7 entries are accepted; the array is kept by reference, so later edits
                // by the caller change these levels too.
                if (value.Length != 7)
                { 
                	throw new UtilityException("Array length must be 7"); 
                }
                levels = value;
            }
        }
        
        public void Refresh() {
        	UtilityDbaDropdownWeights sla = ProvSla.GetDbaDropdownWeights(oltEponPort);
        	// Refresh and Default assign the field directly, so the length check in the Levels
        	// setter does not run for them.
        	levels = sla.levels;
        	Status("DbaDropdownWeights refreshed: "+oltEponPort);
        }
        
        public void Default() {
        	levels = ProvSla.DefaultDbaDropdownWeights;
        	Status("Set UtilityDbaDropdownWeights to default: "+oltEponPort);
        }
        
        public void Commit() {
        	ProvSla.SetDbaDropdownWeights(oltEponPort, levels);
        }       
    }
    
    public class UtilityDbaPollingRate: UtilityBase
    {
        ushort[] levels = new ushort[8];
        PortLabel oltEponPort;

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
        
        static void Status(string s) {
        	ProvDebug.Status("Utility DbaPollingRate: " + s);
        }
        
        public PortLabel OltEponPort {
        	get { return oltEponPort; }
        	set { oltEponPort = value; }
        }
        
        public ushort[] Levels {
        	get { return levels; }
            set
            {
                // The polling-rate table needs 8 entries, one more than the dropdown weights.
                if (value.Length != 8)
                { 
                	throw new UtilityException("Array length must be 8"); 
                }
                levels = value;
            }
        }
        
        public void Refresh() {
        	UtilityDbaPollingRate sla = ProvSla.GetDbaPollingRate(oltEponPort);
        	levels = sla.levels;
        	Status("DbaPollingRate refreshed: "+oltEponPort);
        }
        
        public void Default() {
        	levels = ProvSla.DefaultDbaPollingRate;
        	Status("Set UtilityDbaPollingRate to default: "+oltEponPort);
        }
        
        public void Commit() {
        	// Sends whatever levels currently holds for oltEponPort, whether it came from Refresh,
        	// Default or the Levels setter.
        	ProvSla.SetDbaPollingRate(oltEponPort, levels);
        }       
    }    
}
