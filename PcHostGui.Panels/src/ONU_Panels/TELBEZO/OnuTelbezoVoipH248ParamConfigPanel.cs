/*
 * A WinForms panel that edits H.248 VoIP settings held in a TELBEZO template: the MG port, the
 * primary and backup MGC addresses and ports, the active MGC choice, the registration mode, the
 * MID text and the heartbeat settings. Each widget's change handler writes its value straight into
 * the template in _t, so the template follows every edit at once. RevertWidgetsGui copies the
 * template back into the widgets, and in doing so it fires the same handlers again. With the
 * template constructor, the template is set first and FinishConstruction builds the widgets
 * afterwards. Those combo selections then write index-0 defaults into the template.
 */
using PcHostGui.Templates.ONU_Templates.TELBEZO;

namespace PcHostGui.Panels.ONU_Panels.TELBEZO
{
   /// <summary>
   /// The panel keeps no state of its own beyond its widgets and the template reference.
   /// </summary>
   public class OnuTelbezoVoipH248ParamConfigPanel : TemplatedControl
   {
       private System.ComponentModel.IContainer components;
       private System.Windows.Forms.Label lblMgPortNo;
       private SharedControls.SpinnerWithUnits spinMgPortNo;
       private System.Windows.Forms.GroupBox groupMgcConfig;
       private SharedControls.SpinnerWithUnits spinBackupMgcComPortNo;
       private System.Windows.Forms.Label lblBackupMgcComPortNo;
       private Utilities.CompactIpV4Control compactBackupIp;
       private System.Windows.Forms.Label lblBackupMgcIp;
       private SharedControls.SpinnerWithUnits spinMgcComPortNo;
       private System.Windows.Forms.Label lblMgcComPortNo;
       private Utilities.CompactIpV4Control compactMgcIp;
       private System.Windows.Forms.Label lblMgcIp;
       private System.Windows.Forms.ComboBox comboActMgc;
       private System.Windows.Forms.Label lblActiveMgc;
       private System.Windows.Forms.Label lblRegMode;
       private System.Windows.Forms.ComboBox comboRegMode;
       private System.Windows.Forms.Label lblMid;
       private System.Windows.Forms.TextBox textMid;
       private System.Windows.Forms.GroupBox groupHeartBeatParm;
       private SharedControls.SpinnerWithUnits spinHeartbeatCycle;
       private System.Windows.Forms.Label lblHeartBeatCycle;
       private System.Windows.Forms.ComboBox comboHeartBeatMode;
       private System.Windows.Forms.Label lblHeartbeatMode;
       private System.Windows.Forms.Label lblHeartbeatCount;
       private SharedControls.SpinnerWithUnits spinHeartbeatCount;

       /// <summary>
       /// The target of every change handler. It stays null until the template constructor or the
       /// Template setter supplies one.
       /// </summary>
       private OnuTelbezoVoipH248ParamConfigTemplate _t;

       public OnuTelbezoVoipH248ParamConfigPanel()
       {
           // This builds the widgets but leaves _t null.
           InitializeComponent();
       }

       /// <summary>
       /// This overload stores the template but does not call InitializeComponent. The widgets
       /// exist only after FinishConstruction runs.
       /// </summary>
       public OnuTelbezoVoipH248ParamConfigPanel(OnuTelbezoVoipH248ParamConfigTemplate pTemplate)
       {
           _t = pTemplate;
       }

       // Clean up any resources being used.
       protected override void Dispose(bool disposing)
       {
           // Owned components are released only on explicit disposal, not when called from a
           // finalizer.
           if (disposing)
           {
               if (components != null)
                   components.Dispose();
           }
           base.Dispose(disposing);
       }

       #region Constructor

