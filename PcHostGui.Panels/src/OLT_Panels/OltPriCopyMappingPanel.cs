/*
 * Lets the user edit a template's two priority-to-class mapping tables, the A/B precedence choice
 * and a default output class. Each table holds up to eight entries, and each entry is a value from
 * 0 to 7. RevertWidgets copies the template into the widgets on the UI thread. Each value-changed
 * handler then writes a user edit straight back into the template. Both paths share the template
 * reference _t and the _suspendEvents flag, which keeps programmatic widget updates from being
 * written back as edits. A template must be assigned before any handler runs with events enabled,
 * because the handlers dereference _t.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Properties;
using PcHostGui.Templates.OLT_Templates;

namespace PcHostGui.Panels.OLT_Panels
{
	public class OltPriCopyMappingPanel : TemplatedControl
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The template being edited. It is null until a constructor or the Template setter
		/// supplies one, and each handler that writes to the template reads it without a null
		/// check.
		/// </summary>
		private PcHostGui.Templates.OLT_Templates.OltPriCopyMappingTemplate _t;
		private System.Windows.Forms.Label LabelPriA;
		private System.Windows.Forms.Label LabelPriAConst;
		private System.Windows.Forms.Label LabelPriB;
		private System.Windows.Forms.Label LabelPriBConst;
		private System.Windows.Forms.Label LabelABPrecedence;
		private System.Windows.Forms.ComboBox ComboBoxABPrecedence;
		private System.Windows.Forms.Label LabelDefaultCos;
		private SharedControls.SpinnerWithUnits SpinnerDefaultCos;
		private System.Windows.Forms.GroupBox GroupBoxTableA;
		private System.Windows.Forms.GroupBox GroupBoxTableB;
		private SharedControls.SpinnerWithUnits SpinnerTableASize;
		private System.Windows.Forms.Label LabelTableASize;
		private SharedControls.SpinnerWithUnits SpinnerTableBSize;
		private System.Windows.Forms.Label LabelTableBSize;
		private SharedControls.SpinnerWithUnits SpinnerA0;
		private System.Windows.Forms.Label LabelA0;
		private SharedControls.SpinnerWithUnits SpinnerA1;
		private System.Windows.Forms.Label LabelA1;
		private SharedControls.SpinnerWithUnits SpinnerA2;
		private System.Windows.Forms.Label LabelA2;
		private SharedControls.SpinnerWithUnits SpinnerA3;
		private System.Windows.Forms.Label LabelA3;
		private SharedControls.SpinnerWithUnits SpinnerA4;
		private System.Windows.Forms.Label LabelA4;
		private SharedControls.SpinnerWithUnits SpinnerA5;
		private System.Windows.Forms.Label LabelA5;
		private SharedControls.SpinnerWithUnits SpinnerA6;
		private System.Windows.Forms.Label LabelA6;
		private System.Windows.Forms.Label LabelA7;
		private System.Windows.Forms.Label LabelB7;
		private System.Windows.Forms.Label LabelB6;
		private System.Windows.Forms.Label LabelB5;
		private System.Windows.Forms.Label LabelB4;
		private System.Windows.Forms.Label LabelB3;
		private System.Windows.Forms.Label LabelB2;
		private System.Windows.Forms.Label LabelB1;
		private System.Windows.Forms.Label LabelB0;
		private SharedControls.SpinnerWithUnits SpinnerA7;
		private SharedControls.SpinnerWithUnits SpinnerB7;
		private SharedControls.SpinnerWithUnits SpinnerB6;
		private SharedControls.SpinnerWithUnits SpinnerB5;
		private SharedControls.SpinnerWithUnits SpinnerB4;
		private SharedControls.SpinnerWithUnits SpinnerB3;
		private SharedControls.SpinnerWithUnits SpinnerB2;
		private SharedControls.SpinnerWithUnits SpinnerB1;
		private SharedControls.SpinnerWithUnits SpinnerB0;
		/// <summary>
		/// While true, the handlers skip writing into _t. RevertWidgetsGui, the Load handler and
		/// the size handlers set it while they change widgets themselves. The size handlers still
		/// update row visibility while it is set.
		/// </summary>
		private bool _suspendEvents = false;

		/// <summary>
		/// Builds the widgets at once but assigns no template, so _t stays null until Template is
		/// set.
		/// </summary>
		public OltPriCopyMappingPanel()
			: base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Stores the template but builds no widgets. FinishConstruction must run before the panel
		/// is shown or reverted, since every control field is null until then.
		/// </summary>
		public OltPriCopyMappingPanel(OltPriCopyMappingTemplate pTemplate)
		{
			_t = pTemplate;
		}

		/// <summary>
		/// Completes construction that the template constructor deferred, by creating and wiring
		/// all widgets.
		/// </summary>
		public override void FinishConstruction()
		{
			InitializeComponent();
		}

		//NOTE: the Dispose method is normally part of the auto - generated code contained in the designer.
		//If you make any changes in here, make sure to make the corresponding changes in the designer or else
		//your changes to this function could be undone at any time.
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Each spinner's Value and the combo's items are set before its event handler is attached,
		/// so no handler runs here while _t may still be null. Size spinners range 0..8 and entry
		/// spinners 0..7. The combo's item order defines the mapping to ABPrecedences.
		/// </summary>
		private void InitializeComponent()
		{
			this.LabelPriA = new System.Windows.Forms.Label();
			this.LabelPriAConst = new System.Windows.Forms.Label();
			this.LabelPriB = new System.Windows.Forms.Label();
			this.LabelPriBConst = new System.Windows.Forms.Label();
			this.LabelABPrecedence = new System.Windows.Forms.Label();
			this.ComboBoxABPrecedence = new System.Windows.Forms.ComboBox();
			this.LabelDefaultCos = new System.Windows.Forms.Label();
			this.SpinnerDefaultCos = new SharedControls.SpinnerWithUnits();
			this.GroupBoxTableA = new System.Windows.Forms.GroupBox();
			this.SpinnerA7 = new SharedControls.SpinnerWithUnits();
			this.LabelA7 = new System.Windows.Forms.Label();
			this.SpinnerA6 = new SharedControls.SpinnerWithUnits();
			this.LabelA6 = new System.Windows.Forms.Label();
			this.SpinnerA5 = new SharedControls.SpinnerWithUnits();
			this.LabelA5 = new System.Windows.Forms.Label();
			this.SpinnerA4 = new SharedControls.SpinnerWithUnits();
			this.LabelA4 = new System.Windows.Forms.Label();
			this.SpinnerA3 = new SharedControls.SpinnerWithUnits();
			this.LabelA3 = new System.Windows.Forms.Label();
			this.SpinnerA2 = new SharedControls.SpinnerWithUnits();
			this.LabelA2 = new System.Windows.Forms.Label();
			this.SpinnerA1 = new SharedControls.SpinnerWithUnits();
			this.LabelA1 = new System.Windows.Forms.Label();
			this.SpinnerA0 = new SharedControls.SpinnerWithUnits();
			this.LabelA0 = new System.Windows.Forms.Label();
			this.GroupBoxTableB = new System.Windows.Forms.GroupBox();
			this.SpinnerB7 = new SharedControls.SpinnerWithUnits();
			this.LabelB7 = new System.Windows.Forms.Label();
			this.SpinnerB6 = new SharedControls.SpinnerWithUnits();
			this.LabelB6 = new System.Windows.Forms.Label();
			this.SpinnerB5 = new SharedControls.SpinnerWithUnits();
			this.LabelB5 = new System.Windows.Forms.Label();
			this.SpinnerB4 = new SharedControls.SpinnerWithUnits();
			this.LabelB4 = new System.Windows.Forms.Label();
			this.SpinnerB3 = new SharedControls.SpinnerWithUnits();
			this.LabelB3 = new System.Windows.Forms.Label();
			this.SpinnerB2 = new SharedControls.SpinnerWithUnits();
			this.LabelB2 = new System.Windows.Forms.Label();
			this.SpinnerB1 = new SharedControls.SpinnerWithUnits();
			this.LabelB1 = new System.Windows.Forms.Label();
			this.SpinnerB0 = new SharedControls.SpinnerWithUnits();
			this.LabelB0 = new System.Windows.Forms.Label();
			this.SpinnerTableASize = new SharedControls.SpinnerWithUnits();
			this.LabelTableASize = new System.Windows.Forms.Label();
			this.SpinnerTableBSize = new SharedControls.SpinnerWithUnits();
			this.LabelTableBSize = new System.Windows.Forms.Label();
			this.GroupBoxTableA.SuspendLayout();
			this.GroupBoxTableB.SuspendLayout();
			this.SuspendLayout();
			// 
			// LabelPriA
			// 
			this.LabelPriA.Location = new System.Drawing.Point(8, 8);
			this.LabelPriA.Name = "LabelPriA";
			this.LabelPriA.Size = new System.Drawing.Size(112, 20);
			this.LabelPriA.TabIndex = 0;
			this.LabelPriA.Text = "Priority Mode A:";
			this.LabelPriA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelPriAConst
			// 
			this.LabelPriAConst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelPriAConst.Location = new System.Drawing.Point(120, 8);
			this.LabelPriAConst.Name = "LabelPriAConst";
			this.LabelPriAConst.Size = new System.Drawing.Size(56, 20);
			this.LabelPriAConst.TabIndex = 0;
			this.LabelPriAConst.Text = "IP-ToS";
			this.LabelPriAConst.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelPriB
			// 
			this.LabelPriB.Location = new System.Drawing.Point(8, 32);
			this.LabelPriB.Name = "LabelPriB";
			this.LabelPriB.Size = new System.Drawing.Size(112, 20);
			this.LabelPriB.TabIndex = 0;
			this.LabelPriB.Text = "Priority Mode B:";
			this.LabelPriB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelPriBConst
			// 
			this.LabelPriBConst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelPriBConst.Location = new System.Drawing.Point(120, 32);
			this.LabelPriBConst.Name = "LabelPriBConst";
			this.LabelPriBConst.Size = new System.Drawing.Size(56, 20);
			this.LabelPriBConst.TabIndex = 0;
			this.LabelPriBConst.Text = "CoS";
			this.LabelPriBConst.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelABPrecedence
			// 
			this.LabelABPrecedence.Location = new System.Drawing.Point(192, 8);
			this.LabelABPrecedence.Name = "LabelABPrecedence";
			this.LabelABPrecedence.Size = new System.Drawing.Size(112, 20);
			this.LabelABPrecedence.TabIndex = 0;
			this.LabelABPrecedence.Text = "A/B Precedence:";
			this.LabelABPrecedence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ComboBoxABPrecedence
			// 
			this.ComboBoxABPrecedence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxABPrecedence.Items.AddRange(new object[] {
            "Mode A Only",
            "Mode B Only",
            "Mode A Over B",
            "Mode B Over A"});
			this.ComboBoxABPrecedence.Location = new System.Drawing.Point(304, 8);
			this.ComboBoxABPrecedence.Name = "ComboBoxABPrecedence";
			this.ComboBoxABPrecedence.Size = new System.Drawing.Size(112, 21);
			this.ComboBoxABPrecedence.TabIndex = 0;
			this.ComboBoxABPrecedence.SelectedIndexChanged += new System.EventHandler(this.ComboBoxABPrecedence_SelectedIndexChanged);
			// 
			// LabelDefaultCos
			// 
			this.LabelDefaultCos.Location = new System.Drawing.Point(192, 32);
			this.LabelDefaultCos.Name = "LabelDefaultCos";
			this.LabelDefaultCos.Size = new System.Drawing.Size(112, 20);
			this.LabelDefaultCos.TabIndex = 0;
			this.LabelDefaultCos.Text = "Default Output CoS:";
			this.LabelDefaultCos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SpinnerDefaultCos
			// 
			this.SpinnerDefaultCos.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.SpinnerDefaultCos.Location = new System.Drawing.Point(304, 32);
			this.SpinnerDefaultCos.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.SpinnerDefaultCos.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerDefaultCos.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerDefaultCos.Name = "SpinnerDefaultCos";
			this.SpinnerDefaultCos.Size = new System.Drawing.Size(112, 21);
			this.SpinnerDefaultCos.TabIndex = 1;
			this.SpinnerDefaultCos.ThousandsSeparator = true;
			this.SpinnerDefaultCos.UnitsLabelWidth = 0;
			this.SpinnerDefaultCos.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerDefaultCos.ValueChanged += new System.EventHandler(this.SpinnerDefaultCos_ValueChanged);
			// 
			// GroupBoxTableA
			// 
			this.GroupBoxTableA.Controls.Add(this.SpinnerA7);
			this.GroupBoxTableA.Controls.Add(this.LabelA7);
			this.GroupBoxTableA.Controls.Add(this.SpinnerA6);
			this.GroupBoxTableA.Controls.Add(this.LabelA6);
			this.GroupBoxTableA.Controls.Add(this.SpinnerA5);
			this.GroupBoxTableA.Controls.Add(this.LabelA5);
			this.GroupBoxTableA.Controls.Add(this.SpinnerA4);
			this.GroupBoxTableA.Controls.Add(this.LabelA4);
			this.GroupBoxTableA.Controls.Add(this.SpinnerA3);
			this.GroupBoxTableA.Controls.Add(this.LabelA3);
			this.GroupBoxTableA.Controls.Add(this.SpinnerA2);
			this.GroupBoxTableA.Controls.Add(this.LabelA2);
			this.GroupBoxTableA.Controls.Add(this.SpinnerA1);
			this.GroupBoxTableA.Controls.Add(this.LabelA1);
			this.GroupBoxTableA.Controls.Add(this.SpinnerA0);
			this.GroupBoxTableA.Controls.Add(this.LabelA0);
			this.GroupBoxTableA.Location = new System.Drawing.Point(8, 88);
			this.GroupBoxTableA.Name = "GroupBoxTableA";
			this.GroupBoxTableA.Size = new System.Drawing.Size(184, 216);
			this.GroupBoxTableA.TabIndex = 4;
			this.GroupBoxTableA.TabStop = false;
			this.GroupBoxTableA.Text = "Priority Mode A Table";
			// 
			// SpinnerA7
			// 
			this.SpinnerA7.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.SpinnerA7.Location = new System.Drawing.Point(80, 188);
			this.SpinnerA7.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.SpinnerA7.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerA7.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerA7.Name = "SpinnerA7";
			this.SpinnerA7.Size = new System.Drawing.Size(88, 21);
			this.SpinnerA7.TabIndex = 7;
			this.SpinnerA7.ThousandsSeparator = true;
			this.SpinnerA7.UnitsLabelWidth = 0;
			this.SpinnerA7.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerA7.ValueChanged += new System.EventHandler(this.SpinnerA7_ValueChanged);
			// 
			// LabelA7
			// 
			this.LabelA7.Location = new System.Drawing.Point(8, 188);
			this.LabelA7.Name = "LabelA7";
			this.LabelA7.Size = new System.Drawing.Size(72, 20);
			this.LabelA7.TabIndex = 0;
			this.LabelA7.Text = "Priority = 7:";
			this.LabelA7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SpinnerA6
			// 
			this.SpinnerA6.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.SpinnerA6.Location = new System.Drawing.Point(80, 164);
			this.SpinnerA6.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.SpinnerA6.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerA6.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerA6.Name = "SpinnerA6";
			this.SpinnerA6.Size = new System.Drawing.Size(88, 21);
			this.SpinnerA6.TabIndex = 6;
			this.SpinnerA6.ThousandsSeparator = true;
			this.SpinnerA6.UnitsLabelWidth = 0;
			this.SpinnerA6.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerA6.ValueChanged += new System.EventHandler(this.SpinnerA6_ValueChanged);
			// 
			// LabelA6
			// 
			this.LabelA6.Location = new System.Drawing.Point(8, 164);
			this.LabelA6.Name = "LabelA6";
			this.LabelA6.Size = new System.Drawing.Size(72, 20);
			this.LabelA6.TabIndex = 0;
			this.LabelA6.Text = "Priority = 6:";
			this.LabelA6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SpinnerA5
			// 
			this.SpinnerA5.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.SpinnerA5.Location = new System.Drawing.Point(80, 140);
			this.SpinnerA5.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.SpinnerA5.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerA5.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerA5.Name = "SpinnerA5";
			this.SpinnerA5.Size = new System.Drawing.Size(88, 21);
			this.SpinnerA5.TabIndex = 5;
			this.SpinnerA5.ThousandsSeparator = true;
			this.SpinnerA5.UnitsLabelWidth = 0;
			this.SpinnerA5.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerA5.ValueChanged += new System.EventHandler(this.SpinnerA5_ValueChanged);
			// 
			// LabelA5
			// 
			this.LabelA5.Location = new System.Drawing.Point(8, 140);
			this.LabelA5.Name = "LabelA5";
			this.LabelA5.Size = new System.Drawing.Size(72, 20);
			this.LabelA5.TabIndex = 0;
			this.LabelA5.Text = "Priority = 5:";
			this.LabelA5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SpinnerA4
			// 
			this.SpinnerA4.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.SpinnerA4.Location = new System.Drawing.Point(80, 116);
			this.SpinnerA4.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.SpinnerA4.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerA4.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerA4.Name = "SpinnerA4";
			this.SpinnerA4.Size = new System.Drawing.Size(88, 21);
			this.SpinnerA4.TabIndex = 4;
			this.SpinnerA4.ThousandsSeparator = true;
			this.SpinnerA4.UnitsLabelWidth = 0;
			this.SpinnerA4.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerA4.ValueChanged += new System.EventHandler(this.SpinnerA4_ValueChanged);
			// 
			// LabelA4
			// 
			this.LabelA4.Location = new System.Drawing.Point(8, 116);
			this.LabelA4.Name = "LabelA4";
			this.LabelA4.Size = new System.Drawing.Size(72, 20);
			this.LabelA4.TabIndex = 0;
			this.LabelA4.Text = "Priority = 4:";
			this.LabelA4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SpinnerA3
			// 
			this.SpinnerA3.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.SpinnerA3.Location = new System.Drawing.Point(80, 92);
			this.SpinnerA3.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.SpinnerA3.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerA3.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerA3.Name = "SpinnerA3";
			this.SpinnerA3.Size = new System.Drawing.Size(88, 21);
			this.SpinnerA3.TabIndex = 3;
			this.SpinnerA3.ThousandsSeparator = true;
			this.SpinnerA3.UnitsLabelWidth = 0;
			this.SpinnerA3.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerA3.ValueChanged += new System.EventHandler(this.SpinnerA3_ValueChanged);
			// 
			// LabelA3
			// 
			this.LabelA3.Location = new System.Drawing.Point(8, 92);
			this.LabelA3.Name = "LabelA3";
			this.LabelA3.Size = new System.Drawing.Size(72, 20);
			this.LabelA3.TabIndex = 0;
			this.LabelA3.Text = "Priority = 3:";
			this.LabelA3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SpinnerA2
			// 
			this.SpinnerA2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.SpinnerA2.Location = new System.Drawing.Point(80, 68);
			this.SpinnerA2.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.SpinnerA2.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerA2.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerA2.Name = "SpinnerA2";
			this.SpinnerA2.Size = new System.Drawing.Size(88, 21);
			this.SpinnerA2.TabIndex = 2;
			this.SpinnerA2.ThousandsSeparator = true;
			this.SpinnerA2.UnitsLabelWidth = 0;
			this.SpinnerA2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerA2.ValueChanged += new System.EventHandler(this.SpinnerA2_ValueChanged);
			// 
			// LabelA2
			// 
			this.LabelA2.Location = new System.Drawing.Point(8, 68);
			this.LabelA2.Name = "LabelA2";
			this.LabelA2.Size = new System.Drawing.Size(72, 20);
			this.LabelA2.TabIndex = 0;
			this.LabelA2.Text = "Priority = 2:";
			this.LabelA2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SpinnerA1
			// 
			this.SpinnerA1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.SpinnerA1.Location = new System.Drawing.Point(80, 44);
			this.SpinnerA1.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.SpinnerA1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerA1.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerA1.Name = "SpinnerA1";
			this.SpinnerA1.Size = new System.Drawing.Size(88, 21);
			this.SpinnerA1.TabIndex = 1;
			this.SpinnerA1.ThousandsSeparator = true;
			this.SpinnerA1.UnitsLabelWidth = 0;
			this.SpinnerA1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerA1.ValueChanged += new System.EventHandler(this.SpinnerA1_ValueChanged);
			// 
			// LabelA1
			// 
			this.LabelA1.Location = new System.Drawing.Point(8, 44);
			this.LabelA1.Name = "LabelA1";
			this.LabelA1.Size = new System.Drawing.Size(72, 20);
			this.LabelA1.TabIndex = 0;
			this.LabelA1.Text = "Priority = 1:";
			this.LabelA1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SpinnerA0
			// 
			this.SpinnerA0.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.SpinnerA0.Location = new System.Drawing.Point(80, 20);
			this.SpinnerA0.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.SpinnerA0.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerA0.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerA0.Name = "SpinnerA0";
			this.SpinnerA0.Size = new System.Drawing.Size(88, 21);
			this.SpinnerA0.TabIndex = 0;
			this.SpinnerA0.ThousandsSeparator = true;
			this.SpinnerA0.UnitsLabelWidth = 0;
			this.SpinnerA0.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerA0.ValueChanged += new System.EventHandler(this.SpinnerA0_ValueChanged);
			// 
			// LabelA0
			// 
			this.LabelA0.Location = new System.Drawing.Point(8, 20);
			this.LabelA0.Name = "LabelA0";
			this.LabelA0.Size = new System.Drawing.Size(72, 20);
			this.LabelA0.TabIndex = 0;
			this.LabelA0.Text = "Priority = 0:";
			this.LabelA0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// GroupBoxTableB
			// 
			this.GroupBoxTableB.Controls.Add(this.SpinnerB7);
			this.GroupBoxTableB.Controls.Add(this.LabelB7);
			this.GroupBoxTableB.Controls.Add(this.SpinnerB6);
			this.GroupBoxTableB.Controls.Add(this.LabelB6);
			this.GroupBoxTableB.Controls.Add(this.SpinnerB5);
			this.GroupBoxTableB.Controls.Add(this.LabelB5);
			this.GroupBoxTableB.Controls.Add(this.SpinnerB4);
			this.GroupBoxTableB.Controls.Add(this.LabelB4);
			this.GroupBoxTableB.Controls.Add(this.SpinnerB3);
			this.GroupBoxTableB.Controls.Add(this.LabelB3);
			this.GroupBoxTableB.Controls.Add(this.SpinnerB2);
			this.GroupBoxTableB.Controls.Add(this.LabelB2);
			this.GroupBoxTableB.Controls.Add(this.SpinnerB1);
			this.GroupBoxTableB.Controls.Add(this.LabelB1);
			this.GroupBoxTableB.Controls.Add(this.SpinnerB0);
			this.GroupBoxTableB.Controls.Add(this.LabelB0);
			this.GroupBoxTableB.Location = new System.Drawing.Point(208, 88);
			this.GroupBoxTableB.Name = "GroupBoxTableB";
			this.GroupBoxTableB.Size = new System.Drawing.Size(184, 216);
			this.GroupBoxTableB.TabIndex = 5;
			this.GroupBoxTableB.TabStop = false;
			this.GroupBoxTableB.Text = "Priority Mode B Table";
			// 
			// SpinnerB7
			// 
			this.SpinnerB7.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.SpinnerB7.Location = new System.Drawing.Point(80, 188);
			this.SpinnerB7.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.SpinnerB7.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerB7.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerB7.Name = "SpinnerB7";
			this.SpinnerB7.Size = new System.Drawing.Size(88, 21);
			this.SpinnerB7.TabIndex = 7;
			this.SpinnerB7.ThousandsSeparator = true;
			this.SpinnerB7.UnitsLabelWidth = 0;
			this.SpinnerB7.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerB7.ValueChanged += new System.EventHandler(this.SpinnerB7_ValueChanged);
			// 
			// LabelB7
			// 
			this.LabelB7.Location = new System.Drawing.Point(8, 188);
			this.LabelB7.Name = "LabelB7";
			this.LabelB7.Size = new System.Drawing.Size(72, 20);
			this.LabelB7.TabIndex = 0;
			this.LabelB7.Text = "Priority = 7:";
			this.LabelB7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SpinnerB6
			// 
			this.SpinnerB6.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.SpinnerB6.Location = new System.Drawing.Point(80, 164);
			this.SpinnerB6.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.SpinnerB6.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerB6.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerB6.Name = "SpinnerB6";
			this.SpinnerB6.Size = new System.Drawing.Size(88, 21);
			this.SpinnerB6.TabIndex = 6;
			this.SpinnerB6.ThousandsSeparator = true;
			this.SpinnerB6.UnitsLabelWidth = 0;
			this.SpinnerB6.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerB6.ValueChanged += new System.EventHandler(this.SpinnerB6_ValueChanged);
			// 
			// LabelB6
			// 
			this.LabelB6.Location = new System.Drawing.Point(8, 164);
			this.LabelB6.Name = "LabelB6";
			this.LabelB6.Size = new System.Drawing.Size(72, 20);
			this.LabelB6.TabIndex = 0;
			this.LabelB6.Text = "Priority = 6:";
			this.LabelB6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SpinnerB5
			// 
			this.SpinnerB5.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.SpinnerB5.Location = new System.Drawing.Point(80, 140);
			this.SpinnerB5.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.SpinnerB5.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerB5.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerB5.Name = "SpinnerB5";
			this.SpinnerB5.Size = new System.Drawing.Size(88, 21);
			this.SpinnerB5.TabIndex = 5;
			this.SpinnerB5.ThousandsSeparator = true;
			this.SpinnerB5.UnitsLabelWidth = 0;
			this.SpinnerB5.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerB5.ValueChanged += new System.EventHandler(this.SpinnerB5_ValueChanged);
			// 
			// LabelB5
			// 
			this.LabelB5.Location = new System.Drawing.Point(8, 140);
			this.LabelB5.Name = "LabelB5";
			this.LabelB5.Size = new System.Drawing.Size(72, 20);
			this.LabelB5.TabIndex = 0;
			this.LabelB5.Text = "Priority = 5:";
			this.LabelB5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SpinnerB4
			// 
			this.SpinnerB4.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.SpinnerB4.Location = new System.Drawing.Point(80, 116);
			this.SpinnerB4.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.SpinnerB4.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerB4.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerB4.Name = "SpinnerB4";
			this.SpinnerB4.Size = new System.Drawing.Size(88, 21);
			this.SpinnerB4.TabIndex = 4;
			this.SpinnerB4.ThousandsSeparator = true;
			this.SpinnerB4.UnitsLabelWidth = 0;
			this.SpinnerB4.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerB4.ValueChanged += new System.EventHandler(this.SpinnerB4_ValueChanged);
			// 
			// LabelB4
			// 
			this.LabelB4.Location = new System.Drawing.Point(8, 116);
			this.LabelB4.Name = "LabelB4";
			this.LabelB4.Size = new System.Drawing.Size(72, 20);
			this.LabelB4.TabIndex = 0;
			this.LabelB4.Text = "Priority = 4:";
			this.LabelB4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SpinnerB3
			// 
			this.SpinnerB3.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.SpinnerB3.Location = new System.Drawing.Point(80, 92);
			this.SpinnerB3.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.SpinnerB3.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerB3.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerB3.Name = "SpinnerB3";
			this.SpinnerB3.Size = new System.Drawing.Size(88, 21);
			this.SpinnerB3.TabIndex = 3;
			this.SpinnerB3.ThousandsSeparator = true;
			this.SpinnerB3.UnitsLabelWidth = 0;
			this.SpinnerB3.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerB3.ValueChanged += new System.EventHandler(this.SpinnerB3_ValueChanged);
			// 
			// LabelB3
			// 
			this.LabelB3.Location = new System.Drawing.Point(8, 92);
			this.LabelB3.Name = "LabelB3";
			this.LabelB3.Size = new System.Drawing.Size(72, 20);
			this.LabelB3.TabIndex = 0;
			this.LabelB3.Text = "Priority = 3:";
			this.LabelB3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SpinnerB2
			// 
			this.SpinnerB2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.SpinnerB2.Location = new System.Drawing.Point(80, 68);
			this.SpinnerB2.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.SpinnerB2.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerB2.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerB2.Name = "SpinnerB2";
			this.SpinnerB2.Size = new System.Drawing.Size(88, 21);
			this.SpinnerB2.TabIndex = 2;
			this.SpinnerB2.ThousandsSeparator = true;
			this.SpinnerB2.UnitsLabelWidth = 0;
			this.SpinnerB2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerB2.ValueChanged += new System.EventHandler(this.SpinnerB2_ValueChanged);
			// 
			// LabelB2
			// 
			this.LabelB2.Location = new System.Drawing.Point(8, 68);
			this.LabelB2.Name = "LabelB2";
			this.LabelB2.Size = new System.Drawing.Size(72, 20);
			this.LabelB2.TabIndex = 0;
			this.LabelB2.Text = "Priority = 2:";
			this.LabelB2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SpinnerB1
			// 
			this.SpinnerB1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.SpinnerB1.Location = new System.Drawing.Point(80, 44);
			this.SpinnerB1.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.SpinnerB1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerB1.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerB1.Name = "SpinnerB1";
			this.SpinnerB1.Size = new System.Drawing.Size(88, 21);
			this.SpinnerB1.TabIndex = 1;
			this.SpinnerB1.ThousandsSeparator = true;
			this.SpinnerB1.UnitsLabelWidth = 0;
			this.SpinnerB1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerB1.ValueChanged += new System.EventHandler(this.SpinnerB1_ValueChanged);
			// 
			// LabelB1
			// 
			this.LabelB1.Location = new System.Drawing.Point(8, 44);
			this.LabelB1.Name = "LabelB1";
			this.LabelB1.Size = new System.Drawing.Size(72, 20);
			this.LabelB1.TabIndex = 0;
			this.LabelB1.Text = "Priority = 1:";
			this.LabelB1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SpinnerB0
			// 
			this.SpinnerB0.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.SpinnerB0.Location = new System.Drawing.Point(80, 20);
			this.SpinnerB0.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.SpinnerB0.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerB0.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerB0.Name = "SpinnerB0";
			this.SpinnerB0.Size = new System.Drawing.Size(88, 21);
			this.SpinnerB0.TabIndex = 0;
			this.SpinnerB0.ThousandsSeparator = true;
			this.SpinnerB0.UnitsLabelWidth = 0;
			this.SpinnerB0.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerB0.ValueChanged += new System.EventHandler(this.SpinnerB0_ValueChanged);
			// 
			// LabelB0
			// 
			this.LabelB0.Location = new System.Drawing.Point(8, 20);
			this.LabelB0.Name = "LabelB0";
			this.LabelB0.Size = new System.Drawing.Size(72, 20);
			this.LabelB0.TabIndex = 0;
			this.LabelB0.Text = "Priority = 0:";
			this.LabelB0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SpinnerTableASize
			// 
			this.SpinnerTableASize.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.SpinnerTableASize.Location = new System.Drawing.Point(148, 64);
			this.SpinnerTableASize.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
			this.SpinnerTableASize.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerTableASize.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerTableASize.Name = "SpinnerTableASize";
			this.SpinnerTableASize.Size = new System.Drawing.Size(44, 21);
			this.SpinnerTableASize.TabIndex = 2;
			this.SpinnerTableASize.ThousandsSeparator = true;
			this.SpinnerTableASize.UnitsLabelWidth = 0;
			this.SpinnerTableASize.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerTableASize.ValueChanged += new System.EventHandler(this.SpinnerTableASize_ValueChanged);
			// 
			// LabelTableASize
			// 
			this.LabelTableASize.Location = new System.Drawing.Point(8, 64);
			this.LabelTableASize.Name = "LabelTableASize";
			this.LabelTableASize.Size = new System.Drawing.Size(144, 20);
			this.LabelTableASize.TabIndex = 0;
			this.LabelTableASize.Text = "Mode A Table Size:";
			this.LabelTableASize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SpinnerTableBSize
			// 
			this.SpinnerTableBSize.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.SpinnerTableBSize.Location = new System.Drawing.Point(348, 64);
			this.SpinnerTableBSize.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
			this.SpinnerTableBSize.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerTableBSize.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerTableBSize.Name = "SpinnerTableBSize";
			this.SpinnerTableBSize.Size = new System.Drawing.Size(44, 21);
			this.SpinnerTableBSize.TabIndex = 3;
			this.SpinnerTableBSize.ThousandsSeparator = true;
			this.SpinnerTableBSize.UnitsLabelWidth = 0;
			this.SpinnerTableBSize.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.SpinnerTableBSize.ValueChanged += new System.EventHandler(this.SpinnerTableBSize_ValueChanged);
			// 
			// LabelTableBSize
			// 
			this.LabelTableBSize.Location = new System.Drawing.Point(208, 64);
			this.LabelTableBSize.Name = "LabelTableBSize";
			this.LabelTableBSize.Size = new System.Drawing.Size(144, 20);
			this.LabelTableBSize.TabIndex = 0;
			this.LabelTableBSize.Text = "Mode B Table Size:";
			this.LabelTableBSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// OltPriCopyMappingPanel
			// 
			this.Controls.Add(this.SpinnerTableBSize);
			this.Controls.Add(this.LabelTableBSize);
			this.Controls.Add(this.SpinnerTableASize);
			this.Controls.Add(this.LabelTableASize);
			this.Controls.Add(this.GroupBoxTableB);
			this.Controls.Add(this.GroupBoxTableA);
			this.Controls.Add(this.SpinnerDefaultCos);
			this.Controls.Add(this.LabelDefaultCos);
			this.Controls.Add(this.ComboBoxABPrecedence);
			this.Controls.Add(this.LabelABPrecedence);
			this.Controls.Add(this.LabelPriBConst);
			this.Controls.Add(this.LabelPriB);
			this.Controls.Add(this.LabelPriAConst);
			this.Controls.Add(this.LabelPriA);
			this.Name = "OltPriCopyMappingPanel";
			this.Padding = new System.Windows.Forms.Padding(4);
			this.Size = new System.Drawing.Size(496, 352);
			this.Load += new System.EventHandler(this.OltPriCopyMappingPanel_Load);
			this.GroupBoxTableA.ResumeLayout(false);
			this.GroupBoxTableB.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Overridden functions
		/// <summary>
		/// Apply is offered whatever the template's state.
		/// </summary>
		public override bool CanApply
		{
			get { return true; }
		}

		/// <summary>
		/// Revert is offered whatever the template's state.
		/// </summary>
		public override bool CanRevert
		{
			get { return true; }
		}

		public override DeviceTemplate Template
		{
			get { return _t; }
			// The as-cast turns a template of any other type into null instead of throwing, and
			// the getter then returns null.
			set { _t = value as OltPriCopyMappingTemplate; }
		}

		public override void RevertWidgets()
		{
			// Before a template is assigned there is nothing to show, and RevertWidgetsGui would
			// dereference _t.
			if (_t == null) return;
			// Invoke marshals to the UI thread because reverts may be requested from another
			// thread; it requires the control's handle to exist.
			this.Invoke(new MethodInvoker(RevertWidgetsGui));
		}

		/// <summary>
		/// Must run on the UI thread. _suspendEvents stays set for the whole body so that filling
		/// the widgets does not write back into the template.
		/// </summary>
		private void RevertWidgetsGui()
		{
			// Set before the first assignment, because each widget assignment below raises its
			// handler synchronously.
			_suspendEvents = true;

			// The combo item order must match the numeric values of ABPrecedences, because the
			// index is cast straight to and from the enum.
			ComboBoxABPrecedence.SelectedIndex = (int)_t.ABPrecedence;
			// Throws if the stored DefaultCos lies outside the spinner's 0..7 range.
			SpinnerDefaultCos.Value = _t.DefaultCos;

			// Sizes are set before the entries so the size handler fixes visibility first; with
			// events suspended, it leaves the template lists untouched.
			int lSizeA = _t.PriATable.Count;
			int lSizeB = _t.PriBTable.Count;
			// Throws if a stored table has more than eight entries, since the size spinners stop
			// at 8.
			SpinnerTableASize.Value = lSizeA;
			SpinnerTableBSize.Value = lSizeB;

			// Entries past the stored count show index i as the value, the same default a size
			// increase would fill in.
			SpinnerA0.Value = (lSizeA > 0 ? _t.PriATable[0] : 0);
			// For example, a stored A table of three entries leaves SpinnerA3 through SpinnerA7
			// showing 3 through 7, and those rows stay hidden.
			SpinnerA1.Value = (lSizeA > 1 ? _t.PriATable[1] : 1);
			SpinnerA2.Value = (lSizeA > 2 ? _t.PriATable[2] : 2);
			SpinnerA3.Value = (lSizeA > 3 ? _t.PriATable[3] : 3);
			SpinnerA4.Value = (lSizeA > 4 ? _t.PriATable[4] : 4);
			SpinnerA5.Value = (lSizeA > 5 ? _t.PriATable[5] : 5);
			SpinnerA6.Value = (lSizeA > 6 ? _t.PriATable[6] : 6);
			SpinnerA7.Value = (lSizeA > 7 ? _t.PriATable[7] : 7);

			SpinnerB0.Value = (lSizeB > 0 ? _t.PriBTable[0] : 0);
			SpinnerB1.Value = (lSizeB > 1 ? _t.PriBTable[1] : 1);
			SpinnerB2.Value = (lSizeB > 2 ? _t.PriBTable[2] : 2);
			SpinnerB3.Value = (lSizeB > 3 ? _t.PriBTable[3] : 3);
			SpinnerB4.Value = (lSizeB > 4 ? _t.PriBTable[4] : 4);
			SpinnerB5.Value = (lSizeB > 5 ? _t.PriBTable[5] : 5);
			SpinnerB6.Value = (lSizeB > 6 ? _t.PriBTable[6] : 6);
			SpinnerB7.Value = (lSizeB > 7 ? _t.PriBTable[7] : 7);

			// Cleared only after all sixteen entry spinners are filled, so later user edits reach
			// the template again.
			_suspendEvents = false;
		}

		public override void UserViewStarted()
		{
			// The base view-start handling runs before the revert check.
			base.UserViewStarted();
			// Reloads from the device when the template is dirty or never read, else shows it.
			if (_t != null)
				RevertIfDirty();
		}

		public override void DoApply()
		{
			base.DoApply();
			// Refreshes the widgets after the base apply, so they show the template's state
			// afterwards.
			DoRevert();
		}
		#endregion

		#region Control Events
		/// <summary>
		/// Runs both on user edits and when RevertWidgetsGui sets the size. Visibility always
		/// updates, but the template is only rebuilt for user edits, since _suspendEvents is set
		/// during a revert.
		/// </summary>
		private void SpinnerTableASize_ValueChanged(object pSender, EventArgs e)
		{
			int lSize = (int)SpinnerTableASize.Value;
			// Batches the sixteen visibility changes into one layout pass.
			this.SuspendLayout();
			// For example, lSize 3 shows rows 0 to 2 and hides rows 3 to 7, and lSize 0 hides the
			// whole table.
			LabelA0.Visible = (lSize > 0);
			LabelA1.Visible = (lSize > 1);
			LabelA2.Visible = (lSize > 2);
			LabelA3.Visible = (lSize > 3);
			LabelA4.Visible = (lSize > 4);
			LabelA5.Visible = (lSize > 5);
			LabelA6.Visible = (lSize > 6);
			LabelA7.Visible = (lSize > 7);

			SpinnerA0.Visible = (lSize > 0);
			SpinnerA1.Visible = (lSize > 1);
			SpinnerA2.Visible = (lSize > 2);
			SpinnerA3.Visible = (lSize > 3);
			SpinnerA4.Visible = (lSize > 4);
			SpinnerA5.Visible = (lSize > 5);
			SpinnerA6.Visible = (lSize > 6);
			SpinnerA7.Visible = (lSize > 7);
			this.ResumeLayout();

			if (_suspendEvents) return;

			// Builds a fresh list instead of resizing in place, so the template setter is what
			// records the new table.
			List<byte> lList = new List<byte>();

			// Entries that fit in the new size keep their current mapping. For example, shrinking
			// from 5 to 3 keeps entries 0 through 2.
			for (int i = 0; i < Math.Min(lSize, _t.PriATable.Count); i++)
				lList.Add(_t.PriATable[i]);

			// New slots get the identity mapping, priority i to class i. For example, growing from
			// 3 to 5 appends 3 and 4.
			for (int i = Math.Min(lSize, _t.PriATable.Count); i < lSize; i++)
				lList.Add((byte)i);

			_t.PriATable = lList;

			// Writing the spinners back would otherwise fire each per-entry handler and write into
			// the list being shown.
			_suspendEvents = true;
			// Rows at or beyond lSize show their index as a placeholder. They are hidden, and only
			// a size change can make them real entries.
			SpinnerA0.Value = (lSize > 0 ? _t.PriATable[0] : 0);
			// With the list just rebuilt to exactly lSize entries, every visible row shows a real
			// entry and every hidden row shows its own index.
			SpinnerA1.Value = (lSize > 1 ? _t.PriATable[1] : 1);
			SpinnerA2.Value = (lSize > 2 ? _t.PriATable[2] : 2);
			SpinnerA3.Value = (lSize > 3 ? _t.PriATable[3] : 3);
			SpinnerA4.Value = (lSize > 4 ? _t.PriATable[4] : 4);
			SpinnerA5.Value = (lSize > 5 ? _t.PriATable[5] : 5);
			SpinnerA6.Value = (lSize > 6 ? _t.PriATable[6] : 6);
			SpinnerA7.Value = (lSize > 7 ? _t.PriATable[7] : 7);

			// Cleared so that later edits in the per-entry spinners write into the new list again.
			_suspendEvents = false;
		}

		/// <summary>
		/// Mirrors SpinnerTableASize_ValueChanged for the mode B table; keep the two in step.
		/// </summary>
		private void SpinnerTableBSize_ValueChanged(object pSender, EventArgs e)
		{
			int lSize = (int)SpinnerTableBSize.Value;
			this.SuspendLayout();

			LabelB0.Visible = (lSize > 0);
			LabelB1.Visible = (lSize > 1);
			LabelB2.Visible = (lSize > 2);
			LabelB3.Visible = (lSize > 3);
			LabelB4.Visible = (lSize > 4);
			LabelB5.Visible = (lSize > 5);
			LabelB6.Visible = (lSize > 6);
			LabelB7.Visible = (lSize > 7);

			SpinnerB0.Visible = (lSize > 0);
			SpinnerB1.Visible = (lSize > 1);
			SpinnerB2.Visible = (lSize > 2);
			SpinnerB3.Visible = (lSize > 3);
			SpinnerB4.Visible = (lSize > 4);
			SpinnerB5.Visible = (lSize > 5);
			SpinnerB6.Visible = (lSize > 6);
			SpinnerB7.Visible = (lSize > 7);
			this.ResumeLayout();

			// Same rule as the mode A handler: during a revert only visibility changes.
			if (_suspendEvents) return;

			List<byte> lList = new List<byte>();

			// Entries that still fit keep their mapping. For example, shrinking B from 6 to 2
			// keeps entries 0 and 1.
			for (int i = 0; i < Math.Min(lSize, _t.PriBTable.Count); i++)
				lList.Add(_t.PriBTable[i]);

			// Growing appends the identity mapping. For example, growing from 2 to 4 appends 2 and
			// 3.
			for (int i = Math.Min(lSize, _t.PriBTable.Count); i < lSize; i++)
				lList.Add((byte)i);

			// A new list is assigned instead of editing the old one in place, matching the mode A
			// path.
			_t.PriBTable = lList;

			// Suppresses the per-entry B handlers while the spinners are refreshed from the new
			// list.
			_suspendEvents = true;

			SpinnerB0.Value = (lSize > 0 ? _t.PriBTable[0] : 0);
			SpinnerB1.Value = (lSize > 1 ? _t.PriBTable[1] : 1);
			SpinnerB2.Value = (lSize > 2 ? _t.PriBTable[2] : 2);
			SpinnerB3.Value = (lSize > 3 ? _t.PriBTable[3] : 3);
			SpinnerB4.Value = (lSize > 4 ? _t.PriBTable[4] : 4);
			SpinnerB5.Value = (lSize > 5 ? _t.PriBTable[5] : 5);
			SpinnerB6.Value = (lSize > 6 ? _t.PriBTable[6] : 6);
			SpinnerB7.Value = (lSize > 7 ? _t.PriBTable[7] : 7);

			_suspendEvents = false;
		}

		/// <summary>
		/// Gives the combo a valid selection on first show without writing index 0 into the
		/// template.
		/// </summary>
		private void OltPriCopyMappingPanel_Load(object pSender, EventArgs e)
		{
			_suspendEvents = true;
			// The index is forced to 0 only when nothing is selected yet. A selection made by a
			// revert that ran earlier is left alone.
			if (ComboBoxABPrecedence.SelectedIndex < 0)
				ComboBoxABPrecedence.SelectedIndex = 0;
			_suspendEvents = false;
		}

		private void ComboBoxABPrecedence_SelectedIndexChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents) return;
			// The combo is a drop-down list, so a user choice is always one of the four item
			// indices, cast directly to the enum in item order.
			_t.ABPrecedence = (OltPriCopyMappingTemplate.ABPrecedences)ComboBoxABPrecedence.SelectedIndex;
		}

		private void SpinnerA0_ValueChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents) return;
			// Each handler writes a fixed index and relies on the spinner being hidden unless the
			// list is longer than that index. The per-entry spinners are limited to 0..7, so the
			// byte cast cannot overflow.
			_t.PriATable[0] = (byte)SpinnerA0.Value;
		}

		private void SpinnerA1_ValueChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents) return;
			_t.PriATable[1] = (byte)SpinnerA1.Value;
		}

		private void SpinnerA2_ValueChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents) return;
			_t.PriATable[2] = (byte)SpinnerA2.Value;
		}

		private void SpinnerA3_ValueChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents) return;
			_t.PriATable[3] = (byte)SpinnerA3.Value;
		}

		private void SpinnerA4_ValueChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents) return;
			_t.PriATable[4] = (byte)SpinnerA4.Value;
		}

		private void SpinnerA5_ValueChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents) return;
			_t.PriATable[5] = (byte)SpinnerA5.Value;
		}

		private void SpinnerA6_ValueChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents) return;
			_t.PriATable[6] = (byte)SpinnerA6.Value;
		}

		private void SpinnerA7_ValueChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents) return;
			_t.PriATable[7] = (byte)SpinnerA7.Value;
		}

		private void SpinnerB0_ValueChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents) return;
			// Follows the same rule as the mode A entry handlers. The index is written only while
			// the row is visible, which means PriBTable is longer than that index.
			_t.PriBTable[0] = (byte)SpinnerB0.Value;
		}

		private void SpinnerB1_ValueChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents) return;
			_t.PriBTable[1] = (byte)SpinnerB1.Value;
		}

		private void SpinnerB2_ValueChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents) return;
			_t.PriBTable[2] = (byte)SpinnerB2.Value;
		}

		private void SpinnerB3_ValueChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents) return;
			_t.PriBTable[3] = (byte)SpinnerB3.Value;
		}

		private void SpinnerB4_ValueChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents) return;
			_t.PriBTable[4] = (byte)SpinnerB4.Value;
		}

		private void SpinnerB5_ValueChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents) return;
			_t.PriBTable[5] = (byte)SpinnerB5.Value;
		}

		private void SpinnerB6_ValueChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents) return;
			_t.PriBTable[6] = (byte)SpinnerB6.Value;
		}

		private void SpinnerB7_ValueChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents) return;
			// The highest index is reachable only when the B table size is 8.
			_t.PriBTable[7] = (byte)SpinnerB7.Value;
		}


		private void SpinnerDefaultCos_ValueChanged(object pSender, EventArgs e)
		{
			if (_suspendEvents) return;
			// The spinner is limited to 0..7, so the byte cast keeps the value exactly.
			_t.DefaultCos = (byte)SpinnerDefaultCos.Value;
		}
		#endregion
	}
}
