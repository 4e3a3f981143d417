/*
 * Serves as the message-editor entry for fields whose type the message management resolves to a
 * structure descriptor. It shows the structure's long name instead of editable text, and it
 * exposes each of the structure's fields as a nested property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Ixnedex.Host.MessageFramework;

namespace SharedControls.MessageEditor.Fields
{
    public class StructureEditor : MessageFieldEditor
    {
        IStructureDescriptor desc;

        public StructureEditor(MessageEditorInfo info, IFieldDescriptor field, int listIndex) : base(info, field, listIndex)
        {
            // Null when the type is not a structure; CanEditType then returns false, so FindEditor
            // never selects this editor for such a field.
            desc = this.Info.Management.GetCustomTypeDescriptor(this.Type) as IStructureDescriptor;
        }

        public override bool CanEditType
        {
            get { return desc != null; }
        }

        public override byte Priority
        {
            // 0xFF is the largest byte value and FindEditor prefers lower values, so this editor
            // wins only when no other capable editor reports a lower priority.
            get { return 0xFF; }
        }

        public override bool SupportsSubProperties
        {
            get
            {
                return true;
            }
        }

        public override bool CanSetText
        {
            get { return false; }
        }

        public override string ConvertToString(object obj)
        {
            return desc.LongName;
        }

        public override IEnumerable<PropertyDescriptor> GetSubProperties(object currentValue)
        {
            foreach (var field in (desc.GetFields()))
            {
                yield return new MessagePropertyDescriptor(this.Info, field, MessageFieldFlags.None);
            }
        }
    }
}
