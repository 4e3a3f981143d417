using System.Diagnostics;
namespace Utilities
{
    public static class EventLogHelper
    {
        /// <summary>
        /// Derives the source and log from the service name
        /// </summary>
        /// <param name="serviceName">name of the service, source = serviceName + "Source", log=serviceName+"Log" </param>
        /// <returns>the event log properly initialized</returns>
        public static EventLog CreateEventLog(string serviceName)
        {
            string source = serviceName + "Source";
            string log = serviceName + "Log";
            if (!EventLog.SourceExists(source))
            {
                EventLog.CreateEventSource(source, log);
            }
            return new EventLog {Source = source, Log = log}; 
        }

        /// <summary>
        /// Derives the source and log from the service name
        /// </summary>
        /// <param name="serviceName">name of the service, source = serviceName + "Source", log=serviceName+"Log" </param>
        /// <returns>the event log installer properly initialized</returns>
        public static EventLogInstaller GetInstaller(string serviceName)
        {
            return new EventLogInstaller
                {
                    Source = serviceName + "Source",
                    Log = serviceName + "Log",
                    UninstallAction = System.Configuration.Install.UninstallAction.Remove
                };
        }
    }
}
