using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Utilities;

namespace SharedControls.TkMessageEditor
{
    /// <summary>
    /// Shows one field of a Tk message (or one element of a list field) in a property grid,
    /// through the TkMessageEditorField that edits its type.
    /// </summary>
    public class TkMessagePropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// The editor type chosen per value type; a cached null means no editor exists.
        /// </summary>
        private static Dictionary<Type, Type> valTypeToEditor = new Dictionary<Type, Type>();

        public TkMessageEditorInfo Info { get; private set; }
        public FieldInfo Field { get; private set; }
        public int ListIndex { get; private set; }
        public bool? ForceReadOnly { get; private set; }

        private readonly TkMessageEditorField editor;

        /// <param name="listIndex">-1 for the field itself, else the element of the list field.</param>
        /// <param name="forceReadOnly">true or false overrides the field's own editability.</param>
        public TkMessagePropertyDescriptor(TkMessageEditorInfo info, FieldInfo field, int listIndex, bool? forceReadOnly)
            : base(listIndex < 0 ? field.Name : field.Name + "[" + listIndex + "]", new Attribute[0])
        {
            Info = info;
            Field = field;
            ListIndex = listIndex;
            ForceReadOnly = forceReadOnly;
            editor = FindEditor();
        }

        /// <summary>
        /// Of the editors that can edit the type, the one with the lowest Priority value wins.
        /// </summary>
        private TkMessageEditorField FindEditor()
        {
            Type valType = PropertyType;
            Type bestEditor;
            lock (valTypeToEditor)
            {
                if (!valTypeToEditor.TryGetValue(valType, out bestEditor))
                {
                    byte bestPriority = 0xFF;
                    foreach (Type t in LoadableTypes.Get(typeof(TkMessageEditorField).Assembly))
                    {
                        if (!t.IsSubclassOf(typeof(TkMessageEditorField)) || t.IsAbstract)
                            continue;
                        var ed = (TkMessageEditorField)Activator.CreateInstance(t, Info, Field, ListIndex, ForceReadOnly);
                        if (ed.CanEditType && (bestEditor == null || ed.Priority < bestPriority))
                        {
                            bestEditor = t;
                            bestPriority = ed.Priority;
                        }
                    }
                    valTypeToEditor[valType] = bestEditor;
                }
            }
            if (bestEditor == null)
                return null;
            return (TkMessageEditorField)Activator.CreateInstance(bestEditor, Info, Field, ListIndex, ForceReadOnly);
        }

        public override Type ComponentType
        {
            get { return typeof(object); }
        }

        public override Type PropertyType
        {
            get { return ListIndex < 0 ? Field.FieldType : Field.FieldType.GetGenericArguments()[0]; }
        }

        public override bool IsReadOnly
        {
            get
            {
                if (ForceReadOnly.HasValue)
                    return ForceReadOnly.Value;
                return !TkMessageEditorMethods.FieldShouldBeEditable(Info, Field);
            }
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override void ResetValue(object component)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// For a list element the component is the list itself.
        /// </summary>
        public override object GetValue(object component)
        {
            component = GetOwner(component);
            if (ListIndex >= 0)
                return TkMessageEditorMethods.GetListItem(component, ListIndex);
            return Field.GetValue(component);
        }

        public override void SetValue(object component, object value)
        {
            component = GetOwner(component);
            if (ListIndex >= 0)
                TkMessageEditorMethods.SetListItem(component, ListIndex, value);
            else
                Field.SetValue(component, value);
            OnValueChanged(component, EventArgs.Empty);
        }

        /// <summary>
        /// Mono's property grid asks the type descriptor for the owner only once, with the first
        /// property (a header one), and hands that owner to every top-level property; this gives a
        /// field the owner .NET would pass, the message.
        /// </summary>
        private object GetOwner(object component)
        {
            if (component is TkMessageTypeDescriptor || (component != null && ReferenceEquals(component, Info.MessageHeader)))
                return Info.MessageInstance;
            return component;
        }

        public override bool ShouldSerializeValue(object component)
        {
            return editor != null && editor.EditorControlType != TkMessageEditorField.EditorControl.None;
        }

        public override TypeConverter Converter
        {
            get
            {
                if (editor != null)
                    return new TkMessageTypeConverter(editor);
                return base.Converter;
            }
        }

        public override object GetEditor(Type editorBaseType)
        {
            if (editorBaseType == typeof(UITypeEditor) && editor != null)
                return new TkMessageUITypeEditor(editor);
            return base.GetEditor(editorBaseType);
        }

        public override string DisplayName
        {
            get
            {
                // Field names are lower camel case ("keyExchangeTimeout" shows as "Key Exchange Timeout").
                string name = util.SpaceOnCapsAndCapAcros(Field.Name);
                if (name.Length > 0)
                    name = char.ToUpperInvariant(name[0]) + name.Substring(1);
                if (ListIndex >= 0)
                    name += " [" + ListIndex + "]";
                return name;
            }
        }

        public override string Description
        {
            get
            {
                string comment = TkMessageEditorMethods.GetFieldComment(Field);
                string type = "Type: " + PropertyType.GetPrettyTypeName();
                return comment == null ? type : type + Environment.NewLine + comment;
            }
        }

        /// <summary>
        /// Opens the field editor's drop-down or dialog from the property grid.
        /// </summary>
        private class TkMessageUITypeEditor : UITypeEditor
        {
            private readonly TkMessageEditorField fieldEditor;

            public TkMessageUITypeEditor(TkMessageEditorField fieldEditor)
            {
                this.fieldEditor = fieldEditor;
            }

            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                switch (fieldEditor.EditorControlType)
                {
                    case TkMessageEditorField.EditorControl.ModalDialog:
                        return UITypeEditorEditStyle.Modal;
                    case TkMessageEditorField.EditorControl.FixedDropDown:
                    case TkMessageEditorField.EditorControl.ResizableDropDown:
                    case TkMessageEditorField.EditorControl.ComboBox:
                        return UITypeEditorEditStyle.DropDown;
                    default:
                        return UITypeEditorEditStyle.None;
                }
            }

            public override bool IsDropDownResizable
            {
                get { return fieldEditor.EditorControlType == TkMessageEditorField.EditorControl.ResizableDropDown; }
            }

            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                switch (fieldEditor.EditorControlType)
                {
                    case TkMessageEditorField.EditorControl.ModalDialog:
                        return fieldEditor.PerformEdit(value, f => edSvc.ShowDialog(f));
                    case TkMessageEditorField.EditorControl.FixedDropDown:
                    case TkMessageEditorField.EditorControl.ResizableDropDown:
                    case TkMessageEditorField.EditorControl.ComboBox:
                        return fieldEditor.PerformEdit(value, c => edSvc.DropDownControl(c), edSvc.CloseDropDown);
                    default:
                        return value;
                }
            }
        }
    }
}
