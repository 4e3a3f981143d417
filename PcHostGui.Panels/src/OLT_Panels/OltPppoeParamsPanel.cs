/*
 * A WinForms panel that edits the PPPoE settings held in an OltPppoeParamsTemplate.
 * FinishConstruction builds the widgets and fills the mode editor. RevertWidgets then copies
 * template values into the widgets on the UI thread while suspendEvents is raised. Each widget's
 * change or validating handler writes its value straight back to the template unless that counter
 * is above zero, and DoApply reloads the widgets afterwards. The PPPoE+ tag type combo accepts
 * decimal or "0x" hex text and is enabled only while the PPPoE+ mode bit is set.
 */
using System;
using System.Windows.Forms;
using PcHostGui.Templates.OLT_Templates;
using SharedControls;

namespace PcHostGui.Panels.OLT_Panels
{
	public class OltPppoeParamsPanel : TemplatedControl
	{
		public OltPppoeParamsPanel(OltPppoeParamsTemplate template)
		{
			// Only the template is stored here; no widgets exist until FinishConstruction runs
			// InitializeComponent, so that must happen before any revert touches them.
			this.template = template;
		}

		/// <summary>
		/// Closes the generic bitmap editor over PppoeModes as a named nested type, which
		/// InitializeComponent instantiates and the enumBmpMode field holds.
		/// </summary>
		public class PppoeParamsEnumEditor : EnumBitmapControl<OltPppoeParamsTemplate.PppoeModes> {}

		public override void FinishConstruction()
		{
			InitializeComponent();

			// The handler is hooked before Populate so that each mode's display text comes from
			// GetEnumName while the editor is filled.
			enumBmpMode.NameRequested += EnumNameRequested;
			enumBmpMode.Populate();
		}

		/// <summary>
		/// Supplies the label for one mode value on request from the editor.
		/// </summary>
		static void EnumNameRequested(object sender, EnumBitmapNameEventArgs<OltPppoeParamsTemplate.PppoeModes> e)
		{
			e.DisplayName = GetEnumName(e.TargetValue);
		}

		static string GetEnumName(OltPppoeParamsTemplate.PppoeModes mode)
		{
			switch (mode)
			{
			case OltPppoeParamsTemplate.PppoeModes.PppoeSnooping:
				return "PPPoE Snooping / SW Learning";
			case OltPppoeParamsTemplate.PppoeModes.PppoeAutoReport:
				return "PPPoE Autonomous Bind / Unbind Reporting";
			case OltPppoeParamsTemplate.PppoeModes.SendPadtToServer:
				return "Send PADT to Server (upstream) on Session Timeout";
			case OltPppoeParamsTemplate.PppoeModes.SendPadtToClient:
				return "Send PADT to Client (downstream) on Session Timeout";
			case OltPppoeParamsTemplate.PppoeModes.PppoePlus:
				return "PPPoE+ Feature";
			}

			// Every mode shown in the editor needs a case here; an unlisted value throws when it
			// is populated.
			throw new NotSupportedException();
		}

		public override bool CanApply { get { return true; } }

		public override bool CanRevert { get { return true; } }

		public override PcHostGui.Templates.DeviceTemplate Template
		{
			get
			{
				return template;
			}
			set
			{
				// Any other template type leaves the field null, and RevertWidgets then does
				// nothing.
				template = value as OltPppoeParamsTemplate;
			}
		}

		public override void RevertWidgets()
		{
			if (template == null)
				return;

			// Widgets may only be touched on the UI thread, so the copy runs through Invoke. With
			// no template there is nothing to show.
			Invoke(new MethodInvoker(RevertWidgetsGui));
		}

		void RevertWidgetsGui()
		{
			// A counter rather than a flag, so nested suppression (as in the validating handler)
			// stays suppressed until the outermost decrement. While it is above zero, the change
			// handlers do not write back to the template.
			++suspendEvents;

			spinMaxLearnedMacs.Value = template.MaxNumLearnedMacs;
			spinMaxSessionsPerClient.Value = template.MaxSessionsPerClient;
			spinTimerInterval.Value = template.TimerInterval;
			spinServerRespTimeout.Value = template.ServerRespTimeout;
			spinSessionTimeout.Value = template.SessionTimeout;
			enumBmpMode.Value = template.ModeBits;
			comboPppoePlusTagType.Text = PppoePlusTagTypeToString(template.PppoePlusTagType);
			// Called here because ModeBits is written while events are suppressed, so
			// enumBmpMode_ValueChanged does not refresh the enabled state.
			UpdatePppoePlusEnabled();

			--suspendEvents;
		}

