/*
 * Base class for editors of single message fields, each found by reflection as a FieldInfo plus an
 * optional list position. Subclasses state the type they handle through CanEditType and the
 * control style they use through EditorControlType. They override the matching conversion and
 * PerformEdit members, since the defaults here either return neutral values or throw
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using VelvaLin;
using System.Reflection;

namespace SharedControls.TkMessageEditor
{
    public abstract class TkMessageEditorField
    {
        #region Properties

        public TkMessageEditorInfo Info { get; set; }

        public FieldInfo Field { get; set; }

        public int ListIndex { get; set; }

        /// <summary>
        /// A negative ListIndex means the field itself is edited. Otherwise the field is treated as
        /// a generic collection and its first type argument is the element type: a
        /// List&lt;TkMacAddr&gt; field with ListIndex 2 gives TkMacAddr.
        /// </summary>
        public Type Type
        {
            get
            {
                if (ListIndex < 0)
                {
                    return Field.FieldType;
                }
                else
                {
                    return Field.FieldType.GetGenericArguments()[0];
                }
            }
        }

        public bool? ForceReadOnly { get; set; }

        #endregion

        #region Virtual Properties

        public virtual byte Priority
        {
            get { return 0; }
        }

        public virtual EditorControl EditorControlType
        {
            get { return EditorControl.None; }
        }

        public virtual bool HasInvalidState
        {
            get { return false; }
        }

        public virtual bool SupportsSubProperties
        {
            get { return false; }
        }

        #endregion

        #region Constructor

        public TkMessageEditorField(TkMessageEditorInfo info, FieldInfo field, int listIndex, bool? forceReadOnly)
        {
            Info = info;
            Field = field;
            ListIndex = listIndex;
            ForceReadOnly = forceReadOnly;
        }

        #endregion

        #region Abstract Properties

        public abstract bool CanEditType { get; }

        #endregion

        #region Virtual functions

        /// <summary>
        /// Throws if obj is null, because ToString is called on it directly.
        /// </summary>
        public virtual string ConvertToString(object obj)
        {
            return obj.ToString();
        }

        /// <summary>
        /// Null means the text could not be converted, the same result MacAddressEditor gives for
        /// text it cannot parse.
        /// </summary>
        public virtual object ConvertFromString(string str)
        {
            return null;
        }

        public virtual bool IsInvalid(object currentValue)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Used for <see cref="EditorControl.FixedDropDown" /> and <see cref="EditorControl.ResizableDropDown" />.
        /// </summary>
        public virtual object PerformEdit(object originalValue, Action<System.Windows.Forms.Control> showDropDown, System.Windows.Forms.MethodInvoker closeDropDown)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Overload that takes a callback showing a Form instead of a Control; it throws unless a
        /// subclass overrides it.
        /// </summary>
        public virtual object PerformEdit(object originalValue, Action<System.Windows.Forms.Form> showModal)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Null means there are no sub-properties, which fits SupportsSubProperties being false by
        /// default.
        /// </summary>
        public virtual IEnumerable<System.ComponentModel.PropertyDescriptor> GetSubProperties(object currentValue)
        {
            return null;
        }

        #endregion

        public enum EditorControl
        {
            None,
            FixedDropDown,
            ResizableDropDown,
            ModalDialog,
            ComboBox
        }
    }
}
