/*
 * Edits flag enums of a message field with a drop-down of bit checkboxes. The enum descriptor is
 * looked up once, in the constructor. Conversion to and from text goes through
 * MessageEditorMethods, and the same descriptor names the bits in the control.
 */
using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using System.Windows.Forms;

namespace SharedControls.MessageEditor.Fields
{
    public class FlagsEnumEditor : MessageFieldEditor
    {
        IEnumDescriptor descriptor;

        public FlagsEnumEditor(MessageEditorInfo info, IFieldDescriptor field, int listIndex)
            : base(info, field, listIndex)
        {
            // This is null when the field type has no enum descriptor. CanEditType then reports
            // false, so the other members are not meant to be reached.
            descriptor = Info.Management.GetCustomTypeDescriptor(Type) as IEnumDescriptor;
        }

        public override bool CanEditType
        {
            get { return descriptor != null && descriptor.IsFlags; }
        }

        public override EditorControl EditorControlType
        {
            get { return EditorControl.ResizableDropDown; }
        }

        public override object ConvertFromString(string str)
        {
            try
            {
                return MessageEditorMethods.ParseEnumName(str, descriptor);
            }
            catch
            {
                // Text that cannot be parsed yields null rather than an exception.
                return null;
            }
        }

        public override string ConvertToString(object obj)
        {
            return MessageEditorMethods.GetEnumName(obj, descriptor);
        }

        public override object PerformEdit(object originalValue, Action<Control> showDropDown, MethodInvoker closeDropDown)
        {
            EnumBitmapControl control = new EnumBitmapControl();
            control.EnumType = Type;
            control.NameRequested += control_NameRequested;
            // The control is populated before Value is set, so the value can mark bits that
            // already exist.
            control.Populate(true);
            control.Value = originalValue;
            showDropDown(MessageEditorMethods.GetPaddedControl(control));
            // Value is read after showDropDown returns. With the editor service's DropDownControl
            // that is after the drop-down has closed, so it holds the user's choice.
            return control.Value;
        }

        void control_NameRequested(object sender, EnumBitmapNameEventArgs e)
        {
            e.DisplayName = MessageEditorMethods.GetEnumName(e.TargetValue, descriptor);
        }
    }
}
