/*
 * Lists an ONU's capabilities from an OnuTelbezoCapabilitiesTemplate as read-only Parameter/Value
 * rows in one details-view ListView. RevertWidgets hands the rebuild to RevertWidgetsGui on the UI
 * thread. That method clears the list and fills it from Caps21 when TelbezoVersion is Telbezo21,
 * and from Caps20 otherwise. Enum codes become text through the static translators, which fall
 * back to the raw number for values they don't list, and bool values become Yes or No. The
 * controls exist only after InitializeComponent, which the template constructor leaves to
 * FinishConstruction.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates.TELBEZO;
using Ixnedex.Host.Messages.Tip.Structures;
using System.ComponentModel;

#endregion

namespace PcHostGui.Panels.ONU_Panels.TELBEZO
{
    public class OnuTelbezoCapabilitiesPanel : TemplatedControl
    {
        public OnuTelbezoCapabilitiesPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the template only; the ListView is created later by FinishConstruction.
        /// </summary>
        public OnuTelbezoCapabilitiesPanel(OnuTelbezoCapabilitiesTemplate pTemplate)
        {
            _t = pTemplate;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        #region InitializeComponent

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._lstMain = new System.Windows.Forms.ListView();
            this._colName = new System.Windows.Forms.ColumnHeader();
            this._colVal = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // _lstMain
            // 
            this._lstMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lstMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._colName,
            this._colVal});
            this._lstMain.Location = new System.Drawing.Point(8, 8);
            this._lstMain.Name = "_lstMain";
            this._lstMain.Size = new System.Drawing.Size(480, 336);
            this._lstMain.TabIndex = 0;
            this._lstMain.View = System.Windows.Forms.View.Details;
            // 
            // _colName
            // 
            this._colName.Text = "Parameter";
            this._colName.Width = 132;
            // 
            // _colVal
            // 
            this._colVal.Text = "Value";
            this._colVal.Width = 298;
            // 
            // OnuTelbezoCapabilitiesPanel
            // 
            this.Controls.Add(this._lstMain);
            this.DockPadding.All = 4;
            this.Name = "OnuTelbezoCapabilitiesPanel";
            this.Size = new System.Drawing.Size(496, 352);
            this.ResumeLayout(false);

        }
        #endregion

        #region TemplatedControl Functions

        public override bool CanApply
        {
            get
            {
                // Never edit ANything
                return false;
            }
        }

        public override bool CanRevert
        {
            get
            {
                return true;
            }
        }

        public override DeviceTemplate Template
        {
            get
            {
                return _t;
            }
            set
            {
                // A template that isn't an OnuTelbezoCapabilitiesTemplate becomes null, which
                // makes RevertWidgets return without touching the list.
                _t = value as OnuTelbezoCapabilitiesTemplate;
            }
        }

        public override void RevertWidgets()
        {
            if (_t == null)
                return;
            // Invoke runs the rebuild synchronously on the thread that owns the control, so the
            // ListView is only changed on that thread.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            _lstMain.BeginUpdate();
            // Clearing first keeps repeated reverts from stacking duplicate rows, and BeginUpdate
            // above with EndUpdate below holds off redrawing until all rows are in.
            _lstMain.Items.Clear();
            // Any version other than Telbezo21 falls through to the Caps20 layout.
            if (_t.TelbezoVersion == TelbezoVersion.Telbezo21)
            {
                AddItem("ONU Type:", GetOnuTypeName(_t.Caps21.OnuType));
                // SingleLlid true reads as S-LLID only, and false reads as M-LLID support.
                AddItem("Multi-LLID:", _t.Caps21.SingleLlid ? "Only Support S-LLID" : "Support M-LLID");
                AddItem("Protection Type:", GetProtectionTypeName(_t.Caps21.ProtectionType));
                AddItem("Num of PON IF:", _t.Caps21.NumPonIFs.ToString());
                AddItem("Num of Slot:", _t.Caps21.NumSlots.ToString());
                AddItem("Num of Interface type:", _t.Caps21.InterfacesCount.ToString());
                // Each interface adds two rows, its type and then its port count, so three
                // interfaces add six rows after the interface-type count.
                foreach (Telbezo21OnuInterface OnuInterface in _t.Caps21.Interfaces)
                {
                    AddItem("Interface Type:", GetInterfaceTypeName(OnuInterface.Type));
                    AddItem("Num of Ports:", OnuInterface.NumPorts.ToString());
                }
                AddItem("Battery Backup",(_t.Caps21.BatteryBackup ? "Has Backup Battery" : "No Backup Battery").ToString());
            }
            else
            {
                // Each service row masks Services with one flag and reads Yes when any bit of that
                // flag is set, otherwise No.
                AddItem("Supports Gigabit Ethernet", 
                    ((_t.Caps20.Services & TelbezoOnuServicesSupported.GePort) > 0));
                AddItem("Supports Fast Ethernet",
                    ((_t.Caps20.Services & TelbezoOnuServicesSupported.FePort) > 0));
                AddItem("Supports VoIP",
                    ((_t.Caps20.Services & TelbezoOnuServicesSupported.Voip) > 0));
                AddItem("Supports TDM",
                    ((_t.Caps20.Services & TelbezoOnuServicesSupported.Tdm) > 0));
                AddItem("Number of Gigabit Ethernet Ports", _t.Caps20.NumGEPorts.ToString());
                // X16 pads the value to sixteen upper-case hex digits, so a map of 5 shows as
                // 0x0000000000000005.
                AddItem("Gigabit Ethernet Port Bitmap", "0x" + _t.Caps20.GEPortMap.ToString("X16"));
                AddItem("Number of Fast Ethernet Ports", _t.Caps20.NumFEPorts.ToString());
                AddItem("Fast Ethernet Port Bitmap", "0x" + _t.Caps20.FEPortMap.ToString("X16"));
                AddItem("Number of Telephone Ports", _t.Caps20.NumPotsPorts.ToString());
                AddItem("Number of E1 Ports", _t.Caps20.NumE1Ports.ToString());
                AddItem("Number of Upstream Queues", _t.Caps20.NumUpstreamQueues.ToString());
                AddItem("Maximum Queues per Port Upstream", _t.Caps20.NumQueuesPerPortUpMax.ToString());
                AddItem("Number of Downstream Queues", _t.Caps20.NumDownstreamQueues.ToString());
                AddItem("Maximum Queues per Port Downstream", _t.Caps20.NumQueuesPerPortDnMax.ToString());
                AddItem("Battery Backup", _t.Caps20.BatteryBackup);
            }

            _lstMain.EndUpdate();
        }

        /// <summary>
        /// The first string becomes the item text under Parameter, and the second becomes its
        /// subitem under Value.
        /// </summary>
        private void AddItem(string name, string val)
        {
            _lstMain.Items.Add(new ListViewItem(new string[]
            {
                name,
                val
            }));
        }
        /// <summary>
        /// Maps true to Yes and false to No, then adds the row through the string overload.
        /// </summary>
        private void AddItem(string name, bool val)
        {
            AddItem(name, val ? "Yes" : "No");
        }

        /// <summary>
        /// Runs the base handler before RevertIfDirty.
        /// </summary>
        public override void UserViewStarted()
        {
            base.UserViewStarted();
            RevertIfDirty();
        }

        #endregion

        #region Static Name Translators

        /// <summary>
        /// Unlisted values come back as Unknown Type followed by their integer code in parentheses,
        /// so unexpected codes still display.
        /// </summary>
        private static string GetOnuTypeName(TelbezoOnuType type)
        {
            switch(type)
            {
                case TelbezoOnuType.Sfu: return "SFU";
                case TelbezoOnuType.Hgu: return "HGU";
                case TelbezoOnuType.Sbu: return "SBU";
                case TelbezoOnuType.BoxMdu: return "Box MDU (Ethernet Port)";
                case TelbezoOnuType.SmallLCMdu: return "Small L/C MDU (Ethernet Port)";
                case TelbezoOnuType.BoxLCMdu: return "Box L/C MDU (DSL Port)";
                case TelbezoOnuType.ChassisLCMdu: return "Chassis L/C MDU (DSL port)";
                case TelbezoOnuType.LCMdu: return "L/C MDU (Support mixing insertion of Ethernet Port L/C and DSL Port L/C)";
                case TelbezoOnuType.Mtu: return "MTU";
                default: return String.Format("Unknown Type ({0})", (int)type);
            }
        }

        /// <summary>
        /// Uses the same fallback as GetOnuTypeName: anything other than the three listed values
        /// shows its integer code.
        /// </summary>
        private static string GetProtectionTypeName(TelbezoOnuProtectionType type)
        {
            switch (type)
            {
                case TelbezoOnuProtectionType.NotSupported: return "Not Supported";
                case TelbezoOnuProtectionType.TypeC: return "Supports Type C";
                case TelbezoOnuProtectionType.TypeD: return "Supports Type D";
                default: return String.Format("Unknown Type ({0})", (int)type);
            }
        }

        /// <summary>
        /// Called once per entry of Caps21.Interfaces; unlisted types fall back to Unknown Type
        /// with the raw code.
        /// </summary>
        private static string GetInterfaceTypeName(Telbezo21OnuInterfaceType type)
        {
            switch (type)
            {
                case Telbezo21OnuInterfaceType.GE: return "GE (Gagabit Ethernet)";
                case Telbezo21OnuInterfaceType.FE: return "FE (Fast Ethernet, max rate:100M)";
                case Telbezo21OnuInterfaceType.Voip: return "VoIP Port";
                case Telbezo21OnuInterfaceType.Tdm: return "TDM Port";
                case Telbezo21OnuInterfaceType.Adsl2Plus: return "ADSL2+ Port";
                case Telbezo21OnuInterfaceType.Vdsl2: return "VDSL2 Port";
                case Telbezo21OnuInterfaceType.Wlan: return "WLAN Port";
                case Telbezo21OnuInterfaceType.Usb: return "USB Port";
                case Telbezo21OnuInterfaceType.CatvRF: return "CATV RF Port";
                default: return String.Format("Unknown Type ({0})", (int)type); ;
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// This field is null when the Template setter received another type, and RevertWidgets
        /// checks for that before any rebuild.
        /// </summary>
        private OnuTelbezoCapabilitiesTemplate _t;
        private IContainer components;
        /// <summary>
        /// Holds every displayed row, and nothing else keeps the values, so each revert rebuilds
        /// the list from the template.
        /// </summary>
        private ListView _lstMain;
        private ColumnHeader _colName;
        private ColumnHeader _colVal;
        #endregion
    }
}