		public override void UserViewStarted()
		{
			base.UserViewStarted();

			RevertIfDirty();
		}

		public override void DoApply()
		{
			base.DoApply();

			// Reloads the widgets from the template after applying, so they show the stored
			// values.
			DoRevert();
		}

		void spinMaxLearnedMacs_ValueChanged(object sender, EventArgs e)
		{
			if (suspendEvents > 0)
				return;

			// Spinner bounds keep the casts in range: 0..8192 for learned MACs, 1..4 sessions,
			// 1..60 and 1..255 seconds for the timers.
			template.MaxNumLearnedMacs = (UInt16)spinMaxLearnedMacs.Value;
		}

		void spinMaxSessionsPerClient_ValueChanged(object sender, EventArgs e)
		{
			if (suspendEvents > 0)
				return;

			template.MaxSessionsPerClient = (UInt16)spinMaxSessionsPerClient.Value;
		}

		void spinTimerInterval_ValueChanged(object sender, EventArgs e)
		{
			if (suspendEvents > 0)
				return;

			// The spinner's 1..60 range fits a byte, so the cast cannot wrap.
			template.TimerInterval = (byte)spinTimerInterval.Value;
		}

		void spinServerRespTimeout_ValueChanged(object sender, EventArgs e)
		{
			if (suspendEvents > 0)
				return;

			template.ServerRespTimeout = (byte)spinServerRespTimeout.Value;
		}

		void spinSessionTimeout_ValueChanged(object sender, EventArgs e)
		{
			if (suspendEvents > 0)
				return;

			// The spinner's maximum is the largest 32-bit unsigned value, so any value it allows
			// fits UInt32.
			template.SessionTimeout = (UInt32)spinSessionTimeout.Value;
		}

		void enumBmpMode_ValueChanged(object sender, EventArgs e)
		{
			if (suspendEvents > 0)
				return;

			// The template is written before UpdatePppoePlusEnabled runs, because that method
			// reads the bits from the template rather than from the widget.
			template.ModeBits = enumBmpMode.Value;
			UpdatePppoePlusEnabled();
		}

		/// <summary>
		/// The text is parsed only when focus leaves the combo. Setting Cancel keeps focus there
		/// when the text does not parse, e.g. "abc" or "70000".
		/// </summary>
		void comboPppoePlusTagType_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (suspendEvents > 0)
				return;

			var tagType = StringToPppoePlusTagType(comboPppoePlusTagType.Text);

			// A null result means the text had no valid leading digits or was above 65535.
			if (tagType != null)
			{
				template.PppoePlusTagType = tagType.Value;

				// Rewrites the typed text in canonical form, e.g. "0x105" or "261" becomes the
				// first list entry and "0x20" stays "0x20". The counter stops this rewrite from
				// re-entering the handlers.
				++suspendEvents;
				comboPppoePlusTagType.Text = PppoePlusTagTypeToString(tagType.Value);
				--suspendEvents;
			}
			else
				e.Cancel = true;
		}

		/// <summary>
		/// Reads the mode bits from the template, so every caller must store them there first.
		/// </summary>
		void UpdatePppoePlusEnabled()
		{
			// The tag type only applies while the PPPoE+ mode bit is set, so its label and combo
			// are enabled only then.
			bool isPppoePlus = (template.ModeBits & OltPppoeParamsTemplate.PppoeModes.PppoePlus) != 0;
			lblPppoePlusTagType.Enabled = isPppoePlus;
			comboPppoePlusTagType.Enabled = isPppoePlus;
		}

		/// <summary>
		/// Only 0x105 and 0x110 map to list entries, by index, so the designer item order must stay
		/// in step with these cases. Any other value shows as hex, e.g. 0x20 becomes "0x20".
		/// </summary>
		string PppoePlusTagTypeToString(UInt16 tagType)
		{
			switch (tagType)
			{
			case 0x105:
				return (string)comboPppoePlusTagType.Items[0];

			case 0x110:
				return (string)comboPppoePlusTagType.Items[1];
			}

			return string.Format("0x{0:X}", tagType);
		}

