using System;
using System.Windows.Forms;
using Utilities;

namespace PersonalityEditor
{
    /// <summary>
    /// The scrolling panel under the tree that holds the TkField* editors: one value editor per
    /// field in user/expert mode, or the definition editors of one node in author mode. Edits go
    /// straight into the nodes. With ContentsEnabled false every editor is read-only.
    /// </summary>
    public class TkFieldContainer : UserControl
    {
        private const int Spacing = 2;

        private static readonly string[] SelectorNames =
            { "Raw", "Number", "Signed Number", "Dropdown", "Checkbox", "List", "Raw Extended (ASCII)", "Floating Point", "Link" };
        private static readonly Type[] SelectorTypes =
            { typeof(SelectorRaw), typeof(SelectorNumber), typeof(SelectorSignedNumber), typeof(SelectorDropdown), typeof(SelectorCheckbox),
              typeof(SelectorList), typeof(SelectorRawExtended), typeof(SelectorFloatingPoint), typeof(SelectorLink) };

        private bool contentsEnabled = true;
        private int nextTop;

        /// <summary>
        /// Raised when the editor of a field gets the focus.
        /// </summary>
        public event TkFieldContainerSelectHandler SelectControl;

        public TkFieldContainer()
        {
            AutoScroll = true;
        }

        public bool ContentsEnabled
        {
            get { return contentsEnabled; }
            set { contentsEnabled = value; }
        }

        public void ClearControls()
        {
            while (Controls.Count > 0)
            {
                Control c = Controls[0];
                Controls.RemoveAt(0);
                c.Dispose();
            }
            AutoScrollPosition = new System.Drawing.Point(0, 0);
            nextTop = 0;
        }

        /// <summary>
        /// Adds the value editor of a field.
        /// </summary>
        public void AddContainedControl(PersNodeField field)
        {
            AddControl(CreateValueEditor(field, false), field);
        }

        /// <summary>
        /// Adds a button that sets every field shown back to its default value.
        /// </summary>
        public void AddRevertButton()
        {
            TkFieldButton button = new TkFieldButton("Revert to Defaults");
            button.ButtonClicked += delegate
            {
                foreach (Control c in Controls)
                {
                    PersNodeField field = c.Tag as PersNodeField;
                    if (field != null)
                        field.Value = GenFunctions.Clone(field.Default);
                }
                RebuildValueEditors();
            };
            button.Enabled = contentsEnabled;
            AddControl(button, null);
        }

        /// <summary>
        /// Adds the editors of the definition of the node in treeNode.Tag (a PersNode).
        /// </summary>
        public void AddAuthorControls(TreeNode treeNode)
        {
            PersNode node = treeNode.Tag as PersNode;
            if (node == null)
                return;
            int width = FormPrimary.LABEL_WIDTH;

            TkFieldString shortName = new TkFieldString("Short Name", width);
            shortName.Value = node.ShortName;
            shortName.ValueChanged += c => node.ShortName = shortName.Value;
            AddControl(shortName, null);

            TkFieldCheckbox expert = new TkFieldCheckbox("Expert Only", width);
            expert.Value = node.Expert ? 1UL : 0UL;
            expert.ValueChanged += c => { node.Expert = expert.Value != 0; GenFunctions.UpdateTreeNodeIcon(treeNode); };
            AddControl(expert, null);

            PersNodeStruct structNode = node as PersNodeStruct;
            if (structNode != null)
            {
                TkFieldCheckbox show = new TkFieldCheckbox("Show Members", width);
                show.Value = structNode.ShowMembers ? 1UL : 0UL;
                show.ValueChanged += c => structNode.ShowMembers = show.Value != 0;
                AddControl(show, null);
                return;
            }

            PersNodeField field = (PersNodeField)node;
            if (field.LinkedNode == null)
            {
                TkFieldNumber bits = new TkFieldNumber("Bits", width, 1, 64, 1, false, false);
                bits.Value = (ulong)field.NumBits;
                bits.ValueChanged += c => field.NumBits = (int)bits.Value;
                AddControl(bits, null);
            }

            TkFieldDropdown selectorType = new TkFieldDropdown("Selector", width, SelectorNames, IndexValues(SelectorNames.Length));
            selectorType.Value = (ulong)Math.Max(0, Array.IndexOf(SelectorTypes, field.Selector.GetType()));
            selectorType.ValueChanged += delegate
            {
                if (!selectorType.HasValue || SelectorTypes[selectorType.Value] == field.Selector.GetType())
                    return;
                field.Selector = (Selector)Activator.CreateInstance(SelectorTypes[selectorType.Value]);
                Rebuild(treeNode);
            };
            AddControl(selectorType, null);

            AddSelectorControls(field, treeNode, width);

            TkFieldSeparator separator = new TkFieldSeparator("Default Value", "");
            AddControl(separator, null);
            AddControl(CreateValueEditor(field, true), field);
        }

