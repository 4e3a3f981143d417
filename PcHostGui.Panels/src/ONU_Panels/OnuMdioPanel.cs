/*
 * Gives a Windows Forms panel for reading and writing ONU MDIO registers in two ways: by user
 * port, picked from a combo box, or by PHY number. Each Set or Read button passes its own Do
 * method to PostActionDesired. That method reads its group's spinners and calls the template held
 * in _t, and does nothing when _t is null or not connected. The template comes from the
 * constructor or the Template setter, and the port list is filled on Load from the template's
 * hardware user ports. A panel built with a template has no controls until FinishConstruction
 * runs.
 */
using System;
using System.Windows.Forms;

using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates;
using SharedControls;

namespace PcHostGui.Panels.ONU_Panels
{
    public class OnuMdioPanel : TemplatedControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox GroupBoxStd;
        private System.Windows.Forms.Button ButtonRevertStd;
        private System.Windows.Forms.Button ButtonSetStd;
        private System.Windows.Forms.Label LabelStdValueHex;
        private System.Windows.Forms.Label LabelStdValue;
        private System.Windows.Forms.Label LabelStdBitmaskHex;
        private System.Windows.Forms.Label LabelStdBitmask;
        private System.Windows.Forms.Label LabelStdTop;
        private System.Windows.Forms.Label LabelStdPort;
        private System.Windows.Forms.Label LabelStdRegAddr;
        private SharedControls.SpinnerWithUnits SpinnerStdRegAddr;
        private System.Windows.Forms.GroupBox GroupBoxPhy;
        private System.Windows.Forms.Label LabelPhyRegAddr;
        private System.Windows.Forms.Button ButtonRevertPhy;
        private System.Windows.Forms.Button ButtonSetPhy;
        private System.Windows.Forms.Label LabelPhyValueHex;
        private System.Windows.Forms.Label LabelPhyValue;
        private System.Windows.Forms.Label LabelPhyBitmaskHex;
        private System.Windows.Forms.Label LabelPhyBitmask;
        private System.Windows.Forms.Label LabelPhyTop;
        private System.Windows.Forms.Label LabelPhyPhy;
        private SharedControls.SpinnerWithUnits SpinnerStdValue;
        private SharedControls.SpinnerWithUnits SpinnerStdBitmask;
        private System.Windows.Forms.ComboBox ComboBoxStdPort;
        private SharedControls.SpinnerWithUnits SpinnerPhyRegAddr;
        private SharedControls.SpinnerWithUnits SpinnerPhyValue;
        private SharedControls.SpinnerWithUnits SpinnerPhyBitmask;
        private SharedControls.SpinnerWithUnits SpinnerPhyPhy;

        /// <summary>
        /// Shared by all four register actions and the Load handler. With the default constructor
        /// it stays null until Template is set.
        /// </summary>
        OnuIxnedexHardwareTemplate _t;

        //---------------------
        // Constructors
        //---------------------
         public OnuMdioPanel()
            : base()
        {
            // This constructor builds the controls at once but leaves _t null, so every button
            // does nothing until a template is assigned.
            InitializeComponent();
        }

         /// <summary>
         /// Does not build the controls, so FinishConstruction must run before the panel is shown
         /// or its handlers are used.
         /// </summary>
         public OnuMdioPanel(OnuIxnedexHardwareTemplate pTemplate)
             : base()
        {
            _t = pTemplate;
        }

         /// <summary>
         /// Builds the controls for a panel made with a template. The template constructor leaves
         /// this step out.
         /// </summary>
         public override void FinishConstruction()
         {
             InitializeComponent();
         }

        //---------------------
        // Form Designer-made Functions
        //---------------------
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // Only the components container is released here; the child controls are disposed
                // by base.Dispose.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


