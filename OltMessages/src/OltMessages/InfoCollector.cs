using System;
using Utilities;
using ReturnCodes = OltCommunicationLib.ReturnCodes;
using FailedReturnCodeException = OltCommunicationLib.FailedReturnCodeException;

namespace OltMessages
{
    public class ExceptionInfoCollector : ApplicationException
    {
        public ExceptionInfoCollector(string s)
            : base(s)
        { }
    }
    /// <summary>
    /// This class provided querry facilities for collecting
    /// information about OLT-attached ONUs
    /// </summary>
    public class InfoCollector
    {
        /// <summary>
        /// Converts the wait from seconds to milliseconds, so 5 becomes 5000 before sending.
        /// </summary>
        private static Message SendMsg(OltCommunicationLib.OltMessaging olt, Message msg, int timeToWait)
        {
            if (olt != null)
                return olt.SendMessage(msg, timeToWait * 1000);
            else
                throw new ExceptionInfoCollector("Expected a message sender!");
        }
        /// <summary>
        /// This field will contain the last used OnuInformation message version querried by the user.
        /// </summary>
        private static int lastWorkingOnuInfoVer = 0;
        private static int onuInfoVersions = 2;
        /// <summary>
        /// Returns an OnuInformation structure with default timeout value.
        /// </summary>
        public static OnuInformation GetOnuInformation(Utilities.MacAddress link, OltCommunicationLib.OltMessaging olt)
        {
            // Passes the driver's responseTimeoutMs as the wait, and SendMsg multiplies it by a
            // further 1000.
            return GetOnuInformation(link, OltCommunicationLib.OltMessaging.DriverSettings.responseTimeoutMs, olt);
        }
        /// <summary>
        /// This function querries the OLT for complete information about an ONU.  
        /// </summary>
        /// <param name="link">The ONU that is being querried for information</param>
        /// <param name="timeToWait">If the guts of the code is waiting for a response this is the amount of time to wait for the response.</param>
        /// <returns>An OnuInformation structure containing the combined information about an ONU</returns>
        public static OnuInformation GetOnuInformation(Utilities.MacAddress link, int timeToWait, OltCommunicationLib.OltMessaging olt)
        {
            // Tries each version at most once per call: if the current one answers NotSupported,
            // the loop flips to the other and tries again; any other failure is rethrown.
            for (int ver = 0; ver < onuInfoVersions; ver++)
            {
                if (lastWorkingOnuInfoVer == 0)
                {
                    try
                    {
                        OltMessages.GetOnuInformationMessage getOnuInformation = new OltMessages.GetOnuInformationMessage();
                        getOnuInformation.linkMac = link;
                        SendMsg(olt, getOnuInformation, timeToWait);
                        return new OnuInformation(getOnuInformation);
                    }
                    catch (FailedReturnCodeException ex)
                    {
                        if (ex.ReturnCode != OltCommunicationLib.ReturnCodes.CommandNotSupported)
                            throw;
                        // Remembers the older version so later calls start there rather than
                        // repeating the rejected request.
                        lastWorkingOnuInfoVer = 1;
                        continue;
                    }
                }
                else if (lastWorkingOnuInfoVer == 1)
                {
                    try
                    {
                        OltMessages.GetOnuInformationMessageV0 getOnuInformationV0 = new OltMessages.GetOnuInformationMessageV0();
                        getOnuInformationV0.linkMac = link;
                        SendMsg(olt, getOnuInformationV0, timeToWait);
                        return new OnuInformation(getOnuInformationV0);
                    }
                    catch (FailedReturnCodeException ex)
                    {
                        if (ex.ReturnCode != OltCommunicationLib.ReturnCodes.CommandNotSupported)
                            throw;
                        // Switches back to the newer version; when both are rejected, the loop
                        // ends and the call throws.
                        lastWorkingOnuInfoVer = 0;
                        continue;

                    }
                }
            }

            // Reached only when both versions returned NotSupported in this call.
            throw new ExceptionInfoCollector("Unable to collect ONU information");
        }


    }
}