       /// <summary>
       /// The starting values here, such as port 2944, cycle 60 and count 3, are assigned before
       /// the ValueChanged handlers are attached, so none of them reach a template. The combos get
       /// their items but no selection. Each Multiplier array encodes 10 with scale 1, which is
       /// 1.0. Layout is suspended until every control is added.
       /// </summary>
       private void InitializeComponent()
       {
           Utilities.IpAddress ipAddress1 = new Utilities.IpAddress();
           Utilities.IpAddress ipAddress2 = new Utilities.IpAddress();
           lblMgPortNo = new System.Windows.Forms.Label();
           spinMgPortNo = new SharedControls.SpinnerWithUnits();
           groupMgcConfig = new System.Windows.Forms.GroupBox();
           spinBackupMgcComPortNo = new SharedControls.SpinnerWithUnits();
           lblBackupMgcComPortNo = new System.Windows.Forms.Label();
           compactBackupIp = new Utilities.CompactIpV4Control();
           lblBackupMgcIp = new System.Windows.Forms.Label();
           spinMgcComPortNo = new SharedControls.SpinnerWithUnits();
           lblMgcComPortNo = new System.Windows.Forms.Label();
           compactMgcIp = new Utilities.CompactIpV4Control();
           lblMgcIp = new System.Windows.Forms.Label();
           comboActMgc = new System.Windows.Forms.ComboBox();
           lblActiveMgc = new System.Windows.Forms.Label();
           lblRegMode = new System.Windows.Forms.Label();
           comboRegMode = new System.Windows.Forms.ComboBox();
           lblMid = new System.Windows.Forms.Label();
           textMid = new System.Windows.Forms.TextBox();
           groupHeartBeatParm = new System.Windows.Forms.GroupBox();
           spinHeartbeatCount = new SharedControls.SpinnerWithUnits();
           lblHeartbeatCount = new System.Windows.Forms.Label();
           spinHeartbeatCycle = new SharedControls.SpinnerWithUnits();
           lblHeartBeatCycle = new System.Windows.Forms.Label();
           comboHeartBeatMode = new System.Windows.Forms.ComboBox();
           lblHeartbeatMode = new System.Windows.Forms.Label();
           groupMgcConfig.SuspendLayout();
           groupHeartBeatParm.SuspendLayout();
           SuspendLayout();
           // 
           // lblMgPortNo
           // 
           lblMgPortNo.AutoSize = true;
           lblMgPortNo.Location = new System.Drawing.Point(11, 12);
           lblMgPortNo.Name = "lblMgPortNo";
           lblMgPortNo.Size = new System.Drawing.Size(66, 13);
           lblMgPortNo.TabIndex = 0;
           lblMgPortNo.Text = "MG Port No:";
           // 
           // spinMgPortNo
           // 
           spinMgPortNo.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
           spinMgPortNo.Location = new System.Drawing.Point(99, 8);
           spinMgPortNo.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
           spinMgPortNo.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
           spinMgPortNo.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
           spinMgPortNo.Name = "spinMgPortNo";
           spinMgPortNo.Size = new System.Drawing.Size(201, 21);
           spinMgPortNo.TabIndex = 1;
           spinMgPortNo.Value = new decimal(new int[] {
            2944,
            0,
            0,
            0});
           spinMgPortNo.ValueChanged += new System.EventHandler(spinMgPortNo_ValueChanged);
           // 
           // groupMgcConfig
           // 
           groupMgcConfig.Controls.Add(spinBackupMgcComPortNo);
           groupMgcConfig.Controls.Add(lblBackupMgcComPortNo);
           groupMgcConfig.Controls.Add(compactBackupIp);
           groupMgcConfig.Controls.Add(lblBackupMgcIp);
           groupMgcConfig.Controls.Add(spinMgcComPortNo);
           groupMgcConfig.Controls.Add(lblMgcComPortNo);
           groupMgcConfig.Controls.Add(compactMgcIp);
           groupMgcConfig.Controls.Add(lblMgcIp);
           groupMgcConfig.Location = new System.Drawing.Point(3, 38);
           groupMgcConfig.Name = "groupMgcConfig";
           groupMgcConfig.Size = new System.Drawing.Size(666, 87);
           groupMgcConfig.TabIndex = 10;
           groupMgcConfig.TabStop = false;
           groupMgcConfig.Text = "Mgc Parameters Config";
           // 
           // spinBackupMgcComPortNo
           // 
           spinBackupMgcComPortNo.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
           spinBackupMgcComPortNo.Location = new System.Drawing.Point(363, 52);
           spinBackupMgcComPortNo.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
           spinBackupMgcComPortNo.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
           spinBackupMgcComPortNo.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
           spinBackupMgcComPortNo.Name = "spinBackupMgcComPortNo";
           spinBackupMgcComPortNo.Size = new System.Drawing.Size(202, 21);
           spinBackupMgcComPortNo.TabIndex = 17;
           spinBackupMgcComPortNo.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
           spinBackupMgcComPortNo.ValueChanged += new System.EventHandler(spinBackupMgcComPortNo_ValueChanged);
           // 
           // lblBackupMgcComPortNo
           // 
           lblBackupMgcComPortNo.AutoSize = true;
           lblBackupMgcComPortNo.Location = new System.Drawing.Point(234, 55);
           lblBackupMgcComPortNo.Name = "lblBackupMgcComPortNo";
           lblBackupMgcComPortNo.Size = new System.Drawing.Size(125, 13);
           lblBackupMgcComPortNo.TabIndex = 16;
           lblBackupMgcComPortNo.Text = "Backup MgcComPortNo:";
           // 
           // compactBackupIp
           // 
           compactBackupIp.Location = new System.Drawing.Point(96, 51);
           compactBackupIp.Name = "compactBackupIp";
           compactBackupIp.Size = new System.Drawing.Size(113, 20);
           compactBackupIp.TabIndex = 15;
           ipAddress1.Address = 0u;
           ipAddress1.IpString = "0.0.0.0";
           compactBackupIp.Value = ipAddress1;
           compactBackupIp.ValueChanged += new System.EventHandler(compactBackupIp_ValueChanged);
           // 
           // lblBackupMgcIp
           // 
           lblBackupMgcIp.AutoSize = true;
           lblBackupMgcIp.Location = new System.Drawing.Point(8, 54);
           lblBackupMgcIp.Name = "lblBackupMgcIp";
           lblBackupMgcIp.Size = new System.Drawing.Size(87, 13);
           lblBackupMgcIp.TabIndex = 14;
           lblBackupMgcIp.Text = "Backup MGC IP:";
           // 
           // spinMgcComPortNo
           // 
           spinMgcComPortNo.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
           spinMgcComPortNo.Location = new System.Drawing.Point(363, 20);
           spinMgcComPortNo.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
           spinMgcComPortNo.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
           spinMgcComPortNo.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
           spinMgcComPortNo.Name = "spinMgcComPortNo";
           spinMgcComPortNo.Size = new System.Drawing.Size(202, 21);
           spinMgcComPortNo.TabIndex = 13;
           spinMgcComPortNo.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
           spinMgcComPortNo.ValueChanged += new System.EventHandler(spinMgcComPortNo_ValueChanged);
           // 
           // lblMgcComPortNo
           // 
           lblMgcComPortNo.AutoSize = true;
           lblMgcComPortNo.Location = new System.Drawing.Point(234, 23);
           lblMgcComPortNo.Name = "lblMgcComPortNo";
           lblMgcComPortNo.Size = new System.Drawing.Size(94, 13);
           lblMgcComPortNo.TabIndex = 12;
           lblMgcComPortNo.Text = "Mgc Com Port No:";
           // 
           // compactMgcIp
           // 
           compactMgcIp.Location = new System.Drawing.Point(95, 18);
           compactMgcIp.Name = "compactMgcIp";
           compactMgcIp.Size = new System.Drawing.Size(113, 20);
           compactMgcIp.TabIndex = 11;
           ipAddress2.Address = 0u;
           ipAddress2.IpString = "0.0.0.0";
           compactMgcIp.Value = ipAddress2;
           compactMgcIp.ValueChanged += new System.EventHandler(compactMgcIp_ValueChanged);
           // 
           // lblMgcIp
           // 
           lblMgcIp.AutoSize = true;
           lblMgcIp.Location = new System.Drawing.Point(9, 22);
           lblMgcIp.Name = "lblMgcIp";
           lblMgcIp.Size = new System.Drawing.Size(47, 13);
           lblMgcIp.TabIndex = 10;
           lblMgcIp.Text = "MGC IP:";
           // 
           // comboActMgc
           // 
           comboActMgc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
           comboActMgc.FormattingEnabled = true;
           comboActMgc.Items.AddRange(new object[] {
            "Backup softswitch platform",
            "Active softswitch platform"});
           comboActMgc.Location = new System.Drawing.Point(114, 131);
           comboActMgc.Name = "comboActMgc";
           comboActMgc.Size = new System.Drawing.Size(407, 21);
           comboActMgc.TabIndex = 11;
           comboActMgc.SelectedIndexChanged += new System.EventHandler(comboActiveMgc_SelectedIndexChanged);
           // 
           // lblActiveMgc
           // 
           lblActiveMgc.AutoSize = true;
           lblActiveMgc.Location = new System.Drawing.Point(7, 135);
           lblActiveMgc.Name = "lblActiveMgc";
           lblActiveMgc.Size = new System.Drawing.Size(97, 13);
           lblActiveMgc.TabIndex = 15;
           lblActiveMgc.Text = "Active MGC Mode:";
           // 
           // lblRegMode
           // 
           lblRegMode.AutoSize = true;
           lblRegMode.Location = new System.Drawing.Point(7, 163);
           lblRegMode.Name = "lblRegMode";
           lblRegMode.Size = new System.Drawing.Size(60, 13);
           lblRegMode.TabIndex = 16;
           lblRegMode.Text = "Reg Mode:";
           // 
           // comboRegMode
           // 
           comboRegMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
           comboRegMode.FormattingEnabled = true;
           comboRegMode.Items.AddRange(new object[] {
            "IP Address Mode",
            "Domain name Mode",
            "Device name mode"});
           comboRegMode.Location = new System.Drawing.Point(114, 163);
           comboRegMode.Name = "comboRegMode";
           comboRegMode.Size = new System.Drawing.Size(407, 21);
           comboRegMode.TabIndex = 17;
           comboRegMode.SelectedIndexChanged += new System.EventHandler(comboRegMode_SelectedIndexChanged);
           // 
           // lblMid
           // 
           lblMid.AutoSize = true;
           lblMid.Location = new System.Drawing.Point(7, 196);
           lblMid.Name = "lblMid";
           lblMid.Size = new System.Drawing.Size(30, 13);
           lblMid.TabIndex = 18;
           lblMid.Text = "MID:";
           // 
           // textMid
           // 
           textMid.Location = new System.Drawing.Point(114, 196);
           textMid.MaxLength = 64;
           textMid.Multiline = true;
           textMid.Name = "textMid";
           textMid.Size = new System.Drawing.Size(407, 64);
           textMid.TabIndex = 19;
           textMid.TextChanged += new System.EventHandler(textMid_TextChanged);
           // 
           // groupHeartBeatParm
           // 
           groupHeartBeatParm.Controls.Add(spinHeartbeatCount);
           groupHeartBeatParm.Controls.Add(lblHeartbeatCount);
           groupHeartBeatParm.Controls.Add(spinHeartbeatCycle);
           groupHeartBeatParm.Controls.Add(lblHeartBeatCycle);
           groupHeartBeatParm.Controls.Add(comboHeartBeatMode);
           groupHeartBeatParm.Controls.Add(lblHeartbeatMode);
           groupHeartBeatParm.Location = new System.Drawing.Point(3, 267);
           groupHeartBeatParm.Name = "groupHeartBeatParm";
           groupHeartBeatParm.Size = new System.Drawing.Size(660, 118);
           groupHeartBeatParm.TabIndex = 20;
           groupHeartBeatParm.TabStop = false;
           groupHeartBeatParm.Text = "Heartbeat Parameters Configuration";
           // 
           // spinHeartbeatCount
           // 
           spinHeartbeatCount.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
           spinHeartbeatCount.Location = new System.Drawing.Point(112, 85);
           spinHeartbeatCount.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
           spinHeartbeatCount.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
           spinHeartbeatCount.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
           spinHeartbeatCount.Name = "spinHeartbeatCount";
           spinHeartbeatCount.Size = new System.Drawing.Size(198, 21);
           spinHeartbeatCount.TabIndex = 21;
           spinHeartbeatCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
           spinHeartbeatCount.ValueChanged += new System.EventHandler(spinnerWithUnits1_ValueChanged);
           // 
           // lblHeartbeatCount
           // 
           lblHeartbeatCount.AutoSize = true;
           lblHeartbeatCount.Location = new System.Drawing.Point(8, 88);
           lblHeartbeatCount.Name = "lblHeartbeatCount";
           lblHeartbeatCount.Size = new System.Drawing.Size(88, 13);
           lblHeartbeatCount.TabIndex = 20;
           lblHeartbeatCount.Text = "Heartbeat Count:";
           // 
           // spinHeartbeatCycle
           // 
           spinHeartbeatCycle.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
           spinHeartbeatCycle.Location = new System.Drawing.Point(111, 54);
           spinHeartbeatCycle.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
           spinHeartbeatCycle.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
           spinHeartbeatCycle.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
           spinHeartbeatCycle.Name = "spinHeartbeatCycle";
           spinHeartbeatCycle.Size = new System.Drawing.Size(198, 21);
           spinHeartbeatCycle.TabIndex = 19;
           spinHeartbeatCycle.UnitsLabel = "(Unit is seconds)";
           spinHeartbeatCycle.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
           spinHeartbeatCycle.ValueChanged += new System.EventHandler(spinHeartbeatCycle_ValueChanged);
           // 
           // lblHeartBeatCycle
           // 
           lblHeartBeatCycle.AutoSize = true;
           lblHeartBeatCycle.Location = new System.Drawing.Point(6, 59);
           lblHeartBeatCycle.Name = "lblHeartBeatCycle";
           lblHeartBeatCycle.Size = new System.Drawing.Size(86, 13);
           lblHeartBeatCycle.TabIndex = 18;
           lblHeartBeatCycle.Text = "Heartbeat Cycle:";
           // 
           // comboHeartBeatMode
           // 
           comboHeartBeatMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
           comboHeartBeatMode.FormattingEnabled = true;
           comboHeartBeatMode.Items.AddRange(new object[] {
            "Close",
            "H.248-TELBEZO standard Notify Command"});
           comboHeartBeatMode.Location = new System.Drawing.Point(111, 26);
           comboHeartBeatMode.Name = "comboHeartBeatMode";
           comboHeartBeatMode.Size = new System.Drawing.Size(407, 21);
           comboHeartBeatMode.TabIndex = 17;
           comboHeartBeatMode.SelectedIndexChanged += new System.EventHandler(comboHeartBeatMode_SelectedIndexChanged);
           // 
           // lblHeartbeatMode
           // 
           lblHeartbeatMode.AutoSize = true;
           lblHeartbeatMode.Location = new System.Drawing.Point(6, 29);
           lblHeartbeatMode.Name = "lblHeartbeatMode";
           lblHeartbeatMode.Size = new System.Drawing.Size(87, 13);
           lblHeartbeatMode.TabIndex = 16;
           lblHeartbeatMode.Text = "Heartbeat Mode:";
           // 
           // OnuTelbezoVoipH248ParamConfigPanel
           // 
           AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
           AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
           Controls.Add(groupHeartBeatParm);
           Controls.Add(textMid);
           Controls.Add(lblMid);
           Controls.Add(comboRegMode);
           Controls.Add(lblRegMode);
           Controls.Add(lblActiveMgc);
           Controls.Add(comboActMgc);
           Controls.Add(groupMgcConfig);
           Controls.Add(spinMgPortNo);
           Controls.Add(lblMgPortNo);
           Name = "OnuTelbezoVoipH248ParamConfigPanel";
           Size = new System.Drawing.Size(689, 421);
           groupMgcConfig.ResumeLayout(false);
           groupMgcConfig.PerformLayout();
           groupHeartBeatParm.ResumeLayout(false);
           groupHeartBeatParm.PerformLayout();
           ResumeLayout(false);
           PerformLayout();
       }

