/*
 * Contract a host uses with a plugin: name, description, open state and editable settings, plus
 * callbacks that hand over connection data on open and on change.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ixnedex.PcHostGui.Plugin
{
    public interface IPlugin
    {
        string Name { get; }
        string Description { get; }
        bool IsOpen { get; }
        IEnumerable<IPluginSetting> Settings { get; }

        void OnOpen(Form parentForm, IConnectionData data);
        void OnConnectionDataChanged(IConnectionData data);
    }
}
