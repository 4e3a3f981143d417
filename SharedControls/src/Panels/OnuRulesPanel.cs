using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixnedex.Utils.Internal;
using SharedControls.Panels.Graphical;

namespace SharedControls.Panels
{
    /// <summary>
    /// Edits the classification rules of an ONU, port by port: the port is picked on the port map,
    /// its rules are listed in order, and the selected rule is edited in a property grid. New
    /// rules and clauses are instances of RuleType and ClauseType. The global rule flags (resume /
    /// stop traffic, erase rules) are shown when MessageFlagsVisible is set.
    /// </summary>
    public class OnuRulesPanel : UserControl
    {
        private const byte ResumeTrafficFlag = 0x01;
        private const byte StopTrafficFlag = 0x02;
        private const byte EraseRulesFlag = 0x04;

        private IOnuRuleCollection rules;
        private IOnuInfo onu;
        private IOnuQueueInfo queueInfo;

        private readonly OnuPortMapControl portMap;
        private readonly ListBox lstRules;
        private readonly PropertyGrid gridRule;
        private readonly Button btnAdd, btnRemove, btnUp, btnDown, btnAddClause, btnRemoveClause;
        private readonly GroupBox grpFlags;
        private readonly CheckBox chkResume, chkStop, chkErase;
        private readonly Button btnApplyFlags;

        /// <summary>
        /// Raised when one of the global flag boxes changes.
        /// </summary>
        public event EventHandler FlagsCheckedChanged;

        /// <summary>
        /// Raised when the user asks to send only the flags.
        /// </summary>
        public event EventHandler ApplyFlagsClicked;

        public OnuRulesPanel()
        {
            portMap = new OnuPortMapControl() { Location = new Point(0, 0), BorderStyle = BorderStyle.FixedSingle };
            portMap.SelectionChanged += (s, e) => UpdateForSelectionChanged();
            Panel pnlMap = new Panel() { Dock = DockStyle.Top, Height = 160, AutoScroll = true };
            pnlMap.Controls.Add(portMap);

            grpFlags = new GroupBox() { Text = "Rule Flags", Dock = DockStyle.Bottom, Height = 48 };
            chkResume = new CheckBox() { Text = "Resume Traffic", Location = new Point(8, 18), AutoSize = true };
            chkStop = new CheckBox() { Text = "Stop Traffic", Location = new Point(120, 18), AutoSize = true };
            chkErase = new CheckBox() { Text = "Erase Rules", Location = new Point(220, 18), AutoSize = true };
            btnApplyFlags = new Button() { Text = "Apply Flags", Location = new Point(320, 15), Size = new Size(90, 23) };
            foreach (CheckBox chk in new[] { chkResume, chkStop, chkErase })
                chk.CheckedChanged += (s, e) => { if (FlagsCheckedChanged != null) FlagsCheckedChanged(this, EventArgs.Empty); };
            btnApplyFlags.Click += (s, e) => { if (ApplyFlagsClicked != null) ApplyFlagsClicked(this, EventArgs.Empty); };
            grpFlags.Controls.AddRange(new Control[] { chkResume, chkStop, chkErase, btnApplyFlags });

            Panel pnlButtons = new Panel() { Dock = DockStyle.Bottom, Height = 30 };
            btnAdd = new Button() { Text = "Add", Location = new Point(0, 3), Size = new Size(60, 23) };
            btnRemove = new Button() { Text = "Remove", Location = new Point(62, 3), Size = new Size(60, 23) };
            btnUp = new Button() { Text = "Up", Location = new Point(124, 3), Size = new Size(44, 23) };
            btnDown = new Button() { Text = "Down", Location = new Point(170, 3), Size = new Size(48, 23) };
            btnAddClause = new Button() { Text = "Add Clause", Location = new Point(224, 3), Size = new Size(80, 23) };
            btnRemoveClause = new Button() { Text = "Remove Clause", Location = new Point(306, 3), Size = new Size(96, 23) };
            btnAdd.Click += (s, e) => AddRule();
            btnRemove.Click += (s, e) => RemoveRule();
            btnUp.Click += (s, e) => MoveRule(-1);
            btnDown.Click += (s, e) => MoveRule(1);
            btnAddClause.Click += (s, e) => AddClause();
            btnRemoveClause.Click += (s, e) => RemoveClause();
            pnlButtons.Controls.AddRange(new Control[] { btnAdd, btnRemove, btnUp, btnDown, btnAddClause, btnRemoveClause });

            SplitContainer split = new SplitContainer() { Dock = DockStyle.Fill, SplitterDistance = 240 };
            lstRules = new ListBox() { Dock = DockStyle.Fill, IntegralHeight = false, HorizontalScrollbar = true };
            lstRules.SelectedIndexChanged += (s, e) => UpdateRuleEditor();
            gridRule = new PropertyGrid() { Dock = DockStyle.Fill, ToolbarVisible = false, HelpVisible = false };
            gridRule.PropertyValueChanged += (s, e) => RefreshRuleTexts();
            split.Panel1.Controls.Add(lstRules);
            split.Panel2.Controls.Add(gridRule);

            Controls.Add(split);
            Controls.Add(pnlButtons);
            Controls.Add(grpFlags);
            Controls.Add(pnlMap);
            UpdateButtons();
        }

