using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Utilities.Editors
{
    /// <summary>
    /// WPF editor for a [Flags] enum value: one check box per single-bit member. NameRequested lets
    /// the owner rename a bit, EnabledStateRequested lets it lock one.
    /// </summary>
    public class BitmapEditor : UserControl
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(object), typeof(BitmapEditor),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValuePropertyChanged));

        private readonly StackPanel panel = new StackPanel();
        private bool updating;

        public event EventHandler ValueChanged;
        public event BitmapEditorNameEventHandler NameRequested;
        public event BitmapEditorEnabledEventHandler EnabledStateRequested;

        public BitmapEditor()
        {
            Content = panel;
        }

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public Orientation Orientation
        {
            get { return panel.Orientation; }
            set { panel.Orientation = value; }
        }

        private static void OnValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BitmapEditor editor = (BitmapEditor)d;
            if (!editor.updating)
                editor.Populate();
            if (editor.ValueChanged != null)
                editor.ValueChanged(editor, EventArgs.Empty);
        }

        private static ulong ToBits(object value)
        {
            if (Enum.GetUnderlyingType(value.GetType()) == typeof(ulong))
                return Convert.ToUInt64(value);
            return unchecked((ulong)Convert.ToInt64(value));
        }

        private void Populate()
        {
            panel.Children.Clear();
            object value = Value;
            if (value == null || !value.GetType().IsEnum)
                return;

            Type type = value.GetType();
            ulong bits = ToBits(value);
            List<ulong> seen = new List<ulong>();
            foreach (object member in Enum.GetValues(type))
            {
                ulong bit = ToBits(member);
                // Only single-bit members get a box; combinations and zero are left out.
                if (bit == 0 || (bit & (bit - 1)) != 0 || seen.Contains(bit))
                    continue;
                seen.Add(bit);

                BitmapEditorNameEventArgs nameArgs = new BitmapEditorNameEventArgs(member, member.ToString());
                if (NameRequested != null)
                    NameRequested(this, nameArgs);
                BitmapEditorEnabledEventArgs enabledArgs = new BitmapEditorEnabledEventArgs(member);
                if (EnabledStateRequested != null)
                    EnabledStateRequested(this, enabledArgs);

                CheckBox box = new CheckBox()
                {
                    Content = nameArgs.Name,
                    Tag = bit,
                    IsChecked = (bits & bit) != 0,
                    IsEnabled = enabledArgs.IsEnabled,
                    Margin = new Thickness(2),
                };
                box.Checked += (s, e) => SetBit((ulong)((CheckBox)s).Tag, true);
                box.Unchecked += (s, e) => SetBit((ulong)((CheckBox)s).Tag, false);
                panel.Children.Add(box);
            }
        }

        private void SetBit(ulong bit, bool set)
        {
            object value = Value;
            if (value == null)
                return;
            ulong bits = ToBits(value);
            bits = set ? bits | bit : bits & ~bit;
            updating = true;
            try
            {
                Value = Enum.ToObject(value.GetType(), bits);
            }
            finally
            {
                updating = false;
            }
        }
    }
}
