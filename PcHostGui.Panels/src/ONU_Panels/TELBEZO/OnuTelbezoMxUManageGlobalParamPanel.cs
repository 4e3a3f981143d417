/*
 * Binds three IPv4 address controls and three numeric spinners to the management settings of a
 * device template. Each ValueChanged handler copies one widget's value into its template property,
 * and RevertWidgets copies the other way on the UI thread. The template overload of the
 * constructor leaves control creation to FinishConstruction. Showing the panel reloads the widgets
 * only when the template is dirty, and applying reloads them after the base apply.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms; 

using PcHostGui.Templates; 
using PcHostGui.Templates.ONU_Templates.TELBEZO; 
using SharedControls;
using Ixnedex.Host.Messages;

namespace PcHostGui.Panels.ONU_Panels.TELBEZO
{
    /// <summary>
    /// Editor panel for an optical terminal's management IP settings, VLANs and priority. Every
    /// widget change is written straight into the template, so the template holds unapplied edits
    /// until apply or revert.
    /// </summary>
    public class OnuTelbezoMxUManageGlobalParamPanel : TemplatedControl
    {
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose only runs the base
        /// disposal.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panelMngGlobalParam;
        private System.Windows.Forms.Label lblMask;
        private System.Windows.Forms.Label lblIpAddr;
        private SharedControls.SpinnerWithUnits spinCVlan; 
        private System.Windows.Forms.Label lblDataVlan;
        private System.Windows.Forms.Label lblDefaultGw;
        private SharedControls.SpinnerWithUnits spinPriority;
        private System.Windows.Forms.Label lblPri;
        private SharedControls.SpinnerWithUnits spinSVlan;
        private System.Windows.Forms.Label lblSVlan;
        private Utilities.CompactIpV4Control compactIpV4DefaultGw;
        private Utilities.CompactIpV4Control compactIpV4Mask;
        private Utilities.CompactIpV4Control compactIpV4IpAddr;
        /// <summary>
        /// Set by the template overload or the Template setter; with the parameterless constructor
        /// it stays null until a template is assigned.
        /// </summary>
        private OnuTelbezoMxUManageGlobalParamTemplate _t;

        #region Constructor Stuff
        /// <summary>
        /// Builds the controls at once; the handlers wired here write into _t, which stays unset
        /// until Template is assigned.
        /// </summary>
        public OnuTelbezoMxUManageGlobalParamPanel() 
        {
            InitializeComponent();
        }

        /// <summary>
        /// This overload only stores the template and builds no controls; FinishConstruction must
        /// run before any widget is touched.
        /// </summary>
        public OnuTelbezoMxUManageGlobalParamPanel(OnuTelbezoMxUManageGlobalParamTemplate pTemplate)
        {
            _t = pTemplate;
        }
        #endregion
        
        #region Component Designer generated code
        public override void FinishConstruction()
        {
            // Controls are created here rather than in the template constructor, so event handlers
            // that write to _t are wired only once construction is finished.
            InitializeComponent(); 
        }
        
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            Utilities.IpAddress ipAddress1 = new Utilities.IpAddress();
            Utilities.IpAddress ipAddress2 = new Utilities.IpAddress();
            Utilities.IpAddress ipAddress3 = new Utilities.IpAddress();
            this.panelMngGlobalParam = new System.Windows.Forms.Panel();
            this.lblIpAddr = new System.Windows.Forms.Label();
            this.lblMask = new System.Windows.Forms.Label();
            this.lblDefaultGw = new System.Windows.Forms.Label();
            this.lblDataVlan = new System.Windows.Forms.Label();
            this.spinCVlan = new SharedControls.SpinnerWithUnits();
            this.lblSVlan = new System.Windows.Forms.Label();
            this.spinSVlan = new SharedControls.SpinnerWithUnits();
            this.lblPri = new System.Windows.Forms.Label();
            this.spinPriority = new SharedControls.SpinnerWithUnits();
            this.compactIpV4IpAddr = new Utilities.CompactIpV4Control();
            this.compactIpV4Mask = new Utilities.CompactIpV4Control();
            this.compactIpV4DefaultGw = new Utilities.CompactIpV4Control();
            this.panelMngGlobalParam.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMngGlobalParam
            // 
            this.panelMngGlobalParam.AutoScroll = true;
            this.panelMngGlobalParam.AutoSize = true;
            this.panelMngGlobalParam.Controls.Add(this.compactIpV4DefaultGw);
            this.panelMngGlobalParam.Controls.Add(this.compactIpV4Mask);
            this.panelMngGlobalParam.Controls.Add(this.compactIpV4IpAddr);
            this.panelMngGlobalParam.Controls.Add(this.spinPriority);
            this.panelMngGlobalParam.Controls.Add(this.lblPri);
            this.panelMngGlobalParam.Controls.Add(this.spinSVlan);
            this.panelMngGlobalParam.Controls.Add(this.lblSVlan);
            this.panelMngGlobalParam.Controls.Add(this.spinCVlan);
            this.panelMngGlobalParam.Controls.Add(this.lblDataVlan);
            this.panelMngGlobalParam.Controls.Add(this.lblDefaultGw);
            this.panelMngGlobalParam.Controls.Add(this.lblMask);
            this.panelMngGlobalParam.Controls.Add(this.lblIpAddr);
            this.panelMngGlobalParam.Location = new System.Drawing.Point(3,3);
            this.panelMngGlobalParam.Name = "panelMngGlobalParam";
            this.panelMngGlobalParam.Size = new System.Drawing.Size(591, 392);
            this.panelMngGlobalParam.TabIndex = 0;
            // 
            // lblIpAddr
            // 
            this.lblIpAddr.AutoSize = true;
            this.lblIpAddr.Location = new System.Drawing.Point(3, 9);
            this.lblIpAddr.Name = "lblIpAddr";
            this.lblIpAddr.Size = new System.Drawing.Size(71, 12);
            this.lblIpAddr.TabIndex = 1;
            this.lblIpAddr.Text = "IP Address:";
            // 
            // lblMask
            // 
            this.lblMask.AutoSize = true;
            this.lblMask.Location = new System.Drawing.Point(3, 37);
            this.lblMask.Name = "lblMask";
            this.lblMask.Size = new System.Drawing.Size(77, 12);
            this.lblMask.TabIndex = 2;
            this.lblMask.Text = "Subnet Mask:";
            // 
            // lblDefaultGw
            // 
            this.lblDefaultGw.AutoSize = true;
            this.lblDefaultGw.Location = new System.Drawing.Point(3, 69);
            this.lblDefaultGw.Name = "lblDefaultGw";
            this.lblDefaultGw.Size = new System.Drawing.Size(95, 12);
            this.lblDefaultGw.TabIndex = 4;
            this.lblDefaultGw.Text = "Default Gatway:";
            // 
            // lblDataVlan
            // 
            this.lblDataVlan.AutoSize = true;
            this.lblDataVlan.Location = new System.Drawing.Point(3, 101);
            this.lblDataVlan.Name = "lblDataVlan";
            this.lblDataVlan.Size = new System.Drawing.Size(89, 12);
            this.lblDataVlan.TabIndex = 6;
            this.lblDataVlan.Text = "Customer Vlan:";
            // 
            // spinCVlan
            // 
            this.spinCVlan.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinCVlan.Location = new System.Drawing.Point(99, 99);
            this.spinCVlan.Maximum = new decimal(new int[] {
            4094,
            0,
            0,
            0});
            this.spinCVlan.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinCVlan.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinCVlan.Name = "spinCVlan";
            this.spinCVlan.Size = new System.Drawing.Size(191, 22);
            this.spinCVlan.TabIndex = 7;
            this.spinCVlan.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinCVlan.ValueChanged += new System.EventHandler(spinCVlan_ValueChanged);
            // 
            // lblSVlan
            // 
            this.lblSVlan.AutoSize = true;
            this.lblSVlan.Location = new System.Drawing.Point(3, 130);
            this.lblSVlan.Name = "lblSVlan";
            this.lblSVlan.Size = new System.Drawing.Size(83, 12);
            this.lblSVlan.TabIndex = 8;
            this.lblSVlan.Text = "Service Vlan:";
            // 
            // spinSVlan
            // 
            this.spinSVlan.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinSVlan.Location = new System.Drawing.Point(99, 128);
            this.spinSVlan.Maximum = new decimal(new int[] {
            4094,
            0,
            0,
            0});
            this.spinSVlan.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinSVlan.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinSVlan.Name = "spinSVlan";
            this.spinSVlan.Size = new System.Drawing.Size(191, 22);
            this.spinSVlan.TabIndex = 9;
            this.spinSVlan.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinSVlan.ValueChanged += new System.EventHandler(spinSVlan_ValueChanged);
            // 
            // lblPri
            // 
            this.lblPri.AutoSize = true;
            this.lblPri.Location = new System.Drawing.Point(3, 158);
            this.lblPri.Name = "lblPri";
            this.lblPri.Size = new System.Drawing.Size(59, 12);
            this.lblPri.TabIndex = 10;
            this.lblPri.Text = "Priority:";
            // 
            // spinPriority
            // 
            this.spinPriority.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinPriority.Location = new System.Drawing.Point(99, 156);
            this.spinPriority.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinPriority.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinPriority.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinPriority.Name = "spinPriority";
            this.spinPriority.Size = new System.Drawing.Size(191, 22);
            this.spinPriority.TabIndex = 11;
            this.spinPriority.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinPriority.ValueChanged += new System.EventHandler(spinPriority_ValueChanged);
            // 
            // compactIpV4IpAddr
            // 
            this.compactIpV4IpAddr.Location = new System.Drawing.Point(99, 6);
            this.compactIpV4IpAddr.Name = "compactIpV4IpAddr";
            this.compactIpV4IpAddr.Size = new System.Drawing.Size(100, 21);
            this.compactIpV4IpAddr.TabIndex = 12;
            ipAddress1.Address = ((uint)(0u));
            ipAddress1.IpString = "0.0.0.0";
            this.compactIpV4IpAddr.Value = ipAddress1;
            this.compactIpV4IpAddr.ValueChanged +=new EventHandler(compactIpV4IpAddr_ValueChanged);
            // 
            // compactIpV4Mask
            // 
            this.compactIpV4Mask.Location = new System.Drawing.Point(99, 34);
            this.compactIpV4Mask.Name = "compactIpV4Mask";
            this.compactIpV4Mask.Size = new System.Drawing.Size(100, 21);
            this.compactIpV4Mask.TabIndex = 13;
            ipAddress2.Address = ((uint)(0u));
            ipAddress2.IpString = "0.0.0.0";
            this.compactIpV4Mask.Value = ipAddress2;
            this.compactIpV4Mask.ValueChanged +=new EventHandler(compactIpV4Mask_ValueChanged);
            // 
            // compactIpV4DefaultGw
            // 
            this.compactIpV4DefaultGw.Location = new System.Drawing.Point(99, 66);
            this.compactIpV4DefaultGw.Name = "compactIpV4DefaultGw";
            this.compactIpV4DefaultGw.Size = new System.Drawing.Size(100, 21);
            this.compactIpV4DefaultGw.TabIndex = 14;
            ipAddress3.Address = ((uint)(0u));
            ipAddress3.IpString = "0.0.0.0";
            this.compactIpV4DefaultGw.Value = ipAddress3;
            this.compactIpV4DefaultGw.ValueChanged +=new EventHandler(compactIpV4DefaultGw_ValueChanged);
            // 
            // OnuTelbezoMxUManageGlobalParamPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMngGlobalParam);
            this.Name = "OnuTelbezoMxUManageGlobalParamPanel";
            this.Size = new System.Drawing.Size(597, 398);
            this.panelMngGlobalParam.ResumeLayout(false);
            this.panelMngGlobalParam.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Context Menu & Dialog Closing - Unused

        /// <summary>
        /// Both CanApply and CanRevert return true whatever the widgets hold, so this panel never
        /// refuses an apply or a revert.
        /// </summary>
        public override bool CanApply
        {
            get
            {
                return true;
            }
        }

        public override bool CanRevert
        {
            get
            {
                return true;
            }
        }


        #endregion

        #region Properties
        public override Templates.DeviceTemplate Template
        {
            set
            {
                // A template of any other type becomes null here, and RevertWidgets then does
                // nothing.
                _t = value as OnuTelbezoMxUManageGlobalParamTemplate;
            }
            get
            {
                return _t;
            }
        }
        #endregion

        #region Widget, Data, Connection Pairs and Logic

        public override void RevertWidgets()
        {
            if (_t == null)
                return;

            // Widgets are updated on the UI thread. Invoke blocks the caller, and it needs the
            // control's handle to exist.
            Invoke(new System.Windows.Forms.MethodInvoker(this.RevertWidgetsGui));
        }

        /// <summary>
        /// Setting each widget fires its ValueChanged handler, which writes the same value back
        /// into the template, because nothing suppresses events here.
        /// </summary>
        private void RevertWidgetsGui()
        {
            // For each address, Value and Text are both assigned from the same template property,
            // with Text taken from its ToString form.
            compactIpV4IpAddr.Value = _t.OnuIPAddress;
            compactIpV4IpAddr.Text = _t.OnuIPAddress.ToString();

            compactIpV4Mask.Value = _t.OnuNetworkMask;
            compactIpV4Mask.Text = _t.OnuNetworkMask.ToString();

            compactIpV4DefaultGw.Value = _t.OnuDefaultGW;
            compactIpV4DefaultGw.Text = _t.OnuDefaultGW.ToString();

            // The casts assume the template values fit the spinner ranges, 0 to 4094 for the VLANs
            // and 0 to 100 for the priority. Assigning a value outside Minimum and Maximum normally
            // throws.
            spinCVlan.Value = (UInt16)_t.DataCVlan;

            spinSVlan.Value = (UInt16)_t.DataSVlan;
            spinPriority.Value = (byte)_t.DataPriority;
        }
        #endregion

        #region User Controls - To And From Template, Apply and Revert

        public override void UserViewStarted()
        {
            base.UserViewStarted();

            // This reloads the widgets on show only when the template has unapplied edits.
            RevertIfDirty();
        }

        public override void DoApply()
        {
            base.DoApply();
            // After apply, the widgets are reloaded so they show the template state once it has
            // been applied.
            DoRevert();
        }


        /// <summary>
        /// The template receives the control's Value as it is; nothing here checks the address
        /// against the mask or the gateway.
        /// </summary>
        private void compactIpV4IpAddr_ValueChanged(object sender, EventArgs e)
        {
            _t.OnuIPAddress = compactIpV4IpAddr.Value;
        }

        private void compactIpV4Mask_ValueChanged(object sender, EventArgs e)
        {
            _t.OnuNetworkMask = compactIpV4Mask.Value;
        }

        private void compactIpV4DefaultGw_ValueChanged(object sender, EventArgs e)
        {
            _t.OnuDefaultGW = compactIpV4DefaultGw.Value;
        }

        private void spinCVlan_ValueChanged(object sender, EventArgs e)
        {
            // Casting decimal to UInt16 or byte drops any fractional part. The spinner ranges
            // keep the values within both types.
            _t.DataCVlan = (UInt16)spinCVlan.Value;
        }

        /// <summary>
        /// Stores the service VLAN as UInt16; the spinner's upper bound of 4094 is well under
        /// UInt16's 65535.
        /// </summary>
        private void spinSVlan_ValueChanged(object sender, EventArgs e)
        {
            _t.DataSVlan = (UInt16)spinSVlan.Value;
        }

        /// <summary>
        /// The priority spinner tops out at 100, inside byte's range of 0 to 255, so the cast keeps
        /// whole values unchanged: 7 stays 7.
        /// </summary>
        private void spinPriority_ValueChanged(object sender, EventArgs e)
        {
            _t.DataPriority = (byte)spinPriority.Value;
        }
        #endregion
    }
}