        /// <summary>
        /// The class created for a new rule; it must implement IOnuRule and have a public
        /// parameterless constructor.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Type RuleType { get; set; }

        /// <summary>
        /// The class created for a new clause (IOnuRuleClause, parameterless constructor).
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Type ClauseType { get; set; }

        [DefaultValue(true)]
        public bool MessageFlagsVisible
        {
            get { return grpFlags.Visible; }
            set { grpFlags.Visible = value; }
        }

        /// <summary>
        /// Number of user (UNI) ports shown when no ONU information is given.
        /// </summary>
        public int NumUniPorts { get; set; }

        /// <summary>
        /// The rule key of the port picked on the map: 0 for the EPON port, n for UNI port n - 1.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ushort SelectedPort
        {
            get
            {
                KeyValuePair<PortType, int> port = portMap.SelectedPort;
                if (port.Key == PortType.Uni)
                    return port.Value < 0 ? (ushort)0 : (ushort)(port.Value + 1);
                return 0;
            }
        }

        public void Init(IOnuRuleCollection rules, IOnuInfo onu, IOnuQueueInfo queueInfo)
        {
            this.rules = rules;
            this.onu = onu;
            this.queueInfo = queueInfo;
            if (onu != null)
                NumUniPorts = onu.NumUserPorts;
            LayoutPortMap();
            UpdateForSelectionChanged();
        }

        /// <summary>
        /// The global flags ticked, as the bits ResumeTraffic 1, StopTraffic 2, EraseRules 4.
        /// </summary>
        public byte GetCurrentFlags()
        {
            byte flags = 0;
            if (chkResume.Checked) flags |= ResumeTrafficFlag;
            if (chkStop.Checked) flags |= StopTrafficFlag;
            if (chkErase.Checked) flags |= EraseRulesFlag;
            return flags;
        }

        public void LayoutPortMap()
        {
            portMap.SuggestedSize = new Size(Math.Max(200, Width - 8), 150);
            portMap.Rules = rules;
            portMap.OnuQueueInfo = queueInfo;
            portMap.Invalidate();
        }

        /// <summary>
        /// Lists the rules of the port picked on the map.
        /// </summary>
        public void UpdateForSelectionChanged()
        {
            int oldIndex = lstRules.SelectedIndex;
            lstRules.BeginUpdate();
            lstRules.Items.Clear();
            foreach (IOnuRule rule in GetSelectedPortRules())
                lstRules.Items.Add(new RuleItem(rule, GetSelectedPortInfo()));
            lstRules.EndUpdate();
            if (lstRules.Items.Count > 0)
                lstRules.SelectedIndex = Math.Max(0, Math.Min(oldIndex, lstRules.Items.Count - 1));
            UpdateRuleEditor();
        }

