/*
 * Exposes the optical power monitoring window to the host GUI as a plugin that keeps at most one
 * MainForm open at a time, shown as an MDI child of the host's form.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Ixnedex.PcHostGui.Plugin;

namespace OpticalMonitoringChartPlugin
{
    public class Plugin : IPlugin
    {
        /// <summary>
        /// Null whenever no window is open; the FormClosed handler resets it, so IsOpen turns false
        /// and the next OnOpen builds a new form.
        /// </summary>
        MainForm mainForm;

        public string Name
        {
            get { return "Optical Power Monitoring Demo"; }
        }

        public string Description
        {
            get { return "A one-stop panel for monitoring optical power across a network"; }
        }

        public bool IsOpen
        {
            get { return mainForm != null; }
        }

        public IEnumerable<IPluginSetting> Settings
        {
            // yield break gives an empty sequence, so the plugin offers no settings.
            get { yield break; }
        }

        public Plugin()
        {
            mainForm = null;
        }

        public void OnOpen(Form parentForm, IConnectionData data)
        {
            if (mainForm == null)
            {
                mainForm = new MainForm(data);
                mainForm.FormClosed += delegate (object sender, FormClosedEventArgs e)
                {
                    mainForm = null;
                };
                mainForm.MdiParent = parentForm;
                mainForm.Show();
            }
            else
            {
                // A repeated open only brings the existing window forward; the connection data
                // passed in is not forwarded here.
                mainForm.Activate();
            }
        }

        public void OnConnectionDataChanged(IConnectionData data)
        {
            // Ignored while no window is open.
            if(mainForm != null)
                mainForm.ChangeConnectionData(data);
        }
    }
}
