/*
 * A modal Windows Forms dialog edits one classification rule: its precedence, destination queue,
 * priority marking and an ordered list of match clauses. On Load it fills the fixed choice lists,
 * creates an empty rule if none was assigned, then copies the rule's values into the controls,
 * with _suspendEvents keeping the list's selection handler quiet while that happens. Clauses are
 * built from the field, operator and value inputs and shown as list rows whose Tag holds the
 * clause object. OK writes the control values back into the same Rule object and replaces its
 * clause list with the rows in their displayed order.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using PcHostGui.Templates.ONU_Templates.TELBEZO;
using Utilities;

#endregion

namespace PcHostGui.Panels.ONU_Panels.TELBEZO.Dialogs
{
    public class OnuTelbezoClassificationRuleEditorDialog : Form
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private Container components;

        #region required stuff

        private Label LabelPrec;
        private ComboBox ComboBoxPrec;
        private Label LabelClauses;
        private Label LabelRuleParams;
        private Label LabelField;
        private Label LabelOp;
        private Label LabelValue;
        private ListView ListViewMain;
        private Button ButtonOk;
        private Button ButtonCancel;
        private ColumnHeader ColumnHeaderField;
        private ColumnHeader ColumnHeaderOp;
        private ColumnHeader ColumnHeaderValue;
        private ComboBox ComboBoxField;
        private ComboBox ComboBoxOp;
        private Button ButtonAdd;
        private Button ButtonDelete;
        private Button ButtonDown;
        private Button ButtonUp;
        private Label LabelDestQ;
        private ComboBox ComboBoxDestQ;
        private ComboBox ComboPriMarking;
        private Label LabelPriMark;
        /// <summary>
        /// The rule being edited; ButtonOk_Click changes this object in place, so a caller holding
        /// the same reference sees the edits.
        /// </summary>
        private OnuTelbezoPortClassificationTemplate.Rule _rule;
        private TextBox txtValue;
        private Label lblValHint;
        /// <summary>
        /// True while the populate methods fill controls, so ListViewMain_SelectedIndexChanged does
        /// not copy a clause into the editor fields during loading.
        /// </summary>
        private bool _suspendEvents;

        #endregion

        public OnuTelbezoClassificationRuleEditorDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Assign before the dialog loads; if it is still null at Load, a new empty Rule is created
        /// and edited instead.
        /// </summary>
        public OnuTelbezoPortClassificationTemplate.Rule Rule
        {
            get { return _rule; }
            set { _rule = value; }
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof (OnuTelbezoClassificationRuleEditorDialog));
            LabelPrec = new Label();
            ComboBoxPrec = new ComboBox();
            LabelClauses = new Label();
            LabelRuleParams = new Label();
            ListViewMain = new ListView();
            ColumnHeaderField = new ColumnHeader();
            ColumnHeaderOp = new ColumnHeader();
            ColumnHeaderValue = new ColumnHeader();
            LabelField = new Label();
            LabelOp = new Label();
            LabelValue = new Label();
            ComboBoxField = new ComboBox();
            ComboBoxOp = new ComboBox();
            ButtonOk = new Button();
            ButtonCancel = new Button();
            ButtonAdd = new Button();
            ButtonDelete = new Button();
            ButtonDown = new Button();
            ButtonUp = new Button();
            LabelDestQ = new Label();
            ComboBoxDestQ = new ComboBox();
            ComboPriMarking = new ComboBox();
            LabelPriMark = new Label();
            txtValue = new TextBox();
            lblValHint = new Label();
            SuspendLayout();
            // 
            // LabelPrec
            // 
            LabelPrec.Location = new Point(4, 23);
            LabelPrec.Name = "LabelPrec";
            LabelPrec.Size = new Size(72, 21);
            LabelPrec.TabIndex = 0;
            LabelPrec.Text = "Precedence:";
            LabelPrec.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ComboBoxPrec
            // 
            ComboBoxPrec.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBoxPrec.Location = new Point(76, 24);
            ComboBoxPrec.Name = "ComboBoxPrec";
            ComboBoxPrec.Size = new Size(131, 21);
            ComboBoxPrec.TabIndex = 0;
            // 
            // LabelClauses
            // 
            LabelClauses.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point,
                                         ((Byte) (0)));
            LabelClauses.Location = new Point(4, 72);
            LabelClauses.Name = "LabelClauses";
            LabelClauses.Size = new Size(212, 16);
            LabelClauses.TabIndex = 0;
            LabelClauses.Text = "Rule Clauses:";
            LabelClauses.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LabelRuleParams
            // 
            LabelRuleParams.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point,
                                            ((Byte) (0)));
            LabelRuleParams.Location = new Point(4, 4);
            LabelRuleParams.Name = "LabelRuleParams";
            LabelRuleParams.Size = new Size(252, 16);
            LabelRuleParams.TabIndex = 0;
            LabelRuleParams.Text = "Rule Parameters:";
            LabelRuleParams.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ListViewMain
            // 
            ListViewMain.Anchor = ((AnchorStyles) (((((AnchorStyles.Top | AnchorStyles.Bottom)
                                                      | AnchorStyles.Left)
                                                     | AnchorStyles.Right))));
            ListViewMain.Columns.AddRange(new ColumnHeader[]
                {
                    ColumnHeaderField,
                    ColumnHeaderOp,
                    ColumnHeaderValue
                });
            ListViewMain.FullRowSelect = true;
            ListViewMain.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            ListViewMain.HideSelection = false;
            ListViewMain.Location = new Point(4, 143);
            ListViewMain.MultiSelect = false;
            ListViewMain.Name = "ListViewMain";
            ListViewMain.Size = new Size(443, 131);
            ListViewMain.TabIndex = 10;
            ListViewMain.UseCompatibleStateImageBehavior = false;
            ListViewMain.View = View.Details;
            ListViewMain.SelectedIndexChanged += ListViewMain_SelectedIndexChanged;
            // 
            // ColumnHeaderField
            // 
            ColumnHeaderField.Text = "Field Select";
            ColumnHeaderField.Width = 138;
            // 
            // ColumnHeaderOp
            // 
            ColumnHeaderOp.Text = "Operator";
            ColumnHeaderOp.Width = 85;
            // 
            // ColumnHeaderValue
            // 
            ColumnHeaderValue.Text = "Value";
            ColumnHeaderValue.Width = 132;
            // 
            // LabelField
            // 
            LabelField.Location = new Point(4, 92);
            LabelField.Name = "LabelField";
            LabelField.Size = new Size(68, 21);
            LabelField.TabIndex = 0;
            LabelField.Text = "Field Select:";
            LabelField.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LabelOp
            // 
            LabelOp.Location = new Point(4, 116);
            LabelOp.Name = "LabelOp";
            LabelOp.Size = new Size(68, 21);
            LabelOp.TabIndex = 0;
            LabelOp.Text = "Operator:";
            LabelOp.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LabelValue
            // 
            LabelValue.Location = new Point(200, 93);
            LabelValue.Name = "LabelValue";
            LabelValue.Size = new Size(44, 20);
            LabelValue.TabIndex = 0;
            LabelValue.Text = "Value:";
            LabelValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ComboBoxField
            // 
            ComboBoxField.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBoxField.Location = new Point(76, 92);
            ComboBoxField.Name = "ComboBoxField";
            ComboBoxField.Size = new Size(120, 21);
            ComboBoxField.TabIndex = 3;
            // 
            // ComboBoxOp
            // 
            ComboBoxOp.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBoxOp.Location = new Point(76, 116);
            ComboBoxOp.Name = "ComboBoxOp";
            ComboBoxOp.Size = new Size(120, 21);
            ComboBoxOp.TabIndex = 5;
            // 
            // ButtonOk
            // 
            ButtonOk.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
            ButtonOk.DialogResult = DialogResult.OK;
            ButtonOk.Location = new Point(291, 278);
            ButtonOk.Name = "ButtonOk";
            ButtonOk.Size = new Size(75, 23);
            ButtonOk.TabIndex = 11;
            ButtonOk.Text = "OK";
            ButtonOk.Click += ButtonOk_Click;
            // 
            // ButtonCancel
            // 
            ButtonCancel.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ButtonCancel.Location = new Point(371, 278);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Size = new Size(75, 23);
            ButtonCancel.TabIndex = 12;
            ButtonCancel.Text = "Cancel";
            // 
            // ButtonAdd
            // 
            ButtonAdd.Location = new Point(266, 117);
            ButtonAdd.Name = "ButtonAdd";
            ButtonAdd.Size = new Size(60, 20);
            ButtonAdd.TabIndex = 6;
            ButtonAdd.Text = "Add";
            ButtonAdd.Click += ButtonAdd_Click;
            // 
            // ButtonDelete
            // 
            ButtonDelete.Location = new Point(330, 117);
            ButtonDelete.Name = "ButtonDelete";
            ButtonDelete.Size = new Size(60, 20);
            ButtonDelete.TabIndex = 7;
            ButtonDelete.Text = "Delete";
            ButtonDelete.Click += ButtonDelete_Click;
            // 
            // ButtonDown
            // 
            ButtonDown.Font = new Font("Marlett", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte) (2)));
            ButtonDown.Location = new Point(422, 117);
            ButtonDown.Name = "ButtonDown";
            ButtonDown.Size = new Size(24, 20);
            ButtonDown.TabIndex = 9;
            ButtonDown.Text = "6";
            ButtonDown.Click += ButtonDown_Click;
            // 
            // ButtonUp
            // 
            ButtonUp.Font = new Font("Marlett", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte) (2)));
            ButtonUp.Location = new Point(394, 117);
            ButtonUp.Name = "ButtonUp";
            ButtonUp.Size = new Size(24, 20);
            ButtonUp.TabIndex = 8;
            ButtonUp.Text = "5";
            ButtonUp.Click += ButtonUp_Click;
            // 
            // LabelDestQ
            // 
            LabelDestQ.Location = new Point(213, 23);
            LabelDestQ.Name = "LabelDestQ";
            LabelDestQ.Size = new Size(72, 21);
            LabelDestQ.TabIndex = 0;
            LabelDestQ.Text = "Dest Queue:";
            LabelDestQ.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ComboBoxDestQ
            // 
            ComboBoxDestQ.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBoxDestQ.Location = new Point(291, 24);
            ComboBoxDestQ.Name = "ComboBoxDestQ";
            ComboBoxDestQ.Size = new Size(88, 21);
            ComboBoxDestQ.TabIndex = 1;
            // 
            // ComboPriMarking
            // 
            ComboPriMarking.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboPriMarking.Location = new Point(76, 48);
            ComboPriMarking.Name = "ComboPriMarking";
            ComboPriMarking.Size = new Size(131, 21);
            ComboPriMarking.TabIndex = 2;
            // 
            // LabelPriMark
            // 
            LabelPriMark.Location = new Point(4, 47);
            LabelPriMark.Name = "LabelPriMark";
            LabelPriMark.Size = new Size(72, 21);
            LabelPriMark.TabIndex = 0;
            LabelPriMark.Text = "Pri Marking:";
            LabelPriMark.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtValue
            // 
            txtValue.Location = new Point(250, 92);
            txtValue.Name = "txtValue";
            txtValue.Size = new Size(196, 20);
            txtValue.TabIndex = 4;
            txtValue.Text = "0";
            // 
            // lblValHint
            // 
            lblValHint.Location = new Point(261, 70);
            lblValHint.Name = "lblValHint";
            lblValHint.Size = new Size(185, 20);
            lblValHint.TabIndex = 14;
            lblValHint.Text = "(hex or IPv6 format)";
            lblValHint.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OnuTelbezoClassificationRuleEditorDialog
            // 
            AcceptButton = ButtonOk;
            AutoScaleBaseSize = new Size(5, 13);
            CancelButton = ButtonCancel;
            ClientSize = new Size(451, 305);
            Controls.Add(lblValHint);
            Controls.Add(txtValue);
            Controls.Add(ComboPriMarking);
            Controls.Add(LabelPriMark);
            Controls.Add(ComboBoxDestQ);
            Controls.Add(LabelDestQ);
            Controls.Add(ButtonDown);
            Controls.Add(ButtonUp);
            Controls.Add(ButtonAdd);
            Controls.Add(ButtonDelete);
            Controls.Add(ButtonCancel);
            Controls.Add(ButtonOk);
            Controls.Add(ComboBoxOp);
            Controls.Add(ComboBoxField);
            Controls.Add(LabelValue);
            Controls.Add(LabelOp);
            Controls.Add(LabelField);
            Controls.Add(ListViewMain);
            Controls.Add(LabelRuleParams);
            Controls.Add(LabelClauses);
            Controls.Add(ComboBoxPrec);
            Controls.Add(LabelPrec);
            Icon = ((Icon) (resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(392, 332);
            Name = "OnuTelbezoClassificationRuleEditorDialog";
            ShowInTaskbar = false;
            Text = "Edit ONU Classification Rule";
            Load += OnuTelbezoClassificationRuleEditorDialog_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region private methods

        /// <summary>
        /// Index mappings used elsewhere: precedence index i holds i + 1 (1 to 8), destination
        /// queue index equals the queue (0 to 7), and priority marking index 0 means no priority
        /// while index k holds priority k - 1. Fields are added in Enum.GetValues order because
        /// GetCurrentClause and SetCurrentClause treat the combo index as the enum value. Operators
        /// are wrapped in TaggedObject, so the combo shows the symbol but keeps the enum value.
        /// </summary>
        private void PopulateInitial()
        {
            _suspendEvents = true;

            ComboBoxPrec.BeginUpdate();
            for (var i = 1; i <= 8; i++)
            {
                ComboBoxPrec.Items.Add(i.ToString());
            }
            ComboBoxPrec.EndUpdate();

            ComboBoxDestQ.BeginUpdate();
            for (var i = 0; i < 8; i++)
            {
                ComboBoxDestQ.Items.Add(i.ToString());
            }
            ComboBoxDestQ.EndUpdate();

            ComboPriMarking.BeginUpdate();
            ComboPriMarking.Items.Add("0xFF (no 802.1d pri)");
            for (var i = 0; i < 8; i++)
            {
                ComboPriMarking.Items.Add(i + " (" + "802.1d pri = " + i + ")");
            }
            ComboPriMarking.EndUpdate();

            ComboBoxField.BeginUpdate();
            foreach (OnuTelbezoPortClassificationTemplate.Fields val in Enum.GetValues(typeof (OnuTelbezoPortClassificationTemplate.Fields)))
            {
                var sName = OnuTelbezoPortClassificationTemplate.GetFieldSelectName(val);
                ComboBoxField.Items.Add(sName);
            }
            ComboBoxField.EndUpdate();

            ComboBoxOp.BeginUpdate();
            foreach (OnuTelbezoPortClassificationTemplate.Operators val in OnuTelbezoPortClassificationTemplate.GetOperatorsSorted())
            {
                ComboBoxOp.Items.Add(new TaggedObject(OnuTelbezoPortClassificationTemplate.GetOperatorSymbol(val), val));
            }
            ComboBoxOp.EndUpdate();

            _suspendEvents = false;
        }

        /// <summary>
        /// Maps the rule back through the index layout set up by PopulateInitial; for example,
        /// Precedence 3 selects index 2.
        /// </summary>
        private void PopulateFromRule()
        {
            _suspendEvents = true;

            // Init parameters

            ComboBoxPrec.SelectedIndex = Rule.Precedence - 1;
            ComboBoxDestQ.SelectedIndex = Rule.DestQueue;
            // A marking of 8 or more, such as 0xFF, selects the no-priority entry; priority 3
            // selects index 4.
            if (Rule.PriMark >= 8)
            {
                ComboPriMarking.SelectedIndex = 0;
            }
            else
            {
                ComboPriMarking.SelectedIndex = Rule.PriMark + 1;
            }

            // Init clause list

            ListViewMain.BeginUpdate();
            foreach (var clause in Rule.Clauses)
            {
                AddClauseToList(clause);
            }
            ListViewMain.EndUpdate();
            // This selection fires while events are suspended, so it does not load the clause; the
            // direct handler call after the flag is cleared does that.
            if (ListViewMain.Items.Count > 0)
            {
                ListViewMain.Items[0].Selected = true;
            }

            _suspendEvents = false;
            ListViewMain_SelectedIndexChanged(this, EventArgs.Empty);
        }

        private void OnuTelbezoClassificationRuleEditorDialog_Load(object pSender, EventArgs e)
        {
            PopulateInitial();

            if (_rule == null)
            {
                _rule = new OnuTelbezoPortClassificationTemplate.Rule();
            }

            PopulateFromRule();
        }

        private void ListViewMain_SelectedIndexChanged(object pSender, EventArgs e)
        {
            if (_suspendEvents)
            {
                return;
            }

            // With no row selected, the editor fields keep whatever they last showed.
            if (ListViewMain.SelectedItems.Count > 0)
            {
                var clause = (OnuTelbezoPortClassificationTemplate.Clause) ListViewMain.SelectedItems[0].Tag;
                SetCurrentClause(clause);
            }
        }

        /// <summary>
        /// Appends a new clause built from the editor inputs rather than replacing the selected
        /// row; nothing is added while the field or operator combo has no selection.
        /// </summary>
        private void ButtonAdd_Click(object pSender, EventArgs e)
        {
            var clause = GetCurrentClause();
            if (clause != null)
            {
                AddClauseToList(clause);
            }
        }

        /// <summary>
        /// After removal, the row that moved into the same index is selected. Deleting the last row
        /// leaves nothing selected: with 3 rows, deleting index 2 leaves 2 rows, so the check
        /// fails.
        /// </summary>
        private void ButtonDelete_Click(object pSender, EventArgs e)
        {
            if (ListViewMain.SelectedItems.Count > 0)
            {
                var idx = ListViewMain.SelectedIndices[0];
                ListViewMain.Items.RemoveAt(idx);
                if (idx < ListViewMain.Items.Count)
                {
                    ListViewMain.Items[idx].Selected = true;
                }
            }
        }

        /// <summary>
        /// Swaps the selected row with the one above. A clone of the neighbour is stored, not the
        /// item itself, because that item is still in the list and a ListView item cannot occupy
        /// two positions.
        /// </summary>
        private void ButtonUp_Click(object sender, EventArgs e)
        {
            if (ListViewMain.SelectedItems.Count > 0)
            {
                var index = ListViewMain.SelectedIndices[0];
                if (index > 0)
                {
                    var temp = ListViewMain.Items[index];
                    ListViewMain.Items[index] = (ListViewItem) ListViewMain.Items[index - 1].Clone();
                    ListViewMain.Items[index - 1] = temp;
                    ListViewMain.Items[index - 1].Selected = true;
                }
            }
        }

        /// <summary>
        /// Mirror of ButtonUp_Click, swapping with the row below; the bound check stops at the last
        /// row.
        /// </summary>
        private void ButtonDown_Click(object sender, EventArgs e)
        {
            if (ListViewMain.SelectedItems.Count > 0)
            {
                var index = ListViewMain.SelectedIndices[0];
                if (index < (ListViewMain.Items.Count - 1))
                {
                    var temp = ListViewMain.Items[index];
                    ListViewMain.Items[index] = (ListViewItem) ListViewMain.Items[index + 1].Clone();
                    ListViewMain.Items[index + 1] = temp;
                    ListViewMain.Items[index + 1].Selected = true;
                }
            }
        }

        /// <summary>
        /// The row shows field name, operator symbol and value text. Tag holds the clause itself,
        /// and ButtonOk_Click reads the clauses back from it.
        /// </summary>
        private void AddClauseToList(OnuTelbezoPortClassificationTemplate.Clause pClause)
        {
            var fieldText = OnuTelbezoPortClassificationTemplate.GetFieldSelectName(pClause.FieldSelect);
            var opText = OnuTelbezoPortClassificationTemplate.GetOperatorSymbol(pClause.Operator);
            var valText = pClause.ValueDisplayString;

            var item = new ListViewItem(new[] { fieldText, opText, valText });
            item.Tag = pClause;
            ListViewMain.Items.Add(item);
        }

        /// <summary>
        /// Returns null if the field or operator is unselected. A value that fails to parse does
        /// not raise an error; it becomes Ipv6Address.Default.
        /// </summary>
        private OnuTelbezoPortClassificationTemplate.Clause GetCurrentClause()
        {
            if ((ComboBoxField.SelectedIndex < 0) || (ComboBoxOp.SelectedIndex < 0))
            {
                return null;
            }

            var retVal = new OnuTelbezoPortClassificationTemplate.Clause();
            // The combo index is cast straight to Fields, relying on the enum-order fill in
            // PopulateInitial.
            retVal.FieldSelect = (OnuTelbezoPortClassificationTemplate.Fields) ComboBoxField.SelectedIndex;
            retVal.Operator = (OnuTelbezoPortClassificationTemplate.Operators) ((TaggedObject) ComboBoxOp.SelectedItem).Tag;
            retVal.MatchValue = ParseMatchValue(txtValue.Text);

            return retVal;
        }

        /// <summary>
        /// The operator is found by matching the stored Tag, because combo order follows
        /// GetOperatorsSorted rather than the enum values. If no entry matches, the operator combo
        /// keeps its previous selection.
        /// </summary>
        private void SetCurrentClause(OnuTelbezoPortClassificationTemplate.Clause pClause)
        {
            ComboBoxField.SelectedIndex = (int) pClause.FieldSelect;
            foreach (TaggedObject obj in ComboBoxOp.Items)
            {
                if (pClause.Operator == (OnuTelbezoPortClassificationTemplate.Operators) obj.Tag)
                {
                    ComboBoxOp.SelectedItem = obj;
                    break;
                }
            }
            txtValue.Text = pClause.ValueDisplayString;
        }

        private void ButtonOk_Click(object pSender, EventArgs e)
        {
            // Inverts the index mappings; for example, precedence index 0 becomes 1, and marking
            // index 4 becomes priority 3.
            Rule.DestQueue = (byte) ComboBoxDestQ.SelectedIndex;
            Rule.Precedence = (byte) (ComboBoxPrec.SelectedIndex + 1);
            if (ComboPriMarking.SelectedIndex == 0)
            {
                Rule.PriMark = 0xFF;
            }
            else
            {
                Rule.PriMark = (byte)(ComboPriMarking.SelectedIndex - 1);
            }

            // The clause list is rebuilt from the rows, so any reordering done with Up and Down is
            // saved as the new clause order.
            Rule.Clauses.Clear();
            foreach (ListViewItem item in ListViewMain.Items)
            {
                Rule.Clauses.Add((OnuTelbezoPortClassificationTemplate.Clause)item.Tag);
            }
        }

        /// <summary>
        /// Strips an optional 0x prefix, matched case-insensitively. Text containing a colon is
        /// parsed as IPv6 notation. Other text is read as hex of up to 32 digits, left-padded to 32
        /// and split into high and low 16-digit halves. For example, "0x1F" becomes 30 zeros
        /// followed by "1F", giving high 0 and low 0x1F. Any exception yields Ipv6Address.Default.
        /// </summary>
        private static Ipv6Address ParseMatchValue(string val)
        {
            try
            {
                if (val.StartsWith("0x", true, CultureInfo.CurrentCulture))
                {
                    val = val.Substring(2);
                }

                if (val.Contains(":"))
                {
                    return Ipv6Address.Parse(val);
                }
                else
                {
                    // Throwing here routes over-long input to the catch below, which returns the
                    // default address.
                    if (val.Length > 32)
                    {
                        throw new InvalidOperationException();
                    }

                    if (val.Length < 32)
                    {
                        val = val.PadLeft(32, '0');
                    }
                    return new Ipv6Address(
                        ulong.Parse(val.Substring(0,16), NumberStyles.HexNumber),
                        ulong.Parse(val.Substring(16), NumberStyles.HexNumber)
                        );
                }
            }
            catch
            {
                return Ipv6Address.Default;
            }
        }

        #endregion

        #region Nested type: TaggedObject

        // These storage objects are used for combo box selections in which we
        // want one thing shown to the user yet a different thing stored internally
        private class TaggedObject
        {
            /// <summary>
            /// Shown to the user through ToString.
            /// </summary>
            public object Obj;
            /// <summary>
            /// The value kept behind the displayed text, read back by casting the selected item.
            /// </summary>
            public object Tag;

            public TaggedObject(object pObj, object pTag)
            {
                Obj = pObj;
                Tag = pTag;
            }

            /// <summary>
            /// ComboBox uses ToString for each entry's display text.
            /// </summary>
            public override string ToString()
            {
                return Obj.ToString();
            }
        }

        #endregion
    }
}
