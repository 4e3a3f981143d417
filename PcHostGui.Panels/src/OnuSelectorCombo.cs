using System;
using System.ComponentModel;
using System.Windows.Forms;
using PcHostGui.Templates.ONU_Templates;

namespace PcHostGui.Panels
{
    /// <summary>
    /// Combo box listing the ONUs of a state manager's OLT; the list follows ONUs coming and
    /// going.
    /// </summary>
    public class OnuSelectorCombo : ComboBox
    {
        private StateManager _stateMan;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public StateManager StateManager
        {
            get { return _stateMan; }
            set
            {
                if (_stateMan != null)
                {
                    _stateMan.DeviceAdded -= StateMan_DeviceChanged;
                    _stateMan.DeviceRemoved -= StateMan_DeviceChanged;
                }
                _stateMan = value;
                Repopulate();
                if (_stateMan != null)
                {
                    _stateMan.DeviceAdded += StateMan_DeviceChanged;
                    _stateMan.DeviceRemoved += StateMan_DeviceChanged;
                }
            }
        }

        /// <summary>
        /// The chosen ONU, or null.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OnuTemplate SelectedOnu
        {
            get { return SelectedItem as OnuTemplate; }
            set { SelectedItem = value; }
        }

        public void Repopulate()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(Repopulate));
                return;
            }

            OnuTemplate selected = SelectedOnu;
            BeginUpdate();
            Items.Clear();
            if (_stateMan != null)
            {
                foreach (OnuTemplate onu in _stateMan.Olt.GetAllOnus())
                    Items.Add(onu);
            }
            EndUpdate();

            if (selected != null && Items.Contains(selected))
                SelectedItem = selected;
            else if (Items.Count > 0)
                SelectedIndex = 0;
        }

        private void StateMan_DeviceChanged(object sender, DeviceChangedEventArgs e)
        {
            if (e.Device is OnuTemplate && IsHandleCreated)
                Repopulate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                StateManager = null;
            base.Dispose(disposing);
        }
    }
}
