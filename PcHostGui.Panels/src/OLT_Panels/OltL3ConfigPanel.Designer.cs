using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PcHostGui.Templates;
using SharedControls;
using OLT_Templates = PcHostGui.Templates.OLT_Templates;

namespace PcHostGui.Panels.OLT_Panels
{
   public partial class OltL3ConfigPanel : TemplatedControl
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      OLT_Templates.OltL3ConfigTemplate _t = null;

      private System.Windows.Forms.GroupBox GroupBoxL3Mode;
      private System.Windows.Forms.GroupBox GroupBoxL3Config;
      private SharedControls.SpinnerWithUnits SpinnerDhcpRespTmrInterval;
      private SharedControls.SpinnerWithUnits SpinnerArpRetryTicks;
      private SharedControls.SpinnerWithUnits SpinnerMaxDhcpLeaseTime;
      private SharedControls.SpinnerWithUnits SpinnerDhcpTimerInterval;
      private SharedControls.SpinnerWithUnits SpinnerMaxIps;
      private System.Windows.Forms.Label LabelDhcpLeaseTime;
      private System.Windows.Forms.Label LabelDhcpRelayAgentSa;
      private System.Windows.Forms.Label LabelArpRetryTicks;
      private System.Windows.Forms.Label LabelDhcpRespTmrInterval;
      private System.Windows.Forms.Label LabelDhcpTimerInterval;
      private System.Windows.Forms.Label LabelMaxIps;
      private OltL3ConfigPanel.SharedLayer3ModesEnumEditor EnumBitmapSelectorMain;
      private System.Windows.Forms.Label LabelWarning;
      private Utilities.CompactIpV4Control ipRelayAgentSa;


      #region Construction

      public OltL3ConfigPanel()
      {
         InitializeComponent();
      }

      public OltL3ConfigPanel( OLT_Templates.OltL3ConfigTemplate pTemplate )
      {
          _t = pTemplate;
      }

