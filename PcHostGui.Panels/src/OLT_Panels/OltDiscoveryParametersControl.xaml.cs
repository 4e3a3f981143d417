/*
 * WPF code-behind for editing an OLT port's discovery parameters. The template is stored as
 * gridMain's DataContext so that the XAML bindings read it. Bitmap editor events call back here
 * for speed names, which are looked up from the EponSpeeds type descriptor. They also ask whether
 * each speed may be chosen, which depends on the owning OLT's product ID and the port number.
 * Revert refreshes the bindings, and a count change refreshes the process list.
 */
using System;
using System.Linq;
using PcHostGui.Templates;
using PcHostGui.Templates.Common_Templates;
using System.Windows;
using System.Windows.Controls;
using PcHostGui.Templates.OLT_Templates;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Ixnedex.Host.MessageFramework;
using Utilities.Editors;

namespace PcHostGui.Panels.OLT_Panels
{
  /// <summary>
  /// Interaction logic for OltDiscoveryParametersControl.xaml
  /// </summary>
  public partial class OltDiscoveryParametersControl : UserControl
  {
    #region Public Properties

    public OltPortDiscoveryParamsTemplate DataTemplate
    {
      get
      {
        // Off the UI thread, the getter re-enters itself through Dispatcher.Invoke, so the
        // DataContext is only read on the dispatcher thread; the setter does the same.
        return gridMain.Dispatcher.CheckAccess()
          ? (OltPortDiscoveryParamsTemplate)gridMain.DataContext
          : (OltPortDiscoveryParamsTemplate)Dispatcher.Invoke(new Func<object>(() => DataTemplate));
      }
      set
      {
        if (gridMain.Dispatcher.CheckAccess())
        {
          gridMain.DataContext = value;
        }
        else
        {
          Dispatcher.Invoke(new Action(() => DataTemplate = value));
        }
      }
    }

    private OltTemplate Olt
    {
      get
      {
        // Throws InvalidCastException if the template's Port is not an OltPortTemplate, and fails
        // if DataTemplate is null.
        return ((OltPortTemplate)DataTemplate.Port).Olt;
      }
    }
    #endregion

    #region Constructors

    public OltDiscoveryParametersControl()
    {
      InitializeComponent();
    }

    #endregion

    #region Public Methods

    public void Revert()
    {
      var dataContext = gridMain.DataContext;
      // Clearing and then restoring the DataContext makes WPF re-evaluate every binding; assigning
      // the same object again would raise no change.
      gridMain.DataContext = null;
      gridMain.DataContext = dataContext;
    }

    #endregion

    #region Private Helpers

    private void CountValueChanged(object sender, EventArgs e)
    {
      itmsProcesses.Items.Refresh();
    }

    private void SpeedNameRequested(object sender, BitmapEditorNameEventArgs e)
    {
      e.Name = GetSpeedName((EponSpeeds)e.Value);
    }

    private void DownSpeedEnabledRequested(object sender, BitmapEditorEnabledEventArgs e)
    {
      // Only X4_X1_TELBEZO restricts speeds; other products keep whatever enabled state the editor
      // supplies. Port 0 blocks every downstream speed, and other ports block only Speed2500_1000.
      if (ProductIDs.Is(Olt.GetProductID(), OltProductIDs.X4_X1_TELBEZO))
      {
        if (DataTemplate.PortNum == 0)
        {
          e.IsEnabled = false;
        }
        else if (Equals(e.Value, EponSpeeds.TwoG))
        {
          e.IsEnabled = false;
        }
      }
    }

    private void UpSpeedEnabledRequested(object sender, BitmapEditorEnabledEventArgs e)
    {
      // Port 0 blocks only TenG upstream, and any other port blocks both TwoG and TenG.
      if (ProductIDs.Is(Olt.GetProductID(), OltProductIDs.X4_X1_TELBEZO))
      {
        if (DataTemplate.PortNum == 0)
        {
          if (Equals(e.Value, EponSpeeds.TenG))
          {
            e.IsEnabled = false;
          }
        }
        else if (Equals(e.Value, EponSpeeds.TwoG) || Equals(e.Value, EponSpeeds.TenG))
        {
          e.IsEnabled = false;
        }
      }
    }

    private static string GetSpeedName(EponSpeeds speed)
    {
      var descriptor = (IEnumDescriptor)OltConnection.MessageManagement.GetCustomTypeDescriptor(typeof(EponSpeeds));
      // Entries are matched by numeric value; First throws InvalidOperationException when no entry
      // has the speed's value.
      return ((IDescribed)descriptor.GetEntries().First(e => Convert.ToInt32(e.Value) == (int)speed)).Description;
    }

    #endregion
  }
}