        /// <summary>
        /// The rules of the selected port; empty when the port has none yet.
        /// </summary>
        public IList<IOnuRule> GetSelectedPortRules()
        {
            IOnuRuleList list;
            if (rules != null && rules.TryGetValue(SelectedPort, out list) && list != null)
                return list;
            return new List<IOnuRule>();
        }

        private IOnuPortInfo GetSelectedPortInfo()
        {
            if (onu == null || onu.Ports == null)
                return null;
            return onu.Ports.FirstOrDefault(p => p.PortNum == SelectedPort) ?? (SelectedPort < onu.Ports.Count ? onu.Ports[SelectedPort] : null);
        }

        private IOnuRule SelectedRule
        {
            get { return lstRules.SelectedItem == null ? null : ((RuleItem)lstRules.SelectedItem).Rule; }
        }

        private void UpdateRuleEditor()
        {
            IOnuRule rule = SelectedRule;
            gridRule.SelectedObject = rule;
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            bool hasRules = rules != null && rules.ContainsKey(SelectedPort);
            int index = lstRules.SelectedIndex;
            btnAdd.Enabled = rules != null && RuleType != null;
            btnRemove.Enabled = hasRules && index >= 0;
            btnUp.Enabled = hasRules && index > 0;
            btnDown.Enabled = hasRules && index >= 0 && index < lstRules.Items.Count - 1;
            btnAddClause.Enabled = SelectedRule != null && ClauseType != null;
            btnRemoveClause.Enabled = SelectedRule != null && SelectedRule.Clauses.Count > 0;
        }

        private void RefreshRuleTexts()
        {
            for (int i = 0; i < lstRules.Items.Count; i++)
                lstRules.Items[i] = lstRules.Items[i];
        }

        private void AddRule()
        {
            if (rules == null || RuleType == null)
                return;
            IOnuRule rule = (IOnuRule)Activator.CreateInstance(RuleType);
            if (!rules.ContainsKey(SelectedPort))
                rules.Add(SelectedPort, new List<IOnuRule>());
            rules[SelectedPort].Add(rule);
            UpdateForSelectionChanged();
            lstRules.SelectedIndex = lstRules.Items.Count - 1;
            portMap.LayoutAndResize();
            portMap.Invalidate();
        }

        private void RemoveRule()
        {
            int index = lstRules.SelectedIndex;
            if (rules == null || index < 0 || !rules.ContainsKey(SelectedPort))
                return;
            rules[SelectedPort].RemoveAt(index);
            UpdateForSelectionChanged();
            portMap.LayoutAndResize();
            portMap.Invalidate();
        }

        private void MoveRule(int offset)
        {
            int index = lstRules.SelectedIndex;
            if (rules == null || index < 0 || !rules.ContainsKey(SelectedPort))
                return;
            IList<IOnuRule> list = rules[SelectedPort];
            int target = index + offset;
            if (target < 0 || target >= list.Count)
                return;
            IOnuRule rule = list[index];
            list.RemoveAt(index);
            list.Insert(target, rule);
            UpdateForSelectionChanged();
            lstRules.SelectedIndex = target;
        }

        private void AddClause()
        {
            IOnuRule rule = SelectedRule;
            if (rule == null || ClauseType == null)
                return;
            rule.Clauses.Add((IOnuRuleClause)Activator.CreateInstance(ClauseType));
            RefreshRuleTexts();
            UpdateRuleEditor();
        }

        private void RemoveClause()
        {
            IOnuRule rule = SelectedRule;
            if (rule == null || rule.Clauses.Count == 0)
                return;
            rule.Clauses.RemoveAt(rule.Clauses.Count - 1);
            RefreshRuleTexts();
            UpdateRuleEditor();
        }

        /// <summary>
        /// A list entry showing a rule as text for its port.
        /// </summary>
        private class RuleItem
        {
            public IOnuRule Rule { get; private set; }
            private readonly IOnuPortInfo port;

            public RuleItem(IOnuRule rule, IOnuPortInfo port)
            {
                Rule = rule;
                this.port = port;
            }

            public override string ToString()
            {
                return port != null ? Rule.ToString(port) : Rule.ToString();
            }
        }
    }
}