        /// <summary>
        /// Builds two group boxes with the same layout: register spinner 0 to 31, and hex bitmask
        /// and value spinners 0 to 0xFFFF. The PHY group has a PHY spinner of 0 to 255 where the
        /// standard group has the port combo. Tab order in each group runs port or PHY, register,
        /// bitmask, value, Set, Read. Layout stays suspended until every control is added.
        /// </summary>
        private void InitializeComponent()
        {
            GroupBoxStd = new System.Windows.Forms.GroupBox();
            ComboBoxStdPort = new System.Windows.Forms.ComboBox();
            SpinnerStdRegAddr = new SharedControls.SpinnerWithUnits();
            LabelStdRegAddr = new System.Windows.Forms.Label();
            LabelStdPort = new System.Windows.Forms.Label();
            ButtonRevertStd = new System.Windows.Forms.Button();
            ButtonSetStd = new System.Windows.Forms.Button();
            SpinnerStdValue = new SharedControls.SpinnerWithUnits();
            LabelStdValueHex = new System.Windows.Forms.Label();
            LabelStdValue = new System.Windows.Forms.Label();
            SpinnerStdBitmask = new SharedControls.SpinnerWithUnits();
            LabelStdBitmaskHex = new System.Windows.Forms.Label();
            LabelStdBitmask = new System.Windows.Forms.Label();
            LabelStdTop = new System.Windows.Forms.Label();
            GroupBoxPhy = new System.Windows.Forms.GroupBox();
            SpinnerPhyPhy = new SharedControls.SpinnerWithUnits();
            LabelPhyPhy = new System.Windows.Forms.Label();
            SpinnerPhyRegAddr = new SharedControls.SpinnerWithUnits();
            LabelPhyRegAddr = new System.Windows.Forms.Label();
            ButtonRevertPhy = new System.Windows.Forms.Button();
            ButtonSetPhy = new System.Windows.Forms.Button();
            SpinnerPhyValue = new SharedControls.SpinnerWithUnits();
            LabelPhyValueHex = new System.Windows.Forms.Label();
            LabelPhyValue = new System.Windows.Forms.Label();
            SpinnerPhyBitmask = new SharedControls.SpinnerWithUnits();
            LabelPhyBitmaskHex = new System.Windows.Forms.Label();
            LabelPhyBitmask = new System.Windows.Forms.Label();
            LabelPhyTop = new System.Windows.Forms.Label();
            GroupBoxStd.SuspendLayout();
            GroupBoxPhy.SuspendLayout();
            SuspendLayout();
            //
            // GroupBoxStd
            //
            GroupBoxStd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            GroupBoxStd.Controls.Add(ComboBoxStdPort);
            GroupBoxStd.Controls.Add(SpinnerStdRegAddr);
            GroupBoxStd.Controls.Add(LabelStdRegAddr);
            GroupBoxStd.Controls.Add(LabelStdPort);
            GroupBoxStd.Controls.Add(ButtonRevertStd);
            GroupBoxStd.Controls.Add(ButtonSetStd);
            GroupBoxStd.Controls.Add(SpinnerStdValue);
            GroupBoxStd.Controls.Add(LabelStdValueHex);
            GroupBoxStd.Controls.Add(LabelStdValue);
            GroupBoxStd.Controls.Add(SpinnerStdBitmask);
            GroupBoxStd.Controls.Add(LabelStdBitmaskHex);
            GroupBoxStd.Controls.Add(LabelStdBitmask);
            GroupBoxStd.Controls.Add(LabelStdTop);
            GroupBoxStd.Location = new System.Drawing.Point(8, 8);
            GroupBoxStd.Name = "GroupBoxStd";
            GroupBoxStd.Size = new System.Drawing.Size(480, 136);
            GroupBoxStd.TabIndex = 0;
            GroupBoxStd.TabStop = false;
            GroupBoxStd.Text = "MDIO Register Access";
            //
            // ComboBoxStdPort
            //
            ComboBoxStdPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ComboBoxStdPort.Location = new System.Drawing.Point(96, 40);
            ComboBoxStdPort.Name = "ComboBoxStdPort";
            ComboBoxStdPort.Size = new System.Drawing.Size(104, 21);
            ComboBoxStdPort.TabIndex = 0;
            //
            // SpinnerStdRegAddr
            //
            SpinnerStdRegAddr.LocalizableValues = new string[] {
        ""};
            SpinnerStdRegAddr.Location = new System.Drawing.Point(96, 64);
            SpinnerStdRegAddr.Maximum = new decimal(new int[] {
        31,
        0,
        0,
        0});
            SpinnerStdRegAddr.Minimum = new decimal(new int[] {
        0,
        0,
        0,
        0});
            SpinnerStdRegAddr.Multiplier = new decimal(new int[] {
        10,
        0,
        0,
        65536});
            SpinnerStdRegAddr.Name = "SpinnerStdRegAddr";
            SpinnerStdRegAddr.Size = new System.Drawing.Size(104, 20);
            SpinnerStdRegAddr.TabIndex = 1;
            SpinnerStdRegAddr.UnitsLabelWidth = 0;
            SpinnerStdRegAddr.Value = new decimal(new int[] {
        0,
        0,
        0,
        0});
            //
            // LabelStdRegAddr
            //
            LabelStdRegAddr.Location = new System.Drawing.Point(8, 64);
            LabelStdRegAddr.Name = "LabelStdRegAddr";
            LabelStdRegAddr.Size = new System.Drawing.Size(88, 20);
            LabelStdRegAddr.TabIndex = 0;
            LabelStdRegAddr.Text = "MDIO Register:";
            LabelStdRegAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // LabelStdPort
            //
            LabelStdPort.Location = new System.Drawing.Point(8, 40);
            LabelStdPort.Name = "LabelStdPort";
            LabelStdPort.Size = new System.Drawing.Size(88, 20);
            LabelStdPort.TabIndex = 0;
            LabelStdPort.Text = "Onu Port:";
            LabelStdPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // ButtonRevertStd
            //
            ButtonRevertStd.Location = new System.Drawing.Point(112, 96);
            ButtonRevertStd.Name = "ButtonRevertStd";
            ButtonRevertStd.Size = new System.Drawing.Size(96, 23);
            ButtonRevertStd.TabIndex = 5;
            ButtonRevertStd.Text = "Read Register";
            ButtonRevertStd.Click += new System.EventHandler(ButtonRevertStd_Click);
            //
            // ButtonSetStd
            //
            ButtonSetStd.Location = new System.Drawing.Point(8, 96);
            ButtonSetStd.Name = "ButtonSetStd";
            ButtonSetStd.Size = new System.Drawing.Size(96, 23);
            ButtonSetStd.TabIndex = 4;
            ButtonSetStd.Text = "Set Register";
            ButtonSetStd.Click += new System.EventHandler(ButtonSetStd_Click);
            //
            // SpinnerStdValue
            //
            SpinnerStdValue.Hexadecimal = true;
            SpinnerStdValue.LocalizableValues = new string[] {
        ""};
            SpinnerStdValue.Location = new System.Drawing.Point(352, 64);
            SpinnerStdValue.Maximum = new decimal(new int[] {
        65535,
        0,
        0,
        0});
            SpinnerStdValue.Minimum = new decimal(new int[] {
        0,
        0,
        0,
        0});
            SpinnerStdValue.Multiplier = new decimal(new int[] {
        10,
        0,
        0,
        65536});
            SpinnerStdValue.Name = "SpinnerStdValue";
            SpinnerStdValue.Size = new System.Drawing.Size(104, 20);
            SpinnerStdValue.TabIndex = 3;
            SpinnerStdValue.UnitsLabelWidth = 0;
            SpinnerStdValue.Value = new decimal(new int[] {
        0,
        0,
        0,
        0});
            //
            // LabelStdValueHex
            //
            LabelStdValueHex.Location = new System.Drawing.Point(336, 64);
            LabelStdValueHex.Name = "LabelStdValueHex";
            LabelStdValueHex.Size = new System.Drawing.Size(16, 20);
            LabelStdValueHex.TabIndex = 0;
            LabelStdValueHex.Text = "0x";
            LabelStdValueHex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // LabelStdValue
            //
            LabelStdValue.Location = new System.Drawing.Point(208, 64);
            LabelStdValue.Name = "LabelStdValue";
            LabelStdValue.Size = new System.Drawing.Size(128, 20);
            LabelStdValue.TabIndex = 0;
            LabelStdValue.Text = "Register Value:";
            LabelStdValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // SpinnerStdBitmask
            //
            SpinnerStdBitmask.Hexadecimal = true;
            SpinnerStdBitmask.LocalizableValues = new string[] {
        ""};
            SpinnerStdBitmask.Location = new System.Drawing.Point(352, 40);
            SpinnerStdBitmask.Maximum = new decimal(new int[] {
        65535,
        0,
        0,
        0});
            SpinnerStdBitmask.Minimum = new decimal(new int[] {
        0,
        0,
        0,
        0});
            SpinnerStdBitmask.Multiplier = new decimal(new int[] {
        10,
        0,
        0,
        65536});
            SpinnerStdBitmask.Name = "SpinnerStdBitmask";
            SpinnerStdBitmask.Size = new System.Drawing.Size(104, 20);
            SpinnerStdBitmask.TabIndex = 2;
            SpinnerStdBitmask.UnitsLabelWidth = 0;
            SpinnerStdBitmask.Value = new decimal(new int[] {
        0,
        0,
        0,
        0});
            //
            // LabelStdBitmaskHex
            //
            LabelStdBitmaskHex.Location = new System.Drawing.Point(336, 40);
            LabelStdBitmaskHex.Name = "LabelStdBitmaskHex";
            LabelStdBitmaskHex.Size = new System.Drawing.Size(16, 20);
            LabelStdBitmaskHex.TabIndex = 0;
            LabelStdBitmaskHex.Text = "0x";
            LabelStdBitmaskHex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // LabelStdBitmask
            //
            LabelStdBitmask.Location = new System.Drawing.Point(208, 40);
            LabelStdBitmask.Name = "LabelStdBitmask";
            LabelStdBitmask.Size = new System.Drawing.Size(128, 20);
            LabelStdBitmask.TabIndex = 0;
            LabelStdBitmask.Text = "Register Value Bitmask:";
            LabelStdBitmask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // LabelStdTop
            //
            LabelStdTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            LabelStdTop.Location = new System.Drawing.Point(8, 16);
            LabelStdTop.Name = "LabelStdTop";
            LabelStdTop.Size = new System.Drawing.Size(424, 24);
            LabelStdTop.TabIndex = 0;
            LabelStdTop.Text = "Get/Set ONU MDIO Register Values:";
            LabelStdTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // GroupBoxPhy
            //
            GroupBoxPhy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            GroupBoxPhy.Controls.Add(SpinnerPhyPhy);
            GroupBoxPhy.Controls.Add(LabelPhyPhy);
            GroupBoxPhy.Controls.Add(SpinnerPhyRegAddr);
            GroupBoxPhy.Controls.Add(LabelPhyRegAddr);
            GroupBoxPhy.Controls.Add(ButtonRevertPhy);
            GroupBoxPhy.Controls.Add(ButtonSetPhy);
            GroupBoxPhy.Controls.Add(SpinnerPhyValue);
            GroupBoxPhy.Controls.Add(LabelPhyValueHex);
            GroupBoxPhy.Controls.Add(LabelPhyValue);
            GroupBoxPhy.Controls.Add(SpinnerPhyBitmask);
            GroupBoxPhy.Controls.Add(LabelPhyBitmaskHex);
            GroupBoxPhy.Controls.Add(LabelPhyBitmask);
            GroupBoxPhy.Controls.Add(LabelPhyTop);
            GroupBoxPhy.Location = new System.Drawing.Point(8, 152);
            GroupBoxPhy.Name = "GroupBoxPhy";
            GroupBoxPhy.Size = new System.Drawing.Size(480, 136);
            GroupBoxPhy.TabIndex = 1;
            GroupBoxPhy.TabStop = false;
            GroupBoxPhy.Text = "PHY Addressable MDIO Register Access";
            //
            // SpinnerPhyPhy
            //
            SpinnerPhyPhy.LocalizableValues = new string[] {
        ""};
            SpinnerPhyPhy.Location = new System.Drawing.Point(96, 40);
            SpinnerPhyPhy.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
            SpinnerPhyPhy.Minimum = new decimal(new int[] {
        0,
        0,
        0,
        0});
            SpinnerPhyPhy.Multiplier = new decimal(new int[] {
        10,
        0,
        0,
        65536});
            SpinnerPhyPhy.Name = "SpinnerPhyPhy";
            SpinnerPhyPhy.Size = new System.Drawing.Size(104, 20);
            SpinnerPhyPhy.TabIndex = 0;
            SpinnerPhyPhy.UnitsLabelWidth = 0;
            SpinnerPhyPhy.Value = new decimal(new int[] {
        0,
        0,
        0,
        0});
            //
            // LabelPhyPhy
            //
            LabelPhyPhy.Location = new System.Drawing.Point(8, 40);
            LabelPhyPhy.Name = "LabelPhyPhy";
            LabelPhyPhy.Size = new System.Drawing.Size(88, 20);
            LabelPhyPhy.TabIndex = 0;
            LabelPhyPhy.Text = "ONU PHY:";
            LabelPhyPhy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // SpinnerPhyRegAddr
            //
            SpinnerPhyRegAddr.LocalizableValues = new string[] {
        ""};
            SpinnerPhyRegAddr.Location = new System.Drawing.Point(96, 64);
            SpinnerPhyRegAddr.Maximum = new decimal(new int[] {
        31,
        0,
        0,
        0});
            SpinnerPhyRegAddr.Minimum = new decimal(new int[] {
        0,
        0,
        0,
        0});
            SpinnerPhyRegAddr.Multiplier = new decimal(new int[] {
        10,
        0,
        0,
        65536});
            SpinnerPhyRegAddr.Name = "SpinnerPhyRegAddr";
            SpinnerPhyRegAddr.Size = new System.Drawing.Size(104, 20);
            SpinnerPhyRegAddr.TabIndex = 1;
            SpinnerPhyRegAddr.UnitsLabelWidth = 0;
            SpinnerPhyRegAddr.Value = new decimal(new int[] {
        0,
        0,
        0,
        0});
            //
            // LabelPhyRegAddr
            //
            LabelPhyRegAddr.Location = new System.Drawing.Point(8, 64);
            LabelPhyRegAddr.Name = "LabelPhyRegAddr";
            LabelPhyRegAddr.Size = new System.Drawing.Size(88, 20);
            LabelPhyRegAddr.TabIndex = 0;
            LabelPhyRegAddr.Text = "MDIO Register:";
            LabelPhyRegAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // ButtonRevertPhy
            //
            ButtonRevertPhy.Location = new System.Drawing.Point(112, 96);
            ButtonRevertPhy.Name = "ButtonRevertPhy";
            ButtonRevertPhy.Size = new System.Drawing.Size(96, 23);
            ButtonRevertPhy.TabIndex = 5;
            ButtonRevertPhy.Text = "Read Register";
            ButtonRevertPhy.Click += new System.EventHandler(ButtonRevertPhy_Click);
            //
            // ButtonSetPhy
            //
            ButtonSetPhy.Location = new System.Drawing.Point(8, 96);
            ButtonSetPhy.Name = "ButtonSetPhy";
            ButtonSetPhy.Size = new System.Drawing.Size(96, 23);
            ButtonSetPhy.TabIndex = 4;
            ButtonSetPhy.Text = "Set Register";
            ButtonSetPhy.Click += new System.EventHandler(ButtonSetPhy_Click);
            //
            // SpinnerPhyValue
            //
            SpinnerPhyValue.Hexadecimal = true;
            SpinnerPhyValue.LocalizableValues = new string[] {
        ""};
            SpinnerPhyValue.Location = new System.Drawing.Point(352, 64);
            SpinnerPhyValue.Maximum = new decimal(new int[] {
        65535,
        0,
        0,
        0});
            SpinnerPhyValue.Minimum = new decimal(new int[] {
        0,
        0,
        0,
        0});
            SpinnerPhyValue.Multiplier = new decimal(new int[] {
        10,
        0,
        0,
        65536});
            SpinnerPhyValue.Name = "SpinnerPhyValue";
            SpinnerPhyValue.Size = new System.Drawing.Size(104, 20);
            SpinnerPhyValue.TabIndex = 3;
            SpinnerPhyValue.UnitsLabelWidth = 0;
            SpinnerPhyValue.Value = new decimal(new int[] {
        0,
        0,
        0,
        0});
            //
            // LabelPhyValueHex
            //
            LabelPhyValueHex.Location = new System.Drawing.Point(336, 64);
            LabelPhyValueHex.Name = "LabelPhyValueHex";
            LabelPhyValueHex.Size = new System.Drawing.Size(16, 20);
            LabelPhyValueHex.TabIndex = 0;
            LabelPhyValueHex.Text = "0x";
            LabelPhyValueHex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // LabelPhyValue
            //
            LabelPhyValue.Location = new System.Drawing.Point(208, 64);
            LabelPhyValue.Name = "LabelPhyValue";
            LabelPhyValue.Size = new System.Drawing.Size(128, 20);
            LabelPhyValue.TabIndex = 0;
            LabelPhyValue.Text = "Register Value:";
            LabelPhyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // SpinnerPhyBitmask
            //
            SpinnerPhyBitmask.Hexadecimal = true;
            SpinnerPhyBitmask.LocalizableValues = new string[] {
        ""};
            SpinnerPhyBitmask.Location = new System.Drawing.Point(352, 40);
            SpinnerPhyBitmask.Maximum = new decimal(new int[] {
        65535,
        0,
        0,
        0});
            SpinnerPhyBitmask.Minimum = new decimal(new int[] {
        0,
        0,
        0,
        0});
            SpinnerPhyBitmask.Multiplier = new decimal(new int[] {
        10,
        0,
        0,
        65536});
            SpinnerPhyBitmask.Name = "SpinnerPhyBitmask";
            SpinnerPhyBitmask.Size = new System.Drawing.Size(104, 20);
            SpinnerPhyBitmask.TabIndex = 2;
            SpinnerPhyBitmask.UnitsLabelWidth = 0;
            SpinnerPhyBitmask.Value = new decimal(new int[] {
        0,
        0,
        0,
        0});
            //
            // LabelPhyBitmaskHex
            //
            LabelPhyBitmaskHex.Location = new System.Drawing.Point(336, 40);
            LabelPhyBitmaskHex.Name = "LabelPhyBitmaskHex";
            LabelPhyBitmaskHex.Size = new System.Drawing.Size(16, 20);
            LabelPhyBitmaskHex.TabIndex = 0;
            LabelPhyBitmaskHex.Text = "0x";
            LabelPhyBitmaskHex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // LabelPhyBitmask
            //
            LabelPhyBitmask.Location = new System.Drawing.Point(208, 40);
            LabelPhyBitmask.Name = "LabelPhyBitmask";
            LabelPhyBitmask.Size = new System.Drawing.Size(128, 20);
            LabelPhyBitmask.TabIndex = 0;
            LabelPhyBitmask.Text = "Register Value Bitmask:";
            LabelPhyBitmask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // LabelPhyTop
            //
            LabelPhyTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            LabelPhyTop.Location = new System.Drawing.Point(8, 16);
            LabelPhyTop.Name = "LabelPhyTop";
            LabelPhyTop.Size = new System.Drawing.Size(424, 24);
            LabelPhyTop.TabIndex = 0;
            LabelPhyTop.Text = "Get/Set ONU MDIO Register Values (PHY Addressable):";
            LabelPhyTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // OnuMdioPanel
            //
            Controls.Add(GroupBoxPhy);
            Controls.Add(GroupBoxStd);
            DockPadding.All = 4;
            Name = "OnuMdioPanel";
            Size = new System.Drawing.Size(496, 352);
            Load += new System.EventHandler(OnuMdioPanel_Load);
            GroupBoxStd.ResumeLayout(false);
            GroupBoxPhy.ResumeLayout(false);
            ResumeLayout(false);

        }