       /// <summary>
       /// Setting SelectedIndex fires the combo handlers, and those write index 0 into the
       /// template. The template must therefore be set before this is called.
       /// </summary>
       public override void FinishConstruction()
       {
           // The widgets must exist before the combos can be selected, so InitializeComponent has
           // to run first.
           InitializeComponent();
           comboActMgc.SelectedIndex = 0;
           comboRegMode.SelectedIndex = 0;
           comboHeartBeatMode.SelectedIndex = 0;
       }

       /// <summary>
       /// This returns true unconditionally.
       /// </summary>
       public override bool CanApply
       {
           get { return true; }
       }

       /// <summary>
       /// This returns true unconditionally.
       /// </summary>
       public override bool CanRevert
       {
           get { return true; }
       }
       #endregion Constructor

       public override PcHostGui.Templates.DeviceTemplate Template
       {
           // A template of any other type becomes null through the as cast, and RevertWidgets then
           // returns without touching the widgets.
           set { _t = value as OnuTelbezoVoipH248ParamConfigTemplate; }
           get { return _t; }
       }

       public override void RevertWidgets()
       {
           // Nothing is shown until a template is present.
           if (_t == null)
               return;

           // Invoke marshals the widget updates onto the UI thread. The control's handle must
           // already exist.
           Invoke(new System.Windows.Forms.MethodInvoker(RevertWidgetsGui));
       }

