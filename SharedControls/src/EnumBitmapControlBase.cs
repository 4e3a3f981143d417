using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SharedControls
{
    public delegate void EnumBitmapNameEventHandler(object sender, EnumBitmapNameEventArgs e);
    public delegate void EnumBitmapEnableEventHandler(object sender, EnumBitmapEnableEventArgs e);
    public delegate void EnumBitmapNameEventHandler<TEnum>(object sender, EnumBitmapNameEventArgs<TEnum> e);
    public delegate void EnumBitmapEnableEventHandler<TEnum>(object sender, EnumBitmapEnableEventArgs<TEnum> e);

    /// <summary>
    /// Edits a [Flags] enum value with one check box per single-bit member of EnumType. Populate
    /// builds the boxes; the names come from NameRequested and whether each box may be changed from
    /// EnabledStateRequested, asked again after every change of the value.
    /// </summary>
    public class EnumBitmapControl : UserControl
    {
        private readonly FlowLayoutPanel panel;
        private readonly List<CheckBox> boxes = new List<CheckBox>();
        private Type enumType;
        private object value;
        private int updating;

        [Category("Action"), Description("Called whenever the value changes.")]
        public event EventHandler ValueChanged;

        [Category("Action"), Description("Called for each bit to get its display name.")]
        public event EnumBitmapNameEventHandler NameRequested;

        [Category("Action"), Description("Called for each bit to know whether it may be changed.")]
        public event EnumBitmapEnableEventHandler EnabledStateRequested;

        public EnumBitmapControl()
        {
            panel = new FlowLayoutPanel()
            {
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = true,
                AutoScroll = true,
            };
            Controls.Add(panel);
        }

        /// <summary>
        /// The [Flags] enum edited. Changing it resets the value to zero; Populate shows the new
        /// bits.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Type EnumType
        {
            get { return enumType; }
            set
            {
                enumType = value;
                this.value = value == null ? null : Enum.ToObject(value, 0);
                ClearBoxes();
            }
        }

        /// <summary>
        /// Order of the boxes; null keeps the order of the bit values.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Comparison<object> CustomSortComparison { get; set; }

        /// <summary>
        /// The edited value, of type EnumType. ValueChanged is raised when it changes.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object Value
        {
            get { return value; }
            set
            {
                object newValue = (value == null || enumType == null) ? value : Enum.ToObject(enumType, ToBits(value));
                bool changed = !object.Equals(this.value, newValue);
                this.value = newValue;
                UpdateBoxes();
                if (changed)
                    OnValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Builds one check box per single-bit member of EnumType.
        /// </summary>
        public void Populate()
        {
            ClearBoxes();
            if (enumType == null)
                return;

            List<object> members = new List<object>();
            List<ulong> seen = new List<ulong>();
            foreach (object member in Enum.GetValues(enumType))
            {
                ulong bit = ToBits(member);
                if (bit == 0 || (bit & (bit - 1)) != 0 || seen.Contains(bit))
                    continue;
                seen.Add(bit);
                members.Add(member);
            }
            if (CustomSortComparison != null)
                members.Sort(CustomSortComparison);

            panel.SuspendLayout();
            foreach (object member in members)
            {
                EnumBitmapNameEventArgs nameArgs = new EnumBitmapNameEventArgs(member);
                OnNameRequested(nameArgs);
                CheckBox box = new CheckBox()
                {
                    Text = nameArgs.DisplayName,
                    Tag = member,
                    AutoSize = true,
                };
                box.CheckedChanged += BoxCheckedChanged;
                boxes.Add(box);
                panel.Controls.Add(box);
            }
            panel.ResumeLayout();
            UpdateBoxes();
        }

        /// <summary>
        /// Populate; with autoSize the control then takes the size that shows every box in one
        /// column (as in a drop-down).
        /// </summary>
        public void Populate(bool autoSize)
        {
            Populate();
            if (!autoSize)
                return;
            int width = 0, height = 0;
            foreach (CheckBox box in boxes)
            {
                Size size = box.GetPreferredSize(Size.Empty);
                width = Math.Max(width, size.Width + box.Margin.Horizontal);
                height += size.Height + box.Margin.Vertical;
            }
            Size = new Size(width + 4, height + 4);
        }

        protected virtual void OnNameRequested(EnumBitmapNameEventArgs e)
        {
            if (NameRequested != null)
                NameRequested(this, e);
        }

        protected virtual void OnEnabledStateRequested(EnumBitmapEnableEventArgs e)
        {
            if (EnabledStateRequested != null)
                EnabledStateRequested(this, e);
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        internal static ulong ToBits(object value)
        {
            Type type = value.GetType();
            if ((type.IsEnum ? Enum.GetUnderlyingType(type) : type) == typeof(ulong))
                return Convert.ToUInt64(value);
            return unchecked((ulong)Convert.ToInt64(value));
        }

        private void ClearBoxes()
        {
            foreach (CheckBox box in boxes)
            {
                box.CheckedChanged -= BoxCheckedChanged;
                box.Dispose();
            }
            boxes.Clear();
            panel.Controls.Clear();
        }

        private void UpdateBoxes()
        {
            if (value == null)
                return;
            updating++;
            try
            {
                ulong bits = ToBits(value);
                foreach (CheckBox box in boxes)
                {
                    box.Checked = (bits & ToBits(box.Tag)) != 0;
                    EnumBitmapEnableEventArgs enableArgs = new EnumBitmapEnableEventArgs(box.Tag, value);
                    OnEnabledStateRequested(enableArgs);
                    box.Enabled = enableArgs.ShouldEnable;
                }
            }
            finally
            {
                updating--;
            }
        }

        private void BoxCheckedChanged(object sender, EventArgs e)
        {
            if (updating > 0 || value == null)
                return;
            CheckBox box = (CheckBox)sender;
            ulong bits = ToBits(value);
            ulong bit = ToBits(box.Tag);
            Value = Enum.ToObject(enumType, box.Checked ? bits | bit : bits & ~bit);
        }
    }
}