      /// <summary>
      /// This function is called after InitializeComponent() is finished but before any
      /// actions are taken. Widgets needing initialization but not created by
      /// InitializeComponent() can by initialized here.
      /// </summary>
      public override void FinishConstruction()
      {
          InitializeComponent();
          enumBmpExtOpts.NameRequested += new SharedControls.EnumBitmapNameEventHandler(
             delegate( Object sender, SharedControls.EnumBitmapNameEventArgs e )
             {
                e.DisplayName = GetOptionsName( e.TargetValue );
             } );

          enumBmpExtOpts.EnumType = typeof( OLT_Templates.OltL3ConfigTemplate.ExtendedOptions );
      }


      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if ( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
          Utilities.IpAddress ipAddress1 = new Utilities.IpAddress();



          #region Constructor 

          this.GroupBoxL3Mode = new System.Windows.Forms.GroupBox();
          this.EnumBitmapSelectorMain = new PcHostGui.Panels.OLT_Panels.OltL3ConfigPanel.SharedLayer3ModesEnumEditor();
          this.GroupBoxL3Config = new System.Windows.Forms.GroupBox();
          this.lblExtOpts = new System.Windows.Forms.Label();
          this.enumBmpExtOpts = new EnumBitmapLinkEditor();
          this.ipRelayAgentSa = new Utilities.CompactIpV4Control();
          this.SpinnerDhcpRespTmrInterval = new SharedControls.SpinnerWithUnits();
          this.SpinnerArpRetryTicks = new SharedControls.SpinnerWithUnits();
          this.SpinnerMaxDhcpLeaseTime = new SharedControls.SpinnerWithUnits();
          this.SpinnerDhcpTimerInterval = new SharedControls.SpinnerWithUnits();
          this.SpinnerMaxIps = new SharedControls.SpinnerWithUnits();
          this.LabelDhcpLeaseTime = new System.Windows.Forms.Label();
          this.LabelDhcpRelayAgentSa = new System.Windows.Forms.Label();
          this.LabelArpRetryTicks = new System.Windows.Forms.Label();
          this.LabelDhcpRespTmrInterval = new System.Windows.Forms.Label();
          this.LabelDhcpTimerInterval = new System.Windows.Forms.Label();
          this.LabelMaxIps = new System.Windows.Forms.Label();
          this.LabelWarning = new System.Windows.Forms.Label();
          this.GroupBoxL3Mode.SuspendLayout();
          this.GroupBoxL3Config.SuspendLayout();
          this.SuspendLayout();
          // 
          // GroupBoxL3Mode
          // 
          this.GroupBoxL3Mode.Anchor = ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left )
                      | System.Windows.Forms.AnchorStyles.Right );
          this.GroupBoxL3Mode.Controls.Add( this.EnumBitmapSelectorMain );
          this.GroupBoxL3Mode.Location = new System.Drawing.Point( 4, 4 );
          this.GroupBoxL3Mode.Name = "GroupBoxL3Mode";
          this.GroupBoxL3Mode.Size = new System.Drawing.Size( 488, 200 );
          this.GroupBoxL3Mode.TabIndex = 0;
          this.GroupBoxL3Mode.TabStop = false;
          this.GroupBoxL3Mode.Text = "L3 Mode";
          // 
          // EnumBitmapSelectorMain
          // 
          this.EnumBitmapSelectorMain.Anchor = ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left )
                      | System.Windows.Forms.AnchorStyles.Right );
          this.EnumBitmapSelectorMain.AutoScroll = true;
          this.EnumBitmapSelectorMain.Location = new System.Drawing.Point( 8, 16 );
          this.EnumBitmapSelectorMain.Name = "EnumBitmapSelectorMain";
          this.EnumBitmapSelectorMain.Size = new System.Drawing.Size( 472, 176 );
          this.EnumBitmapSelectorMain.TabIndex = 0;
          this.EnumBitmapSelectorMain.ValueChanged += new System.EventHandler( this.EnumBitmapSelectorMain_ValueChanged );
          // 
          // GroupBoxL3Config
          // 
          this.GroupBoxL3Config.Anchor = ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )
                      | System.Windows.Forms.AnchorStyles.Right );
          this.GroupBoxL3Config.Controls.Add( this.lblExtOpts );
          this.GroupBoxL3Config.Controls.Add( this.enumBmpExtOpts );
          this.GroupBoxL3Config.Controls.Add( this.ipRelayAgentSa );
          this.GroupBoxL3Config.Controls.Add( this.SpinnerDhcpRespTmrInterval );
          this.GroupBoxL3Config.Controls.Add( this.SpinnerArpRetryTicks );
          this.GroupBoxL3Config.Controls.Add( this.SpinnerMaxDhcpLeaseTime );
          this.GroupBoxL3Config.Controls.Add( this.SpinnerDhcpTimerInterval );
          this.GroupBoxL3Config.Controls.Add( this.SpinnerMaxIps );
          this.GroupBoxL3Config.Controls.Add( this.LabelDhcpLeaseTime );
          this.GroupBoxL3Config.Controls.Add( this.LabelDhcpRelayAgentSa );
          this.GroupBoxL3Config.Controls.Add( this.LabelArpRetryTicks );
          this.GroupBoxL3Config.Controls.Add( this.LabelDhcpRespTmrInterval );
          this.GroupBoxL3Config.Controls.Add( this.LabelDhcpTimerInterval );
          this.GroupBoxL3Config.Controls.Add( this.LabelMaxIps );
          this.GroupBoxL3Config.Location = new System.Drawing.Point( 4, 208 );
          this.GroupBoxL3Config.Name = "GroupBoxL3Config";
          this.GroupBoxL3Config.Size = new System.Drawing.Size( 488, 116 );
          this.GroupBoxL3Config.TabIndex = 1;
          this.GroupBoxL3Config.TabStop = false;
          this.GroupBoxL3Config.Text = "L3 Configuration";
          // 
          // lblExtOpts
          // 
          this.lblExtOpts.AutoSize = true;
          this.lblExtOpts.Location = new System.Drawing.Point( 240, 68 );
          this.lblExtOpts.Name = "lblExtOpts";
          this.lblExtOpts.Size = new System.Drawing.Size( 94, 13 );
          this.lblExtOpts.TabIndex = 0;
          this.lblExtOpts.Text = "Extended Options:";
          // 
          // enumBmpExtOpts
          // 
          this.enumBmpExtOpts.Anchor = ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                      | System.Windows.Forms.AnchorStyles.Right );
          this.enumBmpExtOpts.AutoEllipsis = true;
          this.enumBmpExtOpts.EditorWidth = 300;
          this.enumBmpExtOpts.Location = new System.Drawing.Point( 251, 88 );
          this.enumBmpExtOpts.Name = "enumBmpExtOpts";
          this.enumBmpExtOpts.Size = new System.Drawing.Size( 229, 20 );
          this.enumBmpExtOpts.TabIndex = 6;
          this.enumBmpExtOpts.TabStop = true;
          this.enumBmpExtOpts.ValueChanged += new System.EventHandler( this.enumBmpExtOpts_ValueChanged );
          // 
          // ipRelayAgentSa
          // 
          this.ipRelayAgentSa.Location = new System.Drawing.Point( 136, 88 );
          this.ipRelayAgentSa.Name = "ipRelayAgentSa";
          ipAddress1.Address = ( (uint)( 0u ) );
          this.ipRelayAgentSa.Size = new System.Drawing.Size( 100, 20 );
          this.ipRelayAgentSa.TabIndex = 5;
          this.ipRelayAgentSa.Value = ipAddress1;
          this.ipRelayAgentSa.ValueChanged += new System.EventHandler( this.ipRelayAgentSa_AddressChanged );
          // 
          // SpinnerDhcpRespTmrInterval
          // 
          this.SpinnerDhcpRespTmrInterval.Increment = new decimal( new int[] {
                      1,
                      0,
                      0,
                      0} );
          this.SpinnerDhcpRespTmrInterval.Location = new System.Drawing.Point( 376, 40 );
          this.SpinnerDhcpRespTmrInterval.Maximum = new decimal( new int[] {
                      65535,
                      0,
                      0,
                      0} );
          this.SpinnerDhcpRespTmrInterval.Minimum = new decimal( new int[] {
                      1,
                      0,
                      0,
                      0} );
          this.SpinnerDhcpRespTmrInterval.Multiplier = new decimal( new int[] {
                      10,
                      0,
                      0,
                      65536} );
          this.SpinnerDhcpRespTmrInterval.Name = "SpinnerDhcpRespTmrInterval";
          this.SpinnerDhcpRespTmrInterval.Size = new System.Drawing.Size( 96, 21 );
          this.SpinnerDhcpRespTmrInterval.TabIndex = 3;
          this.SpinnerDhcpRespTmrInterval.UnitsLabel = " ticks";
          this.SpinnerDhcpRespTmrInterval.UnitsLabelWidth = 32;
          this.SpinnerDhcpRespTmrInterval.Value = new decimal( new int[] {
                      3,
                      0,
                      0,
                      0} );
          this.SpinnerDhcpRespTmrInterval.ValueChanged += new System.EventHandler( this.SpinnerDhcpRespTmrInterval_ValueChanged );
          // 
          // SpinnerArpRetryTicks
          // 
          this.SpinnerArpRetryTicks.Increment = new decimal( new int[] {
                      1,
                      0,
                      0,
                      0} );
          this.SpinnerArpRetryTicks.Location = new System.Drawing.Point( 376, 16 );
          this.SpinnerArpRetryTicks.Maximum = new decimal( new int[] {
                      65535,
                      0,
                      0,
                      0} );
          this.SpinnerArpRetryTicks.Minimum = new decimal( new int[] {
                      1,
                      0,
                      0,
                      0} );
          this.SpinnerArpRetryTicks.Multiplier = new decimal( new int[] {
                      10,
                      0,
                      0,
                      65536} );
          this.SpinnerArpRetryTicks.Name = "SpinnerArpRetryTicks";
          this.SpinnerArpRetryTicks.Size = new System.Drawing.Size( 96, 21 );
          this.SpinnerArpRetryTicks.TabIndex = 1;
          this.SpinnerArpRetryTicks.UnitsLabel = " ticks";
          this.SpinnerArpRetryTicks.UnitsLabelWidth = 32;
          this.SpinnerArpRetryTicks.Value = new decimal( new int[] {
                      3,
                      0,
                      0,
                      0} );
          this.SpinnerArpRetryTicks.ValueChanged += new System.EventHandler( this.SpinnerArpRetryTicks_ValueChanged );
          // 
          // SpinnerMaxDhcpLeaseTime
          // 
          this.SpinnerMaxDhcpLeaseTime.Increment = new decimal( new int[] {
                      1,
                      0,
                      0,
                      0} );
          this.SpinnerMaxDhcpLeaseTime.Location = new System.Drawing.Point( 136, 64 );
          this.SpinnerMaxDhcpLeaseTime.Maximum = new decimal( new int[] {
                      -1,
                      0,
                      0,
                      0} );
          this.SpinnerMaxDhcpLeaseTime.Minimum = new decimal( new int[] {
                      0,
                      0,
                      0,
                      0} );
          this.SpinnerMaxDhcpLeaseTime.Multiplier = new decimal( new int[] {
                      10,
                      0,
                      0,
                      65536} );
          this.SpinnerMaxDhcpLeaseTime.Name = "SpinnerMaxDhcpLeaseTime";
          this.SpinnerMaxDhcpLeaseTime.Size = new System.Drawing.Size( 100, 21 );
          this.SpinnerMaxDhcpLeaseTime.TabIndex = 4;
          this.SpinnerMaxDhcpLeaseTime.UnitsLabel = " sec";
          this.SpinnerMaxDhcpLeaseTime.UnitsLabelWidth = 32;
          this.SpinnerMaxDhcpLeaseTime.Value = new decimal( new int[] {
                      0,
                      0,
                      0,
                      0} );
          this.SpinnerMaxDhcpLeaseTime.ValueChanged += new System.EventHandler( this.SpinnerMaxDhcpLeaseTime_ValueChanged );
          // 
          // SpinnerDhcpTimerInterval
          // 
          this.SpinnerDhcpTimerInterval.Increment = new decimal( new int[] {
                      1,
                      0,
                      0,
                      0} );
          this.SpinnerDhcpTimerInterval.Location = new System.Drawing.Point( 136, 40 );
          this.SpinnerDhcpTimerInterval.Maximum = new decimal( new int[] {
                      65535,
                      0,
                      0,
                      0} );
          this.SpinnerDhcpTimerInterval.Minimum = new decimal( new int[] {
                      1,
                      0,
                      0,
                      0} );
          this.SpinnerDhcpTimerInterval.Multiplier = new decimal( new int[] {
                      10,
                      0,
                      0,
                      65536} );
          this.SpinnerDhcpTimerInterval.Name = "SpinnerDhcpTimerInterval";
          this.SpinnerDhcpTimerInterval.Size = new System.Drawing.Size( 100, 21 );
          this.SpinnerDhcpTimerInterval.TabIndex = 2;
          this.SpinnerDhcpTimerInterval.UnitsLabel = " sec";
          this.SpinnerDhcpTimerInterval.UnitsLabelWidth = 32;
          this.SpinnerDhcpTimerInterval.Value = new decimal( new int[] {
                      10,
                      0,
                      0,
                      0} );
          this.SpinnerDhcpTimerInterval.ValueChanged += new System.EventHandler( this.SpinnerDhcpTimerInterval_ValueChanged );
          // 
          // SpinnerMaxIps
          // 
          this.SpinnerMaxIps.Increment = new decimal( new int[] {
                      1,
                      0,
                      0,
                      0} );
          this.SpinnerMaxIps.Location = new System.Drawing.Point( 136, 16 );
          this.SpinnerMaxIps.Maximum = new decimal( new int[] {
                      3839,
                      0,
                      0,
                      0} );
          this.SpinnerMaxIps.Minimum = new decimal( new int[] {
                      0,
                      0,
                      0,
                      0} );
          this.SpinnerMaxIps.Multiplier = new decimal( new int[] {
                      10,
                      0,
                      0,
                      65536} );
          this.SpinnerMaxIps.Name = "SpinnerMaxIps";
          this.SpinnerMaxIps.Size = new System.Drawing.Size( 68, 21 );
          this.SpinnerMaxIps.TabIndex = 0;
          this.SpinnerMaxIps.UnitsLabelWidth = 0;
          this.SpinnerMaxIps.Value = new decimal( new int[] {
                      0,
                      0,
                      0,
                      0} );
          this.SpinnerMaxIps.ValueChanged += new System.EventHandler( this.SpinnerMaxIps_ValueChanged );
          // 
          // LabelDhcpLeaseTime
          // 
          this.LabelDhcpLeaseTime.Location = new System.Drawing.Point( 8, 64 );
          this.LabelDhcpLeaseTime.Name = "LabelDhcpLeaseTime";
          this.LabelDhcpLeaseTime.Size = new System.Drawing.Size( 128, 20 );
          this.LabelDhcpLeaseTime.TabIndex = 0;
          this.LabelDhcpLeaseTime.Text = "Max DHCP Lease Time:";
          this.LabelDhcpLeaseTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // LabelDhcpRelayAgentSa
          // 
          this.LabelDhcpRelayAgentSa.Location = new System.Drawing.Point( 8, 88 );
          this.LabelDhcpRelayAgentSa.Name = "LabelDhcpRelayAgentSa";
          this.LabelDhcpRelayAgentSa.Size = new System.Drawing.Size( 128, 20 );
          this.LabelDhcpRelayAgentSa.TabIndex = 0;
          this.LabelDhcpRelayAgentSa.Text = "DHCP Relay Agent SA:";
          this.LabelDhcpRelayAgentSa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // LabelArpRetryTicks
          // 
          this.LabelArpRetryTicks.Location = new System.Drawing.Point( 240, 16 );
          this.LabelArpRetryTicks.Name = "LabelArpRetryTicks";
          this.LabelArpRetryTicks.Size = new System.Drawing.Size( 136, 20 );
          this.LabelArpRetryTicks.TabIndex = 0;
          this.LabelArpRetryTicks.Text = "ARP Retry Ticks:";
          this.LabelArpRetryTicks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // LabelDhcpRespTmrInterval
          // 
          this.LabelDhcpRespTmrInterval.Location = new System.Drawing.Point( 240, 40 );
          this.LabelDhcpRespTmrInterval.Name = "LabelDhcpRespTmrInterval";
          this.LabelDhcpRespTmrInterval.Size = new System.Drawing.Size( 136, 20 );
          this.LabelDhcpRespTmrInterval.TabIndex = 0;
          this.LabelDhcpRespTmrInterval.Text = "DHCP Resp Tmr Interval:";
          this.LabelDhcpRespTmrInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // LabelDhcpTimerInterval
          // 
          this.LabelDhcpTimerInterval.Location = new System.Drawing.Point( 8, 40 );
          this.LabelDhcpTimerInterval.Name = "LabelDhcpTimerInterval";
          this.LabelDhcpTimerInterval.Size = new System.Drawing.Size( 128, 20 );
          this.LabelDhcpTimerInterval.TabIndex = 0;
          this.LabelDhcpTimerInterval.Text = "DHCP Timer Interval:";
          this.LabelDhcpTimerInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // LabelMaxIps
          // 
          this.LabelMaxIps.Location = new System.Drawing.Point( 8, 16 );
          this.LabelMaxIps.Name = "LabelMaxIps";
          this.LabelMaxIps.Size = new System.Drawing.Size( 128, 20 );
          this.LabelMaxIps.TabIndex = 0;
          this.LabelMaxIps.Text = "Max Learned IPs:";
          this.LabelMaxIps.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // LabelWarning
          // 
          this.LabelWarning.Anchor = ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left );
          this.LabelWarning.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
          this.LabelWarning.ForeColor = System.Drawing.SystemColors.HotTrack;
          this.LabelWarning.Location = new System.Drawing.Point( 8, 328 );
          this.LabelWarning.Name = "LabelWarning";
          this.LabelWarning.Size = new System.Drawing.Size( 312, 20 );
          this.LabelWarning.TabIndex = 0;
          this.LabelWarning.Text = "Warning: the OLT must be disabled to change these settings.";
          this.LabelWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // OltL3ConfigPanel
          // 
          this.Controls.Add( this.LabelWarning );
          this.Controls.Add( this.GroupBoxL3Config );
          this.Controls.Add( this.GroupBoxL3Mode );
          this.Name = "OltL3ConfigPanel";
          this.Padding = new System.Windows.Forms.Padding( 4 );
          this.Size = new System.Drawing.Size( 496, 352 );
          this.Load += new System.EventHandler( this.OltL3ConfigPanel_Load );
          this.GroupBoxL3Mode.ResumeLayout( false );
          this.GroupBoxL3Config.ResumeLayout( false );
          this.GroupBoxL3Config.PerformLayout();
          this.ResumeLayout( false );

          #endregion
      }

      #endregion

      #endregion

      #region Properties

      public override bool CanApply
      {
         get { return true; }
      }


      public override bool CanRevert
      {
         get { return true; }
      }


      public override PcHostGui.Templates.DeviceTemplate Template
      {
         get { return this._t; }
         set { this._t = value as OLT_Templates.OltL3ConfigTemplate; }
      }

      #endregion

      #region Filter Methods

      public override void RevertWidgets()
      {
         if( _t == null )
         {
            return;
         }
         else
         {
            Invoke( new System.Windows.Forms.MethodInvoker( RevertWidgetsGui ) );
         }
      }

      private void RevertWidgetsGui()
      {
         _suspendEvents = true;

         EnumBitmapSelectorMain.Value = this._t.ModeBits;

         SpinnerMaxIps.Value = this._t.MaxLearnedIps;
         SpinnerArpRetryTicks.Value = this._t.ArpRetryTicks;
         SpinnerDhcpTimerInterval.Value = this._t.DhcpTimerInterval;
         SpinnerDhcpRespTmrInterval.Value = this._t.DhcpRespTimerTicks;
         SpinnerMaxDhcpLeaseTime.Value = this._t.DhcpMaxLeaseTime;
         this.ipRelayAgentSa.Value = this._t.DhcpRelayAgentSa;
         this.enumBmpExtOpts.Value = this._t.ExtOptions;

         _suspendEvents = false;
      }

      #endregion

      #region Actions between templates and widgets.

      public override void UserViewStarted()
      {
         base.UserViewStarted();

         if( _t != null )
         {
            RevertIfDirty();
         }
      }


      public override void DoApply()
      {
         base.DoApply();

         DoRevert();
      }
      #endregion


      /// <summary>
      /// Populate the enum editor.
      /// </summary>
      private void OltL3ConfigPanel_Load( object pSender, EventArgs e )
      {
         this.EnumBitmapSelectorMain.NameRequested += new SharedControls.EnumBitmapNameEventHandler<PcHostGui.Templates.SharedLayer3Modes>( EnumNameRequested );
         this.EnumBitmapSelectorMain.EnabledStateRequested += new SharedControls.EnumBitmapEnableEventHandler<PcHostGui.Templates.SharedLayer3Modes>( EnumEnabledStateRequested );

         // Tell the editor to regenerate its bitmaps now that we've attached to those events.
         this.EnumBitmapSelectorMain.Populate();
      }

      private static void EnumNameRequested( object sender, SharedControls.EnumBitmapNameEventArgs<Templates.SharedLayer3Modes> e )
      {
         e.DisplayName = PanelCommon.GetNiceName( e.TargetValue );
      }

      private static void EnumEnabledStateRequested( object sender, SharedControls.EnumBitmapEnableEventArgs<Templates.SharedLayer3Modes> e )
      {
         // Disable the current item if any of its dependencies are disabled.
         foreach( var dependency in GetEnumDependenciesDeep( e.TargetValue ) )
         {
            if( !e.IsSet( dependency ) )
            {
               e.ShouldEnable = false;
            }
         }
      }

      /// <summary>
      /// Computes all enum values which the specified layer-3 mode depends on, directly or indirectly.
      /// </summary>
      /// <param name="mode">The mode.</param>
      /// <returns>An IEnumerable containing the modes on which <paramref name="mode"/> depends.</returns>
      static IEnumerable<SharedLayer3Modes> GetEnumDependenciesDeep( SharedLayer3Modes mode )
      {
         // Get the direct dependencies.
         foreach( var dependency in GetEnumDependencies( mode ) )
         {
            yield return dependency;

            // Get the dependencies' dependencies and so on.
            foreach( var indirectDependency in GetEnumDependenciesDeep( dependency ) )
            {
               yield return indirectDependency;
            }
         }
      }

      static SharedLayer3Modes[] GetEnumDependencies( SharedLayer3Modes mode )
      {
         switch( mode )
         {
#if NEVER_DEFINED_OLD_L3_MODES // these layer-3 mode names belong to another version of SharedLayer3Modes (PcHostGui.Templates has none of them)
            case SharedLayer3Modes.Layer3Enable:
               return new SharedLayer3Modes[] { };

            // These are top-level dependents.
            case SharedLayer3Modes.UnauthArpForwardingEnable:
            case SharedLayer3Modes.AccelerateIpV6TransitEnable:
            case SharedLayer3Modes.NdpUnicastDsForwardingEnable:
            case SharedLayer3Modes.AccelerateIpMulticastDsForwarding:
            case SharedLayer3Modes.ArpRequestQueueingEnable:
               return new SharedLayer3Modes[] { SharedLayer3Modes.Layer3Enable };

            case SharedLayer3Modes.StaticPrefixAdvertisementEnable:
               return new SharedLayer3Modes[] { SharedLayer3Modes.AccelerateIpV6TransitEnable, SharedLayer3Modes.NdpUnicastDsForwardingEnable };

            // Subordinate to NDP.
            case SharedLayer3Modes.RaEnable:
            case SharedLayer3Modes.NaEnable:
            case SharedLayer3Modes.RaInspectionEnable:
            case SharedLayer3Modes.RaSourcingEnable:
               return new SharedLayer3Modes[] { SharedLayer3Modes.NdpUnicastDsForwardingEnable };

            case SharedLayer3Modes.Ipv6UsTransitEnable:
            case SharedLayer3Modes.Ipv6DsTransitEnable:
               return new SharedLayer3Modes[] { SharedLayer3Modes.AccelerateIpV6TransitEnable };

            case SharedLayer3Modes.IpMulticastSnoopingEnable:
               return new SharedLayer3Modes[] { SharedLayer3Modes.AccelerateIpMulticastDsForwarding };

#endif
            default:
               return new SharedLayer3Modes[] { };
         }
      }

      /// <summary>
      /// Translate the options to a string.
      /// </summary>
      private string GetOptionsName( object val )
      {
         return GetOptionsName( (OLT_Templates.OltL3ConfigTemplate.ExtendedOptions)val );
      }
      private string GetOptionsName( OLT_Templates.OltL3ConfigTemplate.ExtendedOptions val )
      {
         switch( val )
         {
            case OLT_Templates.OltL3ConfigTemplate.ExtendedOptions.DisableDnInformAckReplyValidation:
               return "Disable Downstream INFORM ACK Reply validation";

            case OLT_Templates.OltL3ConfigTemplate.ExtendedOptions.DisableUpReleaseValidation:
               return "Disable Upstream RELEASE validation";

            case OLT_Templates.OltL3ConfigTemplate.ExtendedOptions.DisableUpDeclineValidation:
               return "Disable Upstream DECLINE validation";

            case OLT_Templates.OltL3ConfigTemplate.ExtendedOptions.OverwriteClientOption82:
               return "Overwrite Client's Option 82";

            default:
               return null;
         }
      }


      #region Event Handlers

      private void EnumBitmapSelectorMain_ValueChanged( Object pSender, EventArgs e )
      {
         if( _suspendEvents )
         {
            return;
         }

         _t.ModeBits = EnumBitmapSelectorMain.Value;
      }

      #region Option Controls

      private void SpinnerMaxIps_ValueChanged( Object pSender, EventArgs e )
      {
         if( _suspendEvents )
         {
            return;
         }

         _t.MaxLearnedIps = (UInt16)SpinnerMaxIps.Value;
      }

      private void SpinnerArpRetryTicks_ValueChanged( Object pSender, EventArgs e )
      {
         if( _suspendEvents )
         {
            return;
         }

         _t.ArpRetryTicks = (UInt16)SpinnerArpRetryTicks.Value;
      }

      private void SpinnerDhcpTimerInterval_ValueChanged( Object pSender, EventArgs e )
      {
         if( _suspendEvents )
         {
            return;
         }

         _t.DhcpTimerInterval = (UInt16)SpinnerDhcpTimerInterval.Value;
      }

      private void SpinnerDhcpRespTmrInterval_ValueChanged( Object pSender, EventArgs e )
      {
         if( _suspendEvents )
         {
            return;
         }

         _t.DhcpRespTimerTicks = (UInt16)SpinnerDhcpRespTmrInterval.Value;
      }

      private void SpinnerMaxDhcpLeaseTime_ValueChanged( Object pSender, EventArgs e )
      {
         if( _suspendEvents )
         {
            return;
         }

         _t.DhcpMaxLeaseTime = (uint)SpinnerMaxDhcpLeaseTime.Value;
      }

      #endregion

      #region TextBox controls

      private void ipRelayAgentSa_AddressChanged( object sender, EventArgs e )
      {
         if( _suspendEvents )
         {
            return;
         }

         _t.DhcpRelayAgentSa = this.ipRelayAgentSa.Value;
      }


      #endregion

      #region Combo Boxes

      private void enumBmpExtOpts_ValueChanged( object sender, EventArgs e )
      {
         if( _suspendEvents )
         {
            return;
         }

         _t.ExtOptions = (OLT_Templates.OltL3ConfigTemplate.ExtendedOptions) this.enumBmpExtOpts.Value;
      }

      #endregion

      #endregion

      private Label lblExtOpts;
      private EnumBitmapLinkEditor enumBmpExtOpts;
      private bool _suspendEvents = false;


      #region Class Definitions

      public class SharedLayer3ModesEnumEditor : SharedControls.EnumBitmapControl<SharedLayer3Modes>
      {
         public SharedLayer3ModesEnumEditor()
         {
         }
      }

      #endregion
   }
}