        private void AddSelectorControls(PersNodeField field, TreeNode treeNode, int width)
        {
            Selector sel = field.Selector;
            if (sel is SelectorNumber)
            {
                SelectorNumber number = (SelectorNumber)sel;
                ulong max = util.MaxValueForBits(field.NumBits);
                AddNumber("Minimum", width, max, number.Min, v => number.Min = v);
                AddNumber("Maximum", width, max, number.Max, v => number.Max = v);
                AddNumber("Increment", width, max, number.Increment, v => number.Increment = v);
                AddCheckbox("Hexadecimal", width, number.Hexadecimal, v => number.Hexadecimal = v);
            }
            else if (sel is SelectorSignedNumber)
            {
                SelectorSignedNumber number = (SelectorSignedNumber)sel;
                AddSigned("Minimum", width, number.Min, v => number.Min = v);
                AddSigned("Maximum", width, number.Max, v => number.Max = v);
                AddSigned("Increment", width, number.Increment, v => number.Increment = v);
            }
            else if (sel is SelectorDropdown)
            {
                SelectorDropdown dropdown = (SelectorDropdown)sel;
                TkFieldPairs pairs = new TkFieldPairs("Options", width, dropdown.Options, dropdown.Values);
                pairs.ValueChanged += delegate
                {
                    try
                    {
                        ulong[] values = pairs.Values;
                        dropdown.Options = pairs.Options;
                        dropdown.Values = values;
                    }
                    catch (FormatException)
                    {
                        // An empty or half-typed value box: keep the last complete list.
                    }
                };
                AddControl(pairs, null);
            }
            else if (sel is SelectorCheckbox)
            {
                SelectorCheckbox checkbox = (SelectorCheckbox)sel;
                ulong max = util.MaxValueForBits(field.NumBits);
                AddNumber("On Value", width, max, checkbox.OnValue, v => checkbox.OnValue = v);
                AddNumber("Off Value", width, max, checkbox.OffValue, v => checkbox.OffValue = v);
            }
            else if (sel is SelectorList || sel is SelectorRawExtended)
            {
                if (sel is SelectorList)
                {
                    SelectorList list = (SelectorList)sel;
                    AddCheckbox("Hexadecimal", width, list.Hex, v => { list.Hex = v; Rebuild(treeNode); });
                }
                if (field.LinkedNode == null)
                {
                    AddNumber("Number of Values", width, 0xFFFF, (ulong)field.Value.Length, v =>
                    {
                        field.Value = Resize(field.Value, (int)v);
                        field.Default = Resize(field.Default, (int)v);
                        Rebuild(treeNode);
                    });
                }
            }
            else if (sel is SelectorLink)
            {
                SelectorLink link = (SelectorLink)sel;
                TkFieldTreeLink path = new TkFieldTreeLink("Linked Field", width, field.Tree, link.Path);
                path.ValueChanged += c => { link.Path = path.Value; Rebuild(treeNode); };
                AddControl(path, null);
            }
        }

        private void AddNumber(string label, int width, ulong max, ulong value, Action<ulong> set)
        {
            TkFieldNumber number = new TkFieldNumber(label, width, 0, max, 1, true, false);
            number.Value = value;
            number.ValueChanged += c => set(number.Value);
            AddControl(number, null);
        }

        private void AddSigned(string label, int width, long value, Action<long> set)
        {
            TkFieldNumber number = new TkFieldNumber(label, width, unchecked((ulong)long.MinValue), long.MaxValue, 1, false, true);
            number.Value = unchecked((ulong)value);
            number.ValueChanged += c => set(unchecked((long)number.Value));
            AddControl(number, null);
        }

        private void AddCheckbox(string label, int width, bool value, Action<bool> set)
        {
            TkFieldCheckbox box = new TkFieldCheckbox(label, width);
            box.Value = value ? 1UL : 0UL;
            box.ValueChanged += c => set(box.Value != 0);
            AddControl(box, null);
        }

