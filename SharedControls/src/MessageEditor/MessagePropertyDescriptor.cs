/*
 * Adapts one message field, or one element of a list field, to the PropertyDescriptor model used
 * by a property grid. Construction picks a MessageFieldEditor for the field's value type, and that
 * editor then supplies the converter, the UI type editor and the serialize check. Reads and writes
 * first resolve the owning object through MessageTypeDescriptor.GetFieldOwner. They then either
 * index into the list or go through the field descriptor.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using System.Collections;
using System.Drawing.Design;

namespace SharedControls.MessageEditor
{
    /// <summary>
    /// Serves as an interface between a properties grid and the underlying message library.
    /// </summary>
    public class MessagePropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// Caches the chosen editor type for each value type, including null when no editor fits,
        /// so the assembly scan in FindEditor runs once per value type.
        /// </summary>
        private static Dictionary<Type, Type> valTypeToEditor = new Dictionary<Type,Type>();
        private static MessageFieldEditor FindEditor(MessagePropertyDescriptor propDesc)
        {
            Type valType = propDesc.Field.FieldType;
            // For a list element the field type is a generic list, so its first type argument is
            // the element type; for example, List<ushort> yields ushort.
            if (propDesc.ListIndex >= 0)
                valType = valType.GetGenericArguments()[0];

            Type bestEditor = null;

            if (valTypeToEditor.ContainsKey(valType))
            {
                bestEditor = valTypeToEditor[valType];
            }
            else
            {
                byte bestPriority = 0xFF;

                // Every MessageFieldEditor subclass in the editor assembly is instantiated with
                // the same three arguments, so each subclass must accept (MessageEditorInfo,
                // IFieldDescriptor, int). The probe instance only answers CanEditType and
                // Priority.
                foreach (Type t in LoadableTypes.Get(System.Reflection.Assembly.GetAssembly(typeof(MessageFieldEditor))))
                {
                    if (t.IsSubclassOf(typeof(MessageFieldEditor)))
                    {
                        var ed = (MessageFieldEditor)Activator.CreateInstance(t, propDesc.Info, propDesc.Field, propDesc.ListIndex);
                        if (ed.CanEditType)
                        {
                            // Lower Priority wins, and on a tie the first type found is kept; for
                            // example, capable candidates reporting 10, 0xFF and 3 end with the
                            // one reporting 3.
                            if ((bestEditor == null) || (ed.Priority < bestPriority))
                            {
                                bestEditor = t;
                                bestPriority = ed.Priority;
                            }
                        }
                    }
                }

                valTypeToEditor[valType] = bestEditor;
            }

            if (bestEditor == null)
                return null;

            // A new instance is created for each descriptor, even on a cache hit, because an
            // editor is constructed around this descriptor's Info, field and list index.
            return (MessageFieldEditor)Activator.CreateInstance(bestEditor, propDesc.Info, propDesc.Field, propDesc.ListIndex);
        }

        public MessageEditorInfo Info { get; private set; }
        public IFieldDescriptor Field { get; private set; }
        public int ListIndex { get; private set; }

        public MessageFieldFlags Flags { get; private set; }

        public MessagePropertyDescriptor(
            MessageEditorInfo info,
            IFieldDescriptor field,
            MessageFieldFlags flags) : this(info, field, -1, flags)
        {
        }

        /// <summary>
        /// A listIndex of -1 describes the whole field, and 0 or more describes that element of a
        /// list field; the base receives the field's long name.
        /// </summary>
        public MessagePropertyDescriptor(
            MessageEditorInfo info,
            IFieldDescriptor field,
            int listIndex,
            MessageFieldFlags flags) : base(field.LongName, new Attribute[0])
        {
            this.Info = info;
            this.Field = field;
            this.ListIndex = listIndex;
            this.Flags = flags;

            // Must come after the assignments above, because FindEditor reads Field, ListIndex and
            // Info from this instance.
            this.editor = FindEditor(this);
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override Type ComponentType
        {
            get { return typeof(object); }
        }

        public override object GetValue(object component)
        {
            component = MessageTypeDescriptor.GetFieldOwner(component, Info);
            // For an element, the owner is treated as an IList and indexed directly, and
            // Field.GetValue is not used.
            if (ListIndex >= 0)
                return ((System.Collections.IList)component)[ListIndex];

            return Field.GetValue(component);
        }

        MessageFieldEditor editor;

        public override bool IsReadOnly
        {
            // Read-only when the whole editor is read-only or when the field itself cannot be set.
            get { return Info.ReadOnly || !Field.CanSetValue; }
        }

        public override Type PropertyType
        {
            get { return Field.FieldType; }
        }

        public override void ResetValue(object component)
        {
            throw new NotSupportedException();
        }

        public override void SetValue(object component, object value)
        {
            component = MessageTypeDescriptor.GetFieldOwner(component, Info);
            if (ListIndex >= 0)
            {
                ((IList)component)[ListIndex] = value;
                return;
            }

            Field.SetValue(component, value);
        }

        public override bool ShouldSerializeValue(object component)
        {
            // A value counts as serializable only when an editor was found and that editor uses
            // some editor control; with no editor the result is false.
            return editor != null && editor.EditorControlType != MessageFieldEditor.EditorControl.None;
        }

        public override TypeConverter Converter
        {
            get
            {
                // A new converter wrapping the editor is built on each access; without an editor
                // the base converter for the property type is used.
                if (editor != null)
                    return new MessageTypeConverter(editor);

                return base.Converter;
            }
        }

        public override object GetEditor(Type editorBaseType)
        {
            // Only UITypeEditor requests are answered from the field editor; other editor kinds,
            // or a missing editor, fall back to the base lookup.
            if (editorBaseType == typeof(UITypeEditor) && editor != null)
            {
                return new MessageUITypeEditor(editor);
            }

            return base.GetEditor(editorBaseType);
        }

        /// <summary>
        /// Gets a brief description of the property value.
        /// </summary>
        /// <returns>
        /// A string describing the property value.
        /// </returns>
        public override string Description
        {
            get
            {
                bool isID = (Flags & MessageFieldFlags.IDField) != 0;
                bool isOptional = (Field.Options & FieldOptions.Optional) != 0;
                bool isReserved = (Field.Options & FieldOptions.Reserved) != 0;

                string idString;
                // Only one tag is shown, checked in the order ID, optional, reserved; a field that
                // is both optional and reserved shows just <Optional Field>.
                if (isID)
                    idString = " <ID Field>";
                else if (isOptional)
                    idString = " <Optional Field>";
                else if (isReserved)
                    idString = " <Reserved>";
                else
                    idString = "";

                string typeString;
                var lii = Field.GetListInfo();
                if (lii != null)
                {
                    string elTypeStr = MessageEditorMethods.GetPrettyTypeName(lii.ElementType, Info.Management);
                    // The whole list field reads as "List [X]", where X is the element type's
                    // pretty name, while each element shows only X.
                    if (ListIndex < 0)
                        typeString = string.Format("List [{0}]", elTypeStr);
                    else
                        typeString = elTypeStr;
                }
                else
                {
                    typeString = MessageEditorMethods.GetPrettyTypeName(PropertyType, Info.Management);
                }

                // For example, an optional non-list field yields "Type: X <Optional Field>" on the
                // first line and the field's own description on the second.
                return string.Format("Type: {0}{1}\r\n{2}", typeString, idString, Field.Description);
            }
        }

        /// <summary>
        /// Gets the name of the property to display in text.
        /// </summary>
        /// <returns>
        /// The name of the property.
        /// </returns>
        public override string DisplayName
        {
            get
            {
                string name = Field.LongName;
                // An element gets its index appended; for example, field "Items" at index 2
                // displays as "Items [2]".
                if (ListIndex >= 0)
                    name += " [" + ListIndex + "]";
                return name;
            }
        }
    }
}
