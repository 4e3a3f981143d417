/*
 * Edits a non-flags enum message field through a resizable drop-down list of the entries' long
 * names. The enum descriptor is looked up once at construction. MessageEditorMethods uses it to
 * convert both ways between names and values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Ixnedex.Host.MessageFramework;
using SharedControls.MessageEditor.Fields;

namespace SharedControls.MessageEditor.Fields
{
    public class NonFlagsEnumEditor : MessageFieldEditor
    {
        private readonly IEnumDescriptor descriptor;

        public NonFlagsEnumEditor(MessageEditorInfo info, IFieldDescriptor field, int listIndex)
            : base(info, field, listIndex)
        {
            // The descriptor is null when the field's type descriptor is not an IEnumDescriptor,
            // and CanEditType then reports false.
            descriptor = Info.Management.GetCustomTypeDescriptor(Type) as IEnumDescriptor;
        }

        public override bool CanEditType
        {
            get
            {
                return descriptor != null && !descriptor.IsFlags;
            }
        }

        public override EditorControl EditorControlType
        {
            get
            {
                return EditorControl.ResizableDropDown;
            }
        }

        public override object ConvertFromString(string str)
        {
            try
            {
                return MessageEditorMethods.ParseEnumName(str, descriptor);
            }
            catch
            {
                // Any parse failure yields null instead of throwing.
                return null;
            }
        }

        public override string ConvertToString(object obj)
        {
            return MessageEditorMethods.GetEnumName(obj, descriptor);
        }

        public override object PerformEdit(
            object originalValue, Action<Control> showDropDown, MethodInvoker closeDropDown)
        {
            var entries = new List<IEnumEntryDescriptor>(descriptor.GetEntries());
            var listBox = new ListBox();
            listBox.BorderStyle = BorderStyle.None;
            listBox.IntegralHeight = false;

            foreach (var entry in entries)
                listBox.Items.Add(entry.LongName);

            // Preselects the entry whose long name matches the current value's name; with no match
            // nothing is selected.
            var selIdx = entries.FindIndex(entry =>
                entry.LongName == MessageEditorMethods.GetEnumName(originalValue, descriptor));
            if (selIdx >= 0)
                listBox.SelectedIndex = selIdx;
            // A click on an item closes the drop-down, so one click both picks and commits.
            listBox.Click += (sender, e) => closeDropDown();

            showDropDown(listBox);

            // The selection is read only after showDropDown returns.
            var sel = listBox.SelectedIndex;
            // With no selection (index -1), the original value is kept.
            return sel >= 0 ? entries[sel].Value : originalValue;
        }
    }
}