        //---------------------
        // Event Handlers
        //---------------------
 
        private void ButtonSetStd_Click(object pSender, System.EventArgs e)
        {
            // The register write itself is in DoSetStd, which this handler does not call directly.
            PostActionDesired(true, new MethodInvoker(DoSetStd));
        }

        private void ButtonRevertStd_Click(object pSender, System.EventArgs e)
        {
            PostActionDesired(true, new MethodInvoker(DoGetStd));
        }

        private void ButtonSetPhy_Click(object pSender, System.EventArgs e)
        {
            PostActionDesired(true, new MethodInvoker(DoSetPhy));
        }

        private void ButtonRevertPhy_Click(object pSender, System.EventArgs e)
        {
            PostActionDesired(true, new MethodInvoker(DoGetPhy));
        }

        private void DoSetStd()
        {
            // Both checks come before any hardware call, so a click with no template or no
            // connection does nothing and reports nothing.
            if (_t != null && _t.IsConnected)
            {
                // These casts cannot overflow because the spinner limits keep every value within a
                // ushort: register 0 to 31, mask and value 0 to 0xFFFF.
                _t.SetMdio((ushort)ComboBoxStdPort.SelectedIndex, (ushort)SpinnerStdRegAddr.Value, (ushort)SpinnerStdBitmask.Value, (ushort)SpinnerStdValue.Value);
            }
        }

