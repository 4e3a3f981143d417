/*
 * Shows a port classification template's ordered rules in a list box and edits the template's
 * Rules list in place from button handlers: adding or modifying through an editor dialog,
 * deleting, duplicating by clone, and swapping a rule with its neighbour. After each edit,
 * PopulateCurrentRules rebuilds every item from the template, so list index i always shows rule i,
 * which every handler relies on when it indexes Rules by SelectedIndex. The template-taking
 * constructor leaves control creation to FinishConstruction. When the view starts, a dirty
 * template goes through DoRevert and a clean one only refreshes the list on the control's thread.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PcHostGui.Panels.ONU_Panels.TELBEZO.Dialogs;
using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates.TELBEZO;
using Utilities.ExtensibleObject;

namespace PcHostGui.Panels.ONU_Panels.TELBEZO
{
	public class OnuTelbezoClassificationPanel : TemplatedControl
	{
		private IContainer components;

		private ListBox ListBoxCurrentRules;
		private Label LabelCurrentRules;
		private Button ButtonModify;
		private Button ButtonDelete;
		private Button ButtonAdd;
		private Button ButtonDuplicate;
		private Label LabelRuleOperations;
		private Button ButtonUp;
		private Button ButtonDown;
		private LinkLabel LinkLabelClearDynamic;
		
		
		/// <summary>
		/// Set by the second constructor or by the Template setter; that setter uses "as", so a
		/// template of another type leaves this null and RevertWidgets then returns early.
		/// </summary>
		private OnuTelbezoPortClassificationTemplate _t;

		
		/// <summary>
		/// Designer-style constructor that builds the controls at once, with no template attached.
		/// </summary>
		public OnuTelbezoClassificationPanel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// This constructor does not create the controls; FinishConstruction must run before any
		/// widget is touched.
		/// </summary>
		public OnuTelbezoClassificationPanel(OnuTelbezoPortClassificationTemplate pTemplate)
		{
			_t = pTemplate;
		}

		public override void FinishConstruction()
		{
			InitializeComponent();
		}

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
			this.ListBoxCurrentRules = new System.Windows.Forms.ListBox();
			this.LabelCurrentRules = new System.Windows.Forms.Label();
			this.ButtonModify = new System.Windows.Forms.Button();
			this.ButtonDelete = new System.Windows.Forms.Button();
			this.ButtonAdd = new System.Windows.Forms.Button();
			this.ButtonDuplicate = new System.Windows.Forms.Button();
			this.LabelRuleOperations = new System.Windows.Forms.Label();
			this.ButtonUp = new System.Windows.Forms.Button();
			this.ButtonDown = new System.Windows.Forms.Button();
			this.LinkLabelClearDynamic = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// ListBoxCurrentRules
			// 
			this.ListBoxCurrentRules.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ListBoxCurrentRules.HorizontalScrollbar = true;
			this.ListBoxCurrentRules.IntegralHeight = false;
			this.ListBoxCurrentRules.Location = new System.Drawing.Point(4, 24);
			this.ListBoxCurrentRules.Name = "ListBoxCurrentRules";
			this.ListBoxCurrentRules.Size = new System.Drawing.Size(484, 300);
			this.ListBoxCurrentRules.TabIndex = 1;
			this.ListBoxCurrentRules.DoubleClick += new System.EventHandler(this.ListBoxCurrentRules_DoubleClick);
			// 
			// LabelCurrentRules
			// 
			this.LabelCurrentRules.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelCurrentRules.Location = new System.Drawing.Point(4, 4);
			this.LabelCurrentRules.Name = "LabelCurrentRules";
			this.LabelCurrentRules.Size = new System.Drawing.Size(252, 20);
			this.LabelCurrentRules.TabIndex = 0;
			this.LabelCurrentRules.Text = "Current Rules:";
			this.LabelCurrentRules.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ButtonModify
			// 
			this.ButtonModify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ButtonModify.Location = new System.Drawing.Point(108, 328);
			this.ButtonModify.Name = "ButtonModify";
			this.ButtonModify.Size = new System.Drawing.Size(75, 20);
			this.ButtonModify.TabIndex = 2;
			this.ButtonModify.Text = "Modify";
			this.ButtonModify.Click += new System.EventHandler(this.ButtonModify_Click);
			// 
			// ButtonDelete
			// 
			this.ButtonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ButtonDelete.Location = new System.Drawing.Point(268, 328);
			this.ButtonDelete.Name = "ButtonDelete";
			this.ButtonDelete.Size = new System.Drawing.Size(75, 20);
			this.ButtonDelete.TabIndex = 4;
			this.ButtonDelete.Text = "Delete";
			this.ButtonDelete.Click += new System.EventHandler(this.ButtonDelete_Click);
			// 
			// ButtonAdd
			// 
			this.ButtonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ButtonAdd.Location = new System.Drawing.Point(188, 328);
			this.ButtonAdd.Name = "ButtonAdd";
			this.ButtonAdd.Size = new System.Drawing.Size(75, 20);
			this.ButtonAdd.TabIndex = 3;
			this.ButtonAdd.Text = "Add";
			this.ButtonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
			// 
			// ButtonDuplicate
			// 
			this.ButtonDuplicate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ButtonDuplicate.Location = new System.Drawing.Point(348, 328);
			this.ButtonDuplicate.Name = "ButtonDuplicate";
			this.ButtonDuplicate.Size = new System.Drawing.Size(75, 20);
			this.ButtonDuplicate.TabIndex = 5;
			this.ButtonDuplicate.Text = "Duplicate";
			this.ButtonDuplicate.Click += new System.EventHandler(this.ButtonDuplicate_Click);
			// 
			// LabelRuleOperations
			// 
			this.LabelRuleOperations.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.LabelRuleOperations.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelRuleOperations.Location = new System.Drawing.Point(4, 328);
			this.LabelRuleOperations.Name = "LabelRuleOperations";
			this.LabelRuleOperations.Size = new System.Drawing.Size(100, 20);
			this.LabelRuleOperations.TabIndex = 0;
			this.LabelRuleOperations.Text = "Rule Operations:";
			this.LabelRuleOperations.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ButtonUp
			// 
			this.ButtonUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ButtonUp.Font = new System.Drawing.Font("Marlett", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.ButtonUp.Location = new System.Drawing.Point(428, 328);
			this.ButtonUp.Name = "ButtonUp";
			this.ButtonUp.Size = new System.Drawing.Size(28, 20);
			this.ButtonUp.TabIndex = 6;
			this.ButtonUp.Text = "5";
			this.ButtonUp.Click += new System.EventHandler(this.ButtonUp_Click);
			// 
			// ButtonDown
			// 
			this.ButtonDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ButtonDown.Font = new System.Drawing.Font("Marlett", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.ButtonDown.Location = new System.Drawing.Point(460, 328);
			this.ButtonDown.Name = "ButtonDown";
			this.ButtonDown.Size = new System.Drawing.Size(28, 20);
			this.ButtonDown.TabIndex = 7;
			this.ButtonDown.Text = "6";
			this.ButtonDown.Click += new System.EventHandler(this.ButtonDown_Click);
			// 
			// LinkLabelClearDynamic
			// 
			this.LinkLabelClearDynamic.ActiveLinkColor = System.Drawing.Color.Green;
			this.LinkLabelClearDynamic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.LinkLabelClearDynamic.Location = new System.Drawing.Point(352, 4);
			this.LinkLabelClearDynamic.Name = "LinkLabelClearDynamic";
			this.LinkLabelClearDynamic.Size = new System.Drawing.Size(136, 20);
			this.LinkLabelClearDynamic.TabIndex = 0;
			this.LinkLabelClearDynamic.TabStop = true;
			this.LinkLabelClearDynamic.Text = "Clear All Rules";
			this.LinkLabelClearDynamic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LinkLabelClearDynamic.VisitedLinkColor = System.Drawing.Color.Blue;
			this.LinkLabelClearDynamic.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelClearDynamic_LinkClicked);
			// 
			// OnuTelbezoClassificationPanel
			// 
			this.Controls.Add(this.LinkLabelClearDynamic);
			this.Controls.Add(this.ButtonDown);
			this.Controls.Add(this.ButtonUp);
			this.Controls.Add(this.LabelRuleOperations);
			this.Controls.Add(this.ButtonDuplicate);
			this.Controls.Add(this.ButtonAdd);
			this.Controls.Add(this.ButtonDelete);
			this.Controls.Add(this.ButtonModify);
			this.Controls.Add(this.LabelCurrentRules);
			this.Controls.Add(this.ListBoxCurrentRules);
			this.Name = "OnuTelbezoClassificationPanel";
			this.Padding = new System.Windows.Forms.Padding(4);
			this.Size = new System.Drawing.Size(496, 352);
			this.ResumeLayout(false);

		}
		

		#region TemplatedControl Overrides

		public override bool CanApply
		{
			get { return true; }
		}

		public override bool CanRevert
		{
			get { return true; }
		}

		public override DeviceTemplate Template
		{
			get
			{
				return _t;
			}
			set
			{
				_t = value as OnuTelbezoPortClassificationTemplate;
			}
		}

		public override void RevertWidgets()
		{
			if (_t == null)
			{
				return;
			}

			// Invoke blocks until RevertWidgetsGui has run on the thread that owns the control, so
			// the list box is only touched there.
			Invoke(new MethodInvoker(RevertWidgetsGui));
		}

		private void RevertWidgetsGui()
		{
			PopulateCurrentRules();
		}

		public override void UserViewStarted()
		{
			base.UserViewStarted();

			if (_t != null)
			{
				if (_t.Dirty)
				{
					DoRevert();
				}
				else
				{
					RevertWidgets();
				}
			}
		}

		public override void DoApply()
		{
			base.DoApply();

			// DoRevert follows the base apply, the same step UserViewStarted takes for a dirty
			// template.
			DoRevert();
		}

		#endregion

		private void PopulateCurrentRules()
		{
			ListBoxCurrentRules.BeginUpdate();
			// Clear resets the selection to -1, so it is read first. It is restored only if that
			// index still exists: deleting index 2 of 3 rules leaves nothing selected.
			int pos = ListBoxCurrentRules.SelectedIndex;
			ListBoxCurrentRules.Items.Clear();

			// Items are added in Rules order, so item positions match rule indexes one to one.
			foreach (OnuTelbezoPortClassificationTemplate.Rule r in _t.Rules)
			{
				ListBoxCurrentRules.Items.Add(new ListBoxItem(r));
			}

			if (pos >= 0 && pos < ListBoxCurrentRules.Items.Count)
			{
				ListBoxCurrentRules.SelectedIndex = pos;
			}

			ListBoxCurrentRules.EndUpdate();
		}
		
		private void ListBoxCurrentRules_DoubleClick(object pSender, EventArgs e)
		{
			// Double-clicking reuses the Modify handler, so both share its selection check.
			ButtonModify.PerformClick();
		}
		private void ButtonModify_Click(object pSender, EventArgs e)
		{
			int pos = ListBoxCurrentRules.SelectedIndex;

			// This rejects both an empty selection (-1) and an index past the end of the
			// template's rules.
			if (pos < 0 || pos >= _t.Rules.Count)
			{
				return;
			}

			OnuTelbezoClassificationRuleEditorDialog editor = new OnuTelbezoClassificationRuleEditorDialog();

			// The editor starts from the template's current rule at this index.
			editor.Rule = _t.Rules[pos];

			if (editor.ShowDialog(this) == DialogResult.OK)
			{
				// The rule is written back only when the dialog returns OK.
				_t.Rules[pos] = editor.Rule;

				PopulateCurrentRules();
			}
		}

		private void ButtonAdd_Click(object pSender, EventArgs e)
		{
			OnuTelbezoClassificationRuleEditorDialog editor = new OnuTelbezoClassificationRuleEditorDialog();

			if (editor.ShowDialog(this) == DialogResult.OK)
			{
				_t.Rules.Add(editor.Rule);

				PopulateCurrentRules();

				// Add puts the new rule last, so the last index selects it.
				ListBoxCurrentRules.SelectedIndex = _t.Rules.Count - 1;
			}
		}

		private void ButtonDelete_Click(object pSender, EventArgs e)
		{
			int pos = ListBoxCurrentRules.SelectedIndex;

			if (pos < 0 || pos >= _t.Rules.Count)
			{
				return;
			}

			// RemoveAt shifts later rules up, and PopulateCurrentRules keeps the same index
			// selected when it still exists: deleting index 0 of [A,B,C] leaves [B,C] with B
			// selected.
			_t.Rules.RemoveAt(pos);

			PopulateCurrentRules();
		}

		private void ButtonDuplicate_Click(object pSender, EventArgs e)
		{
			int pos = ListBoxCurrentRules.SelectedIndex;

			if (pos < 0 || pos >= _t.Rules.Count)
			{
				return;
			}

			OnuTelbezoPortClassificationTemplate.Rule r = _t.Rules[pos];

			OnuTelbezoPortClassificationTemplate.Rule newR = (OnuTelbezoPortClassificationTemplate.Rule)r.Clone();
			
			
			// The copy goes in at pos and pushes the original to pos + 1, which is then selected.
			// Duplicating index 1 of 3 rules gives 4, with equal rules at 1 and 2.
			_t.Rules.Insert(pos, newR);

			PopulateCurrentRules();

			// pos + 1 now holds the original rule.
			ListBoxCurrentRules.SelectedIndex = pos + 1;
		}
		private void ButtonUp_Click(object pSender, EventArgs e)
		{
			int pos = ListBoxCurrentRules.SelectedIndex;

			// Index 0 has no rule above it.
			if (pos <= 0 || pos >= _t.Rules.Count)
			{
				return;
			}

			OnuTelbezoPortClassificationTemplate.Rule r = _t.Rules[pos-1];

			// r keeps the upper rule so the two entries can be swapped: moving index 2 up in
			// [A,B,C] gives [A,C,B] and selects index 1.
			_t.Rules[pos - 1] = _t.Rules[pos];
			_t.Rules[pos] = r;

			PopulateCurrentRules();

			ListBoxCurrentRules.SelectedIndex = pos - 1;
		}
		private void ButtonDown_Click(object pSender, EventArgs e)
		{
			int pos = ListBoxCurrentRules.SelectedIndex;

			// The last rule cannot move down. An empty list also returns here, since Count - 1 is
			// -1.
			if (pos < 0 || pos >= _t.Rules.Count - 1)
			{
				return;
			}

			// Moving index 0 down in [A,B,C] gives [B,A,C], and the moved rule is selected at
			// index 1.
			OnuTelbezoPortClassificationTemplate.Rule r = _t.Rules[pos + 1];

			_t.Rules[pos + 1] = _t.Rules[pos];
			_t.Rules[pos] = r;

			PopulateCurrentRules();

			ListBoxCurrentRules.SelectedIndex = pos + 1;
		}

		private void LinkLabelClearDynamic_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The rules are cleared through the template itself, then DoRevert runs; the list is
			// not rebuilt directly here.
			_t.ClearClassification();

			DoRevert();
		}

		/// <summary>
		/// The description is built once in the constructor, so items must be rebuilt after any
		/// rule changes.
		/// </summary>
		private class ListBoxItem
		{
			private string _str;

			public ListBoxItem(OnuTelbezoPortClassificationTemplate.Rule pRule)
			{
				// ListBox displays each item through ToString, so this stored text is what the
				// user sees for the rule.
				_str = OnuTelbezoPortClassificationTemplate.GetNiceDescription(pRule);
			}

			public override string ToString()
			{
				return _str;
			}
		}
	}
}
