using OltCommunicationLib;
using Utilities;

namespace OltMessages.HostUtilities
{
  public partial class ProvOnu : ProvBase
  {
    #region Global Synchronous Commands

    /// <summary>
    /// Send a request for the synchronous command.
    /// </summary>
    public static void RestoreOnuDefaults(MacAddress onu)
    {
      SendMsg(new HostIfRestoreOnuDefaults() { onu = onu });
    }

    /// <summary>
    /// Send a request for the synchronous command.
    /// </summary>
    public static void ResetOnu(MacAddress onu)
    {
      SendMsg(new HostIfResetOnu() { onu = onu });
    }

    /// <summary>
    /// Send a request for the synchronous command.
    /// </summary>
    public static void ResetOnuStats(MacAddress onu)
    {
      SendMsg(new ResetONUStatisticsCounters() { OnuLabel = onu });
    }

    /// <summary>
    /// Send a request for the synchronous command.
    /// </summary>
    public static UtilGetOnuDyanmicBridgingEntries GetOnuDyanmicBridgingEntries(PortLabel onuPort)
    {
      // The reply fills this same message, so its fields are read after SendMsg returns.
      HostIfGetOnuDynamicBridgingEntries msg = new HostIfGetOnuDynamicBridgingEntries();
      msg.onuPort = onuPort;
      SendMsg(msg);

      // Takes the port echoed in the reply rather than the argument, together with the entries the
      // reply returned.
      return new UtilGetOnuDyanmicBridgingEntries(msg.onuPort, msg.entries);
    }

    /// <summary>
    /// Send a request for the synchronous command.
    /// </summary>
    public static void ClearOnuDynamicMacTable(PortLabel onuPort)
    {
      SendMsg(new HostIfClearOnuDynamicMacTable() { onuPort = onuPort });
    }
    #endregion

  }
}