        private void DoGetStd()
        {
            if (_t != null && _t.IsConnected)
            {
                ushort val;
                // The value spinner is updated only when the read reports success. On failure it
                // keeps whatever was shown before.
                if (_t.GetMdio((ushort)ComboBoxStdPort.SelectedIndex, (ushort)SpinnerStdRegAddr.Value, out val))
                {
                    // A read result of 0 to 0xFFFF matches the spinner's range exactly, so this
                    // assignment cannot exceed Maximum.
                    SpinnerStdValue.Value = (decimal)val;
                }
            }
        }

        private void DoSetPhy()
        {
            if (_t != null && _t.IsConnected)
            {
                // Unlike DoSetStd, the target is picked by the PHY spinner rather than the combo
                // index. Register, mask and value are passed in the same order.
                _t.SetPhyMdio((byte)SpinnerPhyPhy.Value, (ushort)SpinnerPhyRegAddr.Value, (ushort)SpinnerPhyBitmask.Value, (ushort)SpinnerPhyValue.Value);
            }
        }

        private void DoGetPhy()
        {
            if (_t != null && _t.IsConnected)
            {
                ushort val;
                // Unlike the port-addressed read, this read also passes the bitmask. The PHY
                // number, 0 to 255 from its spinner, fits the byte cast.
                if (_t.GetPhyMdio((byte)SpinnerPhyPhy.Value, (ushort)SpinnerPhyRegAddr.Value, (ushort)SpinnerPhyBitmask.Value, out val))
                {
                    SpinnerPhyValue.Value = (decimal)val;
                }
            }
        }