       /// <summary>
       /// Each assignment here fires the matching change handler, which writes the value straight
       /// back into the template.
       /// </summary>
       private void RevertWidgetsGui()
       {
           // In each spinner assignment, the template's integer field is widened to decimal for
           // the spinner.
           spinMgPortNo.Value = _t.MgPortNo;
           compactMgcIp.Value = _t.MgcIP;
           spinMgcComPortNo.Value = _t.MgcComPort;
           compactBackupIp.Value = _t.BackupMgcIp;
           spinBackupMgcComPortNo.Value = _t.BackupMgcComPort;
           // The combo's list order is fixed. Index 1 is "Active softswitch platform" and index 0
           // is "Backup softswitch platform".
           comboActMgc.SelectedIndex = _t.UseActiveMgc == true ? 1 : 0;
           // The enum's integer value is used directly as the list index. The combo items must
           // stay in the same order as the enum values.
           comboRegMode.SelectedIndex = (int)_t.RegMode;
           textMid.Text = _t.Mid;
           comboHeartBeatMode.SelectedIndex = (int)_t.HeartbeatMode;
           spinHeartbeatCycle.Value = _t.HeartbeatCycle;
           spinHeartbeatCount.Value = _t.HeartbeatCount;

           // This runs after every field is restored, so the registration mode decides the final
           // state of the MID box.
           textMid.Enabled = true;
           // For example, with Domain mode the box stays enabled and shows the template's Mid.
           // With IPAddress mode the box ends up empty and disabled.
           if (_t.RegMode == Ixnedex.Host.Messages.Tip.Structures.Telbezo21H248RegMode.IPAddress)
           {
               // Clearing the box fires textMid_TextChanged. In IP address mode this also sets the
               // template's Mid to an empty string.
               textMid.Text = "";
               textMid.Enabled = false;
           }
       }