        /// <summary>
        /// The editor matching the field's selector (or its linked field's), writing into the
        /// field's value, or its default when editDefault.
        /// </summary>
        private Control CreateValueEditor(PersNodeField field, bool editDefault)
        {
            int width = FormPrimary.LABEL_WIDTH;
            Selector sel = field.LinkedNode != null ? field.LinkedNode.Selector : field.Selector;
            Action<ulong[]> set = v => { if (editDefault) field.Default = v; else field.Value = v; };
            ulong[] current = editDefault ? field.Default : field.Value;

            if (sel is SelectorNumber || sel is SelectorSignedNumber)
            {
                TkFieldNumber number = new TkFieldNumber(field, width, editDefault);
                number.ValueChanged += c => set(new[] { number.Value });
                number.ReadOnly = !contentsEnabled;
                return number;
            }
            if (sel is SelectorDropdown)
            {
                TkFieldDropdown dropdown = new TkFieldDropdown(field, width, editDefault);
                dropdown.ValueChanged += c => { if (dropdown.HasValue) set(new[] { dropdown.Value }); };
                dropdown.ReadOnly = !contentsEnabled;
                return dropdown;
            }
            if (sel is SelectorCheckbox)
            {
                TkFieldCheckbox checkbox = new TkFieldCheckbox(field, width, editDefault);
                checkbox.ValueChanged += c => set(new[] { checkbox.Value });
                checkbox.ReadOnly = !contentsEnabled;
                return checkbox;
            }
            if (sel is SelectorList)
            {
                TkFieldList list = new TkFieldList(field, width, editDefault);
                list.ValueChanged += delegate
                {
                    try
                    {
                        set(list.Value);
                    }
                    catch (FormatException)
                    {
                        // An emptied box: the field keeps its last complete value.
                    }
                };
                list.ReadOnly = !contentsEnabled;
                return list;
            }
            if (sel is SelectorRawExtended)
            {
                TkFieldHexAscii hexAscii = new TkFieldHexAscii(field, width, editDefault);
                hexAscii.ValueChanged += c => set(hexAscii.Value);
                hexAscii.ReadOnly = !contentsEnabled;
                return hexAscii;
            }
            if (sel is SelectorFloatingPoint)
            {
                TkFieldFloatingPoint floating = new TkFieldFloatingPoint(field, width, editDefault);
                floating.ValueChanged += c => set(new[] { floating.ValueAsUlong });
                floating.ReadOnly = !contentsEnabled;
                return floating;
            }

            // Raw, OnuAppendix, an unresolved link: the bare number in hex.
            SelectorOnuAppendix appendix = sel as SelectorOnuAppendix;
            TkFieldNumber raw = appendix != null
                ? new TkFieldNumber(field.Name, width, appendix.Min, appendix.Max, appendix.Increment, appendix.Hexadecimal, false)
                : new TkFieldNumber(field.Name, width, 0, util.MaxValueForBits(field.NumBits), 1, true, false);
            raw.Tag = field;
            raw.Value = current.Length > 0 ? current[0] : 0;
            raw.ValueChanged += c => set(new[] { raw.Value });
            raw.ReadOnly = !contentsEnabled;
            return raw;
        }

        private void AddControl(Control control, PersNodeField field)
        {
            control.Left = 0;
            control.Top = nextTop + AutoScrollPosition.Y;
            control.Width = ClientSize.Width;
            control.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            if (field != null)
            {
                control.Tag = field;
                control.Enter += delegate
                {
                    TkFieldContainerSelectHandler handler = SelectControl;
                    if (handler != null)
                        handler(this, field);
                };
            }
            else if (!contentsEnabled)
            {
                control.Enabled = false;
            }
            Controls.Add(control);
            nextTop += control.Height + Spacing;
        }

        /// <summary>
        /// Rebuilds the value editors after the fields changed underneath them (revert).
        /// </summary>
        private void RebuildValueEditors()
        {
            Control[] old = new Control[Controls.Count];
            Controls.CopyTo(old, 0);
            GenFunctions.Freeze(this);
            ClearControlsKeeping(old);
            foreach (Control c in old)
            {
                PersNodeField field = c.Tag as PersNodeField;
                if (field != null)
                    AddContainedControl(field);
                else
                    AddControl(c, null);
            }
            GenFunctions.Thaw(this);
        }

        private void ClearControlsKeeping(Control[] keep)
        {
            foreach (Control c in keep)
            {
                Controls.Remove(c);
                if (c.Tag is PersNodeField)
                    c.Dispose();
            }
            nextTop = 0;
        }

        /// <summary>
        /// Rebuilds the author editors once the current event is over (the control raising it is
        /// among those replaced).
        /// </summary>
        private void Rebuild(TreeNode treeNode)
        {
            MethodInvoker rebuild = delegate
            {
                GenFunctions.Freeze(this);
                ClearControls();
                AddAuthorControls(treeNode);
                GenFunctions.Thaw(this);
            };
            if (IsHandleCreated)
                BeginInvoke(rebuild);
            else
                rebuild();
        }

        private static ulong[] IndexValues(int count)
        {
            ulong[] values = new ulong[count];
            for (int i = 0; i < count; i++)
                values[i] = (ulong)i;
            return values;
        }

        private static ulong[] Resize(ulong[] values, int length)
        {
            ulong[] resized = new ulong[length];
            Array.Copy(values, resized, Math.Min(length, values.Length));
            return resized;
        }
    }
}
