/*
 * Holds the 7 shaper dropdown weights of one OLT port. Set OltPort first; Refresh then reads the
 * weights through ProvSla, Default loads the ProvSla default table, and Commit writes the current
 * weights back. Changes made through Levels stay local until Commit.
 */
using System;
using OltCommunicationLib;
using Utilities;

namespace OltMessages.HostUtilities
{
    public class UtilityShaperDropdownWeights: UtilityBase
    {
        ushort[] levels = new ushort[7];
        PortLabel oltPort;

        /// <summary>
        /// Uses link number 0, which OltCommAccessPoint creates on first request.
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
        	ProvDebug.Status("Utility ShaperDropDownWeights: " + s);
        }
        
        public PortLabel OltPort {
        	get { return oltPort; }
        	set { oltPort = value; }
        }
        
        public ushort[] Levels {
        	get { return levels; }
            set
            {
                // Only a 7-entry array is accepted, but Refresh and Default assign the field
                // directly and skip this check.
                if (value.Length != 7)
                { 
                	throw new UtilityException("Array length must be 7"); 
                }
                levels = value;
            }
        }
        
        public void Refresh() {
        	UtilityShaperDropdownWeights sla = ProvSla.GetShaperDropdownWeights(oltPort);
        	levels = sla.levels;
        	Status("ShaperDropdownWeights refreshed: "+oltPort);
        }
        
        public void Default() {
        	levels = ProvSla.DefaultShaperDropdownWeights;
        	Status("Set UtilityShaperDropdownWeights to default: "+oltPort);
        }
        
        public void Commit() {
        	ProvSla.SetShaperDropdownWeights(oltPort, levels);
        }       
    }    
}