       public override void UserViewStarted()
       {
           base.UserViewStarted();
           // The base start-up work runs before the conditional revert.
           RevertIfDirty();
       }

       /// <summary>
       /// The revert after applying reloads the widgets from the template. This brings the IP-mode
       /// MID rule back into effect.
       /// </summary>
       public override void DoApply()
       {
           base.DoApply();
           DoRevert();
       }

       private void spinMgPortNo_ValueChanged(object sender, System.EventArgs e)
       {
              // The spinner is bounded to 0..65535, so the value fits a ushort.
              _t.MgPortNo = (ushort)spinMgPortNo.Value;                  
       }
       
       private void compactMgcIp_ValueChanged(object sender, System.EventArgs e)
       {
           // The control's Value object is assigned to the template as it is.
           _t.MgcIP = compactMgcIp.Value;
       }

       private void compactBackupIp_ValueChanged(object sender, System.EventArgs e)
       {
           // This mirrors the primary MGC IP handler for the backup address.
           _t.BackupMgcIp = compactBackupIp.Value;
       }

       private void spinMgcComPortNo_ValueChanged(object sender, System.EventArgs e)
       {
           // Like the MG port, this spinner is bounded to 0..65535. For example, 65535 casts to
           // ushort 65535 with no loss.
           _t.MgcComPort = (ushort)spinMgcComPortNo.Value;
       }

