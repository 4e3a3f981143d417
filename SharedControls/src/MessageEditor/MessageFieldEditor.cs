/*
 * Base for editors that handle one field of a message object, or one element of a list field when
 * ListIndex is zero or more. Info, Field and ListIndex are fixed in the constructor, and Type
 * resolves to either the field type or the list element type from them. Virtual members default to
 * no editor control, priority 0, no sub-properties, settable text and ToString conversion. Both
 * PerformEdit overloads throw NotSupportedException unless a subclass overrides the one that gets
 * called.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using System.Windows.Forms;
using System.ComponentModel;


namespace SharedControls.MessageEditor
{
    /// <summary>
    /// This class edits a field within a message object, or a single
    /// element of a list field. Subclasses provide the conversion and
    /// editing behaviour for specific data types.
    /// </summary>
    public abstract class MessageFieldEditor
    {
        #region EditorControl enum

        /// <summary>
        /// How an editor presents its editing UI. ListEditor reports FixedDropDown and overrides
        /// the drop-down PerformEdit to match.
        /// </summary>
        public enum EditorControl
        {
            None,
            FixedDropDown,
            ResizableDropDown,
            ModalDialog
        }

        #endregion

        /// <summary>
        /// Reports whether this editor can handle its Field and ListIndex combination.
        /// </summary>
        public abstract bool CanEditType { get; }

        public MessageEditorInfo Info { get; private set; }
        public IFieldDescriptor Field { get; private set; }
        public int ListIndex { get; private set; }

        public Type Type
        {
            get
            {
                if (ListIndex < 0)
                    return Field.FieldType;
                // In the element case, the field's list info is assumed to be non-null.
                return Field.GetListInfo().ElementType;
            }
        }


        public virtual byte Priority
        {
            get { return 0; }
        }

        public virtual EditorControl EditorControlType
        {
            get { return EditorControl.None; }
        }

        public virtual bool SupportsSubProperties
        {
            get { return false; }
        }

        public virtual bool CanSetText
        {
            get { return true; }
        }


        public MessageFieldEditor(MessageEditorInfo info, IFieldDescriptor field, int listIndex)
        {
            Info = info;
            Field = field;
            ListIndex = listIndex;
        }


        public virtual string ConvertToString(object obj)
        {
            return obj.ToString();
        }

        public virtual object ConvertFromString(string str)
        {
            return this;
        }

        public virtual object PerformEdit(object originalValue, Action<Control> showDropDown, MethodInvoker closeDropDown)
        {
            throw new NotSupportedException();
        }

        public virtual object PerformEdit(object originalValue, Action<Form> showModal)
        {
            throw new NotSupportedException();
        }

        public virtual IEnumerable<PropertyDescriptor> GetSubProperties(object currentValue)
        {
            // Returns null rather than an empty sequence, which matches SupportsSubProperties
            // defaulting to false.
            return null;
        }



    }
}
