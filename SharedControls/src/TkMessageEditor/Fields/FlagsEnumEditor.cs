/*
 * Edits [Flags] enum fields with a resizable drop-down of per-flag choices, and accepts typed text
 * through Enum.Parse. A parse failure returns null.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace SharedControls.TkMessageEditor.Fields
{
    public class FlagsEnumEditor : TkMessageEditorField
    {
        public FlagsEnumEditor(TkMessageEditorInfo info, FieldInfo field, int listIndex, bool? forceReadOnly)
            : base(info, field, listIndex, forceReadOnly) { }

        public override bool CanEditType
        {
            // Both conditions must hold, so a plain enum without FlagsAttribute fails this check.
            get { return Type.IsEnum && Type.GetCustomAttributes(typeof(FlagsAttribute), false).Length > 0; }
        }

        public override EditorControl EditorControlType
        {
            get { return EditorControl.ResizableDropDown; }
        }

        public override object ConvertFromString(string str)
        {
            try
            {
                // Enum.Parse accepts comma-separated names such as "A, B" or a numeric string. Any
                // exception becomes null, which the type converter reports as a format error.
                return Enum.Parse(Type, str);
            }
            catch
            {
                return null;
            }
        }

        public override object PerformEdit(object originalValue, Action<Control> showDropDown, MethodInvoker closeDropDown)
        {
            var control = new EnumBitmapControl {EnumType = Type};
            control.Populate(true);
            control.Value = originalValue;
            showDropDown(control.GetPaddedControl());
            // The value is read once showDropDown returns, so the result is whatever selection the
            // control holds at that point.
            return control.Value;
        }
    }
}