        private void OnuMdioPanel_Load(object pSender, System.EventArgs e)
        {
            // BeginUpdate holds off redraws while items are added. The matching EndUpdate below
            // runs even when there is no template.
            ComboBoxStdPort.BeginUpdate();
            if (_t != null)
            {
                // The count comes from Info.Info.NumHardUserPorts, but the names come from
                // UserPorts. UserPorts must hold at least that many entries, or the indexing
                // throws.
                for (int i = 0; i < _t.Onu.Info.Info.NumHardUserPorts; ++i)
                {
                    // The combo's selected index is sent as the port number, so items must be
                    // added in UserPorts order, one per hardware user port.
                    ComboBoxStdPort.Items.Add(_t.Onu.UserPorts[i].NiceName);
                }
            }
            // Setting index 0 needs at least one port in the list. Without a template, or with
            // zero hardware user ports, the list stays empty.
            if (ComboBoxStdPort.Items.Count > 0)
            {
                ComboBoxStdPort.SelectedIndex = 0;
            }
            ComboBoxStdPort.EndUpdate();
        }

        /// <summary>
        /// Registers are read and written only through this panel's buttons, so it reports nothing
        /// to apply or revert.
        /// </summary>
        public override bool CanApply
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Reads happen only through the Read buttons, never as a revert step.
        /// </summary>
        public override bool CanRevert
        {
            get
            {
                return false;
            }
        }


        public override DeviceTemplate Template
        {
            get
            {
                // Returns null if nothing was given, or if the setter received a template of
                // another type.
                return _t;
            }
            set
            {
                // A template of any other type becomes null here, and every register action then
                // does nothing.
                _t = value as OnuIxnedexHardwareTemplate;
            }
        }

    }
}
