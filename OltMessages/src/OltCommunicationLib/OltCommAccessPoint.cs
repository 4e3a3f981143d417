using System;
using System.IO.Ports;
using System.Collections.Generic;

namespace OltCommunicationLib
{
    /// <summary>
    /// This class provides the ability to handle more then one communication link at a time. 
    /// </summary>	
    static public class OltCommAccessPoint
    {
        // The Dictionary that stores the communication links by their link number.
        static Dictionary<UInt16, OltMessaging> oltConnections = new Dictionary<UInt16, OltMessaging>();

        /// <summary>
        ///  This function returns the connection for the given number. If there is no connection yet then it creates one.
        /// </summary>
        /// <param name="connectionNumber">The number that identifies the communication link</param>
        static public OltMessaging GetOltConnection(UInt16 connectionNumber)
        {
            // Lookup creates the connection if it is absent, so any number returns a connection,
            // never null. The dictionary is not locked.
            if (!oltConnections.ContainsKey(connectionNumber))
            {
                oltConnections[connectionNumber] = new OltMessaging();
            }
            return oltConnections[connectionNumber];
        }
    }
}