       private void spinBackupMgcComPortNo_ValueChanged(object sender, System.EventArgs e)
       {
           // This uses the same 0..65535 bound and ushort cast as the primary MGC port.
           _t.BackupMgcComPort = (ushort)spinBackupMgcComPortNo.Value;
       }

       private void comboActiveMgc_SelectedIndexChanged(object sender, System.EventArgs e)
       {
           // Only index 1 counts as true. Index 0 and no selection (-1) both give false.
           _t.UseActiveMgc = (comboActMgc.SelectedIndex == 1);
       }

       private void comboRegMode_SelectedIndexChanged(object sender, System.EventArgs e)
       {
           // The cases follow the combo item order. Any other index leaves RegMode unchanged.
           switch (comboRegMode.SelectedIndex)
           {
               case 0:
                   _t.RegMode = Ixnedex.Host.Messages.Tip.Structures.Telbezo21H248RegMode.IPAddress;
                   break;
               case 1:
                   _t.RegMode = Ixnedex.Host.Messages.Tip.Structures.Telbezo21H248RegMode.Domain;
                   break;
               case 2:
                   _t.RegMode = Ixnedex.Host.Messages.Tip.Structures.Telbezo21H248RegMode.Device;
                   break;
           }

       }

       private void textMid_TextChanged(object sender, System.EventArgs e)
       {
           // The template's Mid follows the box text exactly, including an empty string. MaxLength
           // caps typed input at 64 characters.
           _t.Mid = textMid.Text;
       }

       private void comboHeartBeatMode_SelectedIndexChanged(object sender, System.EventArgs e)
       {
           // Index 0 is "Close" and index 1 is the standard Notify command. Any other index leaves
           // the mode unchanged.
           switch (comboHeartBeatMode.SelectedIndex)
           {
               case 0:
                   _t.HeartbeatMode = Ixnedex.Host.Messages.Tip.Structures.Telbezo21H248HeartbeatMode.Close;
                   break;
               case 1:
                   _t.HeartbeatMode = Ixnedex.Host.Messages.Tip.Structures.Telbezo21H248HeartbeatMode.H248Telbezo;
                   break;
           }
       }

       private void spinHeartbeatCycle_ValueChanged(object sender, System.EventArgs e)
       {
           // The spinner range is 0..65535 and the unit is seconds.
           _t.HeartbeatCycle = (ushort)spinHeartbeatCycle.Value;
       }

       private void spinnerWithUnits1_ValueChanged(object sender, System.EventArgs e)
       {
           // The count spinner is bounded to 0..255, so the value fits a byte. Its designer
           // default is 3.
           _t.HeartbeatCount = (byte)spinHeartbeatCount.Value;
       }
   }
}