		/// <summary>
		/// Returns null when nothing parses. For example, "0X1A" matches the prefix
		/// case-insensitively, leaves "1A" with every character valid, and parses as hex 26.
		/// </summary>
		UInt16? StringToPppoePlusTagType(string txt)
		{
			bool isHex = false;

			// Hex letters count as digits only after a "0x" prefix; without it, "1a" stops at "a"
			// and parses as 1.
			if (txt.StartsWith("0x", System.StringComparison.CurrentCultureIgnoreCase))
			{
				isHex = true;
				txt = txt.Substring(2);
			}

			const string decDigits = "0123456789";
			const string hexDigits = "abcdef";

			int i;

			// Stops at the first invalid character, leaving i as the length of the valid leading
			// run.
			for (i = 0; i < txt.Length; ++i)
			{
				bool isValidDigit;

				if (decDigits.IndexOf(txt[i]) >= 0)
					isValidDigit = true;
				else
				{
					// Lowercasing lets upper-case hex letters such as "0xAB" match.
					if (isHex && hexDigits.IndexOf(char.ToLower(txt[i])) >= 0)
						isValidDigit = true;
					else
						isValidDigit = false;
				}

				if (!isValidDigit)
					break;
			}

			// Keeps only the leading run of valid digits, so "0x110 (Relay-Session-ID)" parses as
			// 0x110 and "261abc" as 261. An empty run or a value above 65535 makes TryParse fail
			// and returns null.
			txt = txt.Substring(0, i);

			UInt16 tagType;
			bool success;

			// The HexNumber style does not accept a "0x" prefix, which is why it was stripped
			// above.
			if (isHex)
				success = UInt16.TryParse(txt, System.Globalization.NumberStyles.HexNumber, null, out tagType);
			else
				success = UInt16.TryParse(txt, out tagType);
			
			if (success)
				return tagType;
			
			return null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		#region Designer code

        /// <summary>
        /// The Minimum and Maximum set here are the bounds that the handler casts rely on, and the
        /// combo item order is what PppoePlusTagTypeToString indexes.
        /// </summary>
        private void InitializeComponent()
        {
			this.spinSessionTimeout = new SharedControls.SpinnerWithUnits();
			this.spinTimerInterval = new SharedControls.SpinnerWithUnits();
			this.spinMaxSessionsPerClient = new SharedControls.SpinnerWithUnits();
			this.lblSessionTimeout = new System.Windows.Forms.Label();
			this.lblServerRespTimeout = new System.Windows.Forms.Label();
			this.lblTimerInterval = new System.Windows.Forms.Label();
			this.lblMaxSessionsPerClient = new System.Windows.Forms.Label();
			this.enumBmpMode = new OltPppoeParamsPanel.PppoeParamsEnumEditor();
			this.spinMaxLearnedMacs = new SharedControls.SpinnerWithUnits();
			this.lblMaxLearnedMacs = new System.Windows.Forms.Label();
			this.grpMode = new System.Windows.Forms.GroupBox();
			this.spinServerRespTimeout = new SharedControls.SpinnerWithUnits();
			this.lblPppoePlusTagType = new System.Windows.Forms.Label();
			this.comboPppoePlusTagType = new System.Windows.Forms.ComboBox();
			this.grpMode.SuspendLayout();
			this.SuspendLayout();
			// 
			// spinSessionTimeout
			// 
			this.spinSessionTimeout.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinSessionTimeout.Location = new System.Drawing.Point(317, 115);
			this.spinSessionTimeout.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			this.spinSessionTimeout.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinSessionTimeout.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
			this.spinSessionTimeout.Name = "spinSessionTimeout";
			this.spinSessionTimeout.Size = new System.Drawing.Size(152, 21);
			this.spinSessionTimeout.TabIndex = 4;
			this.spinSessionTimeout.UnitsLabel = " ms";
			this.spinSessionTimeout.UnitsLabelWidth = 40;
			this.spinSessionTimeout.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinSessionTimeout.ValueChanged += new System.EventHandler(this.spinSessionTimeout_ValueChanged);
			// 
			// spinTimerInterval
			// 
			this.spinTimerInterval.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinTimerInterval.Location = new System.Drawing.Point(317, 61);
			this.spinTimerInterval.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
			this.spinTimerInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinTimerInterval.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
			this.spinTimerInterval.Name = "spinTimerInterval";
			this.spinTimerInterval.Size = new System.Drawing.Size(152, 21);
			this.spinTimerInterval.TabIndex = 2;
			this.spinTimerInterval.UnitsLabel = " sec";
			this.spinTimerInterval.UnitsLabelWidth = 40;
			this.spinTimerInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinTimerInterval.ValueChanged += new System.EventHandler(this.spinTimerInterval_ValueChanged);
			// 
			// spinMaxSessionsPerClient
			// 
			this.spinMaxSessionsPerClient.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinMaxSessionsPerClient.Location = new System.Drawing.Point(317, 34);
			this.spinMaxSessionsPerClient.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.spinMaxSessionsPerClient.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinMaxSessionsPerClient.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
			this.spinMaxSessionsPerClient.Name = "spinMaxSessionsPerClient";
			this.spinMaxSessionsPerClient.Size = new System.Drawing.Size(112, 21);
			this.spinMaxSessionsPerClient.TabIndex = 1;
			this.spinMaxSessionsPerClient.UnitsLabelWidth = 0;
			this.spinMaxSessionsPerClient.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinMaxSessionsPerClient.ValueChanged += new System.EventHandler(this.spinMaxSessionsPerClient_ValueChanged);
			// 
			// lblSessionTimeout
			// 
			this.lblSessionTimeout.AutoSize = true;
			this.lblSessionTimeout.Location = new System.Drawing.Point(7, 118);
			this.lblSessionTimeout.Name = "lblSessionTimeout";
			this.lblSessionTimeout.Size = new System.Drawing.Size(239, 13);
			this.lblSessionTimeout.TabIndex = 0;
			this.lblSessionTimeout.Text = "PPPoE session inactivity timeout (0 = no timeout):";
			// 
			// lblServerRespTimeout
			// 
			this.lblServerRespTimeout.AutoSize = true;
			this.lblServerRespTimeout.Location = new System.Drawing.Point(7, 91);
			this.lblServerRespTimeout.Name = "lblServerRespTimeout";
			this.lblServerRespTimeout.Size = new System.Drawing.Size(159, 13);
			this.lblServerRespTimeout.TabIndex = 0;
			this.lblServerRespTimeout.Text = "PPPoE server response timeout:";
			// 
			// lblTimerInterval
			// 
			this.lblTimerInterval.AutoSize = true;
			this.lblTimerInterval.Location = new System.Drawing.Point(7, 64);
			this.lblTimerInterval.Name = "lblTimerInterval";
			this.lblTimerInterval.Size = new System.Drawing.Size(142, 13);
			this.lblTimerInterval.TabIndex = 0;
			this.lblTimerInterval.Text = "PPPoE timer update interval:";
			// 
			// lblMaxSessionsPerClient
			// 
			this.lblMaxSessionsPerClient.AutoSize = true;
			this.lblMaxSessionsPerClient.Location = new System.Drawing.Point(7, 37);
			this.lblMaxSessionsPerClient.Name = "lblMaxSessionsPerClient";
			this.lblMaxSessionsPerClient.Size = new System.Drawing.Size(267, 13);
			this.lblMaxSessionsPerClient.TabIndex = 0;
			this.lblMaxSessionsPerClient.Text = "Maximum number of PPPoE sessions per PPPoE client:";
			// 
			// enumBmpMode
			// 
			this.enumBmpMode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.enumBmpMode.AutoScroll = true;
			this.enumBmpMode.Location = new System.Drawing.Point(8, 16);
			this.enumBmpMode.Name = "enumBmpMode";
			this.enumBmpMode.Size = new System.Drawing.Size(406, 110);
			this.enumBmpMode.TabIndex = 0;
			this.enumBmpMode.ValueChanged += new System.EventHandler(this.enumBmpMode_ValueChanged);
			// 
			// spinMaxLearnedMacs
			// 
			this.spinMaxLearnedMacs.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinMaxLearnedMacs.Location = new System.Drawing.Point(317, 7);
			this.spinMaxLearnedMacs.Maximum = new decimal(new int[] {
            8192,
            0,
            0,
            0});
			this.spinMaxLearnedMacs.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinMaxLearnedMacs.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
			this.spinMaxLearnedMacs.Name = "spinMaxLearnedMacs";
			this.spinMaxLearnedMacs.Size = new System.Drawing.Size(112, 21);
			this.spinMaxLearnedMacs.TabIndex = 0;
			this.spinMaxLearnedMacs.UnitsLabelWidth = 0;
			this.spinMaxLearnedMacs.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinMaxLearnedMacs.ValueChanged += new System.EventHandler(this.spinMaxLearnedMacs_ValueChanged);
			// 
			// lblMaxLearnedMacs
			// 
			this.lblMaxLearnedMacs.AutoSize = true;
			this.lblMaxLearnedMacs.Location = new System.Drawing.Point(7, 10);
			this.lblMaxLearnedMacs.Name = "lblMaxLearnedMacs";
			this.lblMaxLearnedMacs.Size = new System.Drawing.Size(284, 13);
			this.lblMaxLearnedMacs.TabIndex = 0;
			this.lblMaxLearnedMacs.Text = "Maximum number of learned PPPoE client MAC addresses:";
			// 
			// grpMode
			// 
			this.grpMode.Controls.Add(this.enumBmpMode);
			this.grpMode.Location = new System.Drawing.Point(7, 142);
			this.grpMode.Name = "grpMode";
			this.grpMode.Size = new System.Drawing.Size(422, 130);
			this.grpMode.TabIndex = 5;
			this.grpMode.TabStop = false;
			this.grpMode.Text = "PPPoE Mode";
			// 
			// spinServerRespTimeout
			// 
			this.spinServerRespTimeout.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinServerRespTimeout.Location = new System.Drawing.Point(317, 88);
			this.spinServerRespTimeout.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.spinServerRespTimeout.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinServerRespTimeout.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
			this.spinServerRespTimeout.Name = "spinServerRespTimeout";
			this.spinServerRespTimeout.Size = new System.Drawing.Size(152, 21);
			this.spinServerRespTimeout.TabIndex = 3;
			this.spinServerRespTimeout.UnitsLabel = " sec";
			this.spinServerRespTimeout.UnitsLabelWidth = 40;
			this.spinServerRespTimeout.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinServerRespTimeout.ValueChanged += new System.EventHandler(this.spinServerRespTimeout_ValueChanged);
			// 
			// lblPppoePlusTagType
			// 
			this.lblPppoePlusTagType.AutoSize = true;
			this.lblPppoePlusTagType.Enabled = false;
			this.lblPppoePlusTagType.Location = new System.Drawing.Point(12, 290);
			this.lblPppoePlusTagType.Name = "lblPppoePlusTagType";
			this.lblPppoePlusTagType.Size = new System.Drawing.Size(102, 13);
			this.lblPppoePlusTagType.TabIndex = 0;
			this.lblPppoePlusTagType.Text = "PPPoE+ TAG Type:";
			// 
			// comboPppoePlusTagType
			// 
			this.comboPppoePlusTagType.Enabled = false;
			this.comboPppoePlusTagType.FormattingEnabled = true;
			this.comboPppoePlusTagType.Items.AddRange(new object[] {
            "0x105 (Vendor-Specific)",
            "0x110 (Relay-Session-ID)"});
			this.comboPppoePlusTagType.Location = new System.Drawing.Point(120, 287);
			this.comboPppoePlusTagType.Name = "comboPppoePlusTagType";
			this.comboPppoePlusTagType.Size = new System.Drawing.Size(309, 21);
			this.comboPppoePlusTagType.TabIndex = 6;
			this.comboPppoePlusTagType.Validating += new System.ComponentModel.CancelEventHandler(this.comboPppoePlusTagType_Validating);
			// 
			// OltPppoeParamsPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.comboPppoePlusTagType);
			this.Controls.Add(this.lblPppoePlusTagType);
			this.Controls.Add(this.spinSessionTimeout);
			this.Controls.Add(this.spinTimerInterval);
			this.Controls.Add(this.spinMaxSessionsPerClient);
			this.Controls.Add(this.lblSessionTimeout);
			this.Controls.Add(this.lblServerRespTimeout);
			this.Controls.Add(this.lblTimerInterval);
			this.Controls.Add(this.lblMaxSessionsPerClient);
			this.Controls.Add(this.spinMaxLearnedMacs);
			this.Controls.Add(this.lblMaxLearnedMacs);
			this.Controls.Add(this.grpMode);
			this.Controls.Add(this.spinServerRespTimeout);
			this.Name = "OltPppoeParamsPanel";
			this.Padding = new System.Windows.Forms.Padding(4);
			this.Size = new System.Drawing.Size(496, 352);
			this.grpMode.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Stays null when Template is set to a different template type, and RevertWidgets then
        /// returns early.
        /// </summary>
        OltPppoeParamsTemplate template;
		/// <summary>
		/// Nesting depth of programmatic widget updates; while it is above zero, handlers skip
		/// writing to the template.
		/// </summary>
		int suspendEvents = 0;

		private System.ComponentModel.IContainer components = null;
		private SharedControls.SpinnerWithUnits spinSessionTimeout;
		private SharedControls.SpinnerWithUnits spinTimerInterval;
		private SharedControls.SpinnerWithUnits spinMaxSessionsPerClient;
		private System.Windows.Forms.Label lblSessionTimeout;
		private System.Windows.Forms.Label lblServerRespTimeout;
		private System.Windows.Forms.Label lblTimerInterval;
		private System.Windows.Forms.Label lblMaxSessionsPerClient;
		private PppoeParamsEnumEditor enumBmpMode;
		private SharedControls.SpinnerWithUnits spinMaxLearnedMacs;
		private System.Windows.Forms.Label lblMaxLearnedMacs;
		private System.Windows.Forms.GroupBox grpMode;
		private SharedControls.SpinnerWithUnits spinServerRespTimeout;
		private System.Windows.Forms.Label lblPppoePlusTagType;
		private System.Windows.Forms.ComboBox comboPppoePlusTagType;
	}
}
