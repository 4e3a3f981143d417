/*
 * Holds interop options loaded from "InteropSettings.ttrConfig", exposed through one shared
 * instance that is created and reloaded on first access.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Utilities
{
  public class InteropSettings : SettingsHolderBase
  {
    public bool changeReportMode;
    private static InteropSettings settings;
    public ReportMode reportMode;
    public bool changeOamSupport;
    public OamSupport oamSupport;
    public bool changeTelbezoManagement;
    public bool enableTelbezoManagement;

    /// <summary>
    /// The first read constructs and reloads; later reads return that same instance without
    /// reloading.
    /// </summary>
    public static InteropSettings Settings
    {
      get
      {
        if (InteropSettings.settings == null)
        {
          InteropSettings.settings = new InteropSettings();
          InteropSettings.settings.Reload();
        }
        return InteropSettings.settings;
      }
    }

    public InteropSettings()
      : base("InteropSettings.ttrConfig")
    {
    }
  }
}
