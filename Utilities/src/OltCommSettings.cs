/*
 * Holds timing and retry options for OLT communication, loaded from
 * "OltCommDriverSettings.ttrConfig" and reached through the Ds instance created on first access.
 * FieldDisplayInfo attributes give the text shown for each field.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Utilities
{
  public class OltCommSettings : SettingsHolderBase
  {
    [FieldDisplayInfo("Default number of milliseconds to wait for the OLT to respond to a host interface message")]
    public int responseTimeoutMs = 15000;
    [FieldDisplayInfo("Number of millseconds to wait between subsequent message sends to the OLT. It is not recommented to set this value to anything but zero.")]
    public int delayBetwenMessagesMs;
    [FieldDisplayInfo("Number of times to resend a message before declaring that it has failed")]
    public int maxRetryCount;
    [FieldDisplayInfo("Back off time for an OAM out of bandwidth error")]
    public int OutOfBandwdithTimeout = 500;
    [FieldDisplayInfo("Number of times to retry if OAM out of bandwidth error occurs")]
    public int oamOutOfBandwidthRetrys;
    /// <summary>
    /// These two fields carry no FieldDisplayInfo text.
    /// </summary>
    public int TimeToRememberMessageSendsMs = 60000;
    public int TimeToWaitforMultiAutoMessageSendsMs = 60000;
    [FieldDisplayInfo("Miliseconds to wait while attempting to connect to the OLT")]
    public int OltConnectTimeout = 1000;
    [FieldDisplayInfo("Use Thread Pool to dispatch events")]
    public bool UseThreadPoolToDispatchEvents;
    private static OltCommSettings ds;

    /// <summary>
    /// First access builds the instance and reloads it from file; later calls reuse it.
    /// </summary>
    public static OltCommSettings Ds
    {
      get
      {
        if (OltCommSettings.ds == null)
        {
          OltCommSettings.ds = new OltCommSettings();
          OltCommSettings.ds.Reload();
        }
        return OltCommSettings.ds;
      }
    }

    public OltCommSettings()
      : base("OltCommDriverSettings.ttrConfig")
    {
    }
  }
}
