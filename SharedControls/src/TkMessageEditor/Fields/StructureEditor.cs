/*
 * A property-grid field editor for class-typed message fields whose type may be one of several
 * classified subtypes. When the declared type has classified subtypes, the field shows a combo box
 * listing them; choosing one replaces the value with a new default instance of that type. Once the
 * value's runtime type has no further classified subtypes, its shown fields are exposed as
 * sub-properties. Each sub-property gets its own editor info, with its masks narrowed by the
 * parent field's pack attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoPacker;
using System.Reflection;
using Utilities;
using System.Windows.Forms;

namespace SharedControls.TkMessageEditor.Fields
{
    public class StructureEditor : TkMessageEditorField
    {
        /// <summary>
        /// Computed once from the declared field type in the constructor. An empty array means the
        /// field offers no type choice.
        /// </summary>
        Type[] classifiedTypes;

        public StructureEditor(TkMessageEditorInfo info, FieldInfo field, int listIndex, bool? forceReadOnly)
            : base(info, field, listIndex, forceReadOnly)
        {
            classifiedTypes = TkMessageEditorMethods.GetClassifiedTypes(Type).ToArray();
        }

        public override bool CanEditType
        {
            get { return Type.IsClass; }
        }

        public override byte Priority
        {
            get { return 255; }
        }

        public override bool HasInvalidState
        {
            // True when the declared type has classified subtypes, so a value of the base type may
            // still need a more specific type chosen.
            get { return classifiedTypes.Length > 0; }
        }

        public override bool SupportsSubProperties
        {
            get
            {
                return true;
            }
        }

        public override SharedControls.TkMessageEditor.TkMessageEditorField.EditorControl EditorControlType
        {
            get { return classifiedTypes.Length > 0 ? EditorControl.ComboBox : EditorControl.None; }
        }

        /// <summary>
        /// Matches by simple type name, and the first match wins. An unknown name gives null, and a
        /// match gives a fresh instance built with the parameterless constructor.
        /// </summary>
        public override object ConvertFromString(string str)
        {
            foreach (Type oneType in classifiedTypes)
            {
                if (oneType.Name == str)
                    return Activator.CreateInstance(oneType);
            }
            return null;
        }

        public override string ConvertToString(object obj)
        {
            return obj.GetType().Name;
        }

        /// <summary>
        /// Checks the runtime type, not the declared one, so a value already switched to a leaf
        /// subtype counts as valid.
        /// </summary>
        public override bool IsInvalid(object currentValue)
        {
            return TkMessageEditorMethods.GetClassifiedTypes(currentValue.GetType()).Count > 0;
        }

        public override IEnumerable<System.ComponentModel.PropertyDescriptor> GetSubProperties(object currentValue)
        {
            // Sub-fields are withheld while the value's runtime type still has classified
            // subtypes; a concrete type must be picked first.
            if (TkMessageEditorMethods.GetClassifiedTypes(currentValue.GetType()).Count > 0)
                return null;
            List<System.ComponentModel.PropertyDescriptor> ret = new List<System.ComponentModel.PropertyDescriptor>();

            bool? subFieldsForceReadOnly = this.ForceReadOnly;
            // Read-only passes down to children only when nothing is already forced, this is not a
            // list element (ListIndex < 0), and the parent field itself is not editable.
            if (subFieldsForceReadOnly == null && ListIndex < 0 && !TkMessageEditorMethods.FieldShouldBeEditable(Info, Field))
                subFieldsForceReadOnly = true;
            foreach (FieldInfo fi in TkMessageEditorMethods.GetAllShownFields(Info, currentValue.GetType()))
            {
                // Comes from the parent field, not from fi, so every child's masks are narrowed by
                // the same parent attributes.
                PackAttributes mask = TkMessageEditorMethods.GetPackAttributes(Field);
                TkMessageEditorInfo newInfo = new TkMessageEditorInfo()
                {
                    MessageType = Info.MessageType,
                    MessageInstance = Info.MessageInstance,
                    MessageHeader = Info.MessageHeader,
                    OltMacGetter = Info.OltMacGetter,
                    OnuMacGetter = Info.OnuMacGetter,
                    LinkMacGetter = Info.LinkMacGetter,
                    ShownFieldsMask = Info.ShownFieldsMask & mask,
                    EditableFieldsMask = Info.EditableFieldsMask & mask
                };
                ret.Add(new TkMessagePropertyDescriptor(newInfo, fi, -1, subFieldsForceReadOnly));
            }
            return ret;
        }

        public override object PerformEdit(object originalValue, Action<Control> showDropDown, MethodInvoker closeDropDown)
        {
			ListBox lb = new ListBox 
            { 
                BorderStyle = BorderStyle.None,
                IntegralHeight = false
            };
            foreach (Type t in classifiedTypes)
                lb.Items.Add(t.Name);
            // This is -1 when the current runtime type is not in the list, and then nothing is
            // preselected.
            int origIndex = Array.IndexOf(classifiedTypes, originalValue.GetType());
            if (origIndex >= 0)
                lb.SelectedIndex = origIndex;
            lb.Click += (sender, e) => closeDropDown();

            showDropDown(lb);

            // Read only after showDropDown returns. An unchanged index keeps the original object
            // and its data, while a changed index discards it for a new default instance.
            var newIndex = lb.SelectedIndex;
            if( newIndex != origIndex )
            {
                Type t = classifiedTypes[newIndex];
                return Activator.CreateInstance(t);
            }
            return originalValue;
        }
    }
}
