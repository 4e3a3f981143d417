/*
 * Edits a whole list-valued message field. The constructor reads the field's list info once, and
 * every other member relies on it. The list shows as its element type name plus a count, and its
 * elements and any delimiter are exposed as sub-properties. A drop-down spinner resizes the list.
 * PerformEdit clones the incoming list, resizes the clone and returns that clone as the new value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Ixnedex.Host.MessageFramework;

using Utilities;


namespace SharedControls.MessageEditor.Fields
{
    public class ListEditor : MessageFieldEditor
    {
        #region DelimiterPropertyDescriptor Class

        /// <summary>
        /// Read-only property that exposes the list's delimiter value. GetValue ignores the
        /// component and reads the parent's list info. Setting or resetting it throws.
        /// GetSubProperties adds it only when DelimiterValue is non-null, which PropertyType and
        /// Description depend on because they call GetType on it.
        /// </summary>
        private class DelimiterPropertyDescriptor : PropertyDescriptor
        {
            public ListEditor Parent { get; private set; }


            public DelimiterPropertyDescriptor(ListEditor parent) : base("Delimiter", new Attribute[0]) { Parent = parent; }
            public override bool CanResetValue(object component) { return false; }
            public override Type ComponentType { get { return null; } }
            public override object GetValue(object component) { return Parent.listInfo.DelimiterValue; }
            /// <summary>
            /// A new converter is built on each access, holding this descriptor so it can reach the
            /// parent editor's Info.Management.
            /// </summary>
            public override TypeConverter Converter { get { return new DelimiterConverter(this); } }
            public override bool IsReadOnly { get { return true; } }
            public override Type PropertyType { get { return Parent.listInfo.DelimiterValue.GetType(); } }
            public override void ResetValue(object component) { throw new InvalidOperationException(); }
            public override void SetValue(object component, object value) { throw new InvalidOperationException(); }
            public override bool ShouldSerializeValue(object component) { return true; }

            public override string Description
            {
                get
                {
                    var delimType = MessageEditorMethods.GetPrettyTypeName(Parent.listInfo.DelimiterValue.GetType(), Parent.Info.Management);
                    var desc = "The sentinal value that signals the end of the list";

                    return string.Format("Type: {0}\r\n{1}", delimType, desc);
                }
            }


            #region Type Converter Subclass

            /// <summary>
            /// Turns the delimiter into display text: enums go through GetEnumName, other values
            /// through ToString, and any other target type goes to the base converter.
            /// </summary>
            private class DelimiterConverter : TypeConverter
            {
                public DelimiterPropertyDescriptor Descriptor { get; private set; }

                public DelimiterConverter(DelimiterPropertyDescriptor descriptor) { Descriptor = descriptor; }

                public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
                {
                    if (destinationType == typeof(string))
                    {
                        // The cast assumes Management returns an IEnumDescriptor for every enum
                        // type. If it does not, this throws InvalidCastException.
                        if (value.GetType().IsEnum)
                            return MessageEditorMethods.GetEnumName(value, (IEnumDescriptor)Descriptor.Parent.Info.Management.GetCustomTypeDescriptor(value.GetType()));
                        return value.ToString();
                    }

                    return base.ConvertTo(context, culture, value, destinationType);
                }
            }

            #endregion
        }

        #endregion

        /// <summary>
        /// Null when the field is not a list. Only CanEditType checks for that, and the other
        /// members assume it is set.
        /// </summary>
        private IListFieldInfo listInfo;


        public ListEditor(MessageEditorInfo info, IFieldDescriptor field, int listIndex)
            : base(info, field, listIndex)
        {
            listInfo = Field.GetListInfo();
        }


        public override bool CanEditType
        {
            // A negative ListIndex means the whole field rather than one element, the same rule
            // the base Type property uses.
            get { return listInfo != null && ListIndex < 0; }
        }

        public bool IsFixed
        {
            get
            {
                // For example, MinLength 4 with MaxLength 4 is fixed. A null MinLength is never
                // fixed, even if MaxLength is also null, because of the HasValue check.
                return listInfo.MinLength.HasValue && listInfo.MinLength == listInfo.MaxLength;
            }
        }


        public override byte Priority
        {
            get { return 254; } // Less than any other editor, so when CanEditType is true it will be reached properly
        }

        public override bool SupportsSubProperties
        {
            get { return true; }
        }

        public override EditorControl EditorControlType
        {
            get
            {
                // A fixed-length list cannot change size, so it gets no size drop-down.
                if (!IsFixed)
                    return EditorControl.FixedDropDown;

                // Otherwise, no editor control at all
                return EditorControl.None;
            }
        }

        /// <summary>
        /// The "type [count]" text cannot be parsed back, so typed text is refused.
        /// </summary>
        public override bool CanSetText
        {
            get { return false; }
        }



        public override string ConvertToString(object obj)
        {
            // A three-element list displays as the element type's pretty name followed by "[3]".
            return string.Format("{0} [{1}]", MessageEditorMethods.GetPrettyTypeName(listInfo.ElementType, Info.Management), ((IList)obj).Count);
        }

        /// <summary>
        /// Yields one MessagePropertyDescriptor per index from 0 to Count-1, with the delimiter
        /// last when it is defined. An empty list yields only the delimiter, or nothing at all.
        /// </summary>
        public override IEnumerable<PropertyDescriptor> GetSubProperties(object currentValue)
        {
            var list = (IList)currentValue;
            var props = new List<PropertyDescriptor>();

            for (int i = 0; i < list.Count; i++)
            {
                props.Add(new MessagePropertyDescriptor(Info, Field, i, MessageFieldFlags.None));
            }

            if (listInfo.DelimiterValue != null)
                props.Add(new DelimiterPropertyDescriptor(this));

            return props;
        }
        public override object PerformEdit(object originalValue, Action<Control> showDropDown, MethodInvoker closeDropDown)
        {
            var length = ((IList)originalValue).Count;

            // The cap defaults to 1000 when MaxLength is null, then shrinks to fit a byte or sbyte
            // count field. For example, MaxLength 300 with a byte count field gives 255. Count
            // fields of any other type keep the cap unchanged.
            int maxLength = listInfo.MaxLength ?? 1000;
            if (listInfo.CountField != null)
            {
                // Ensure max won't cause overflow of count field
                if (listInfo.CountField.FieldType == typeof(byte))
                    maxLength = Math.Min(maxLength, 255);
                else if (listInfo.CountField.FieldType == typeof(sbyte))
                    maxLength = Math.Min(maxLength, 127);
            }

            var panel = new Panel() { Width = 100 };
            var label = new Label() { Text = "List Size [0-" + maxLength + "]:", AutoSize = true };
            var size = new NumericSpinner() { Maximum = maxLength, Value = length };
            size.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            // Offsets the label by half the height difference so it sits vertically centred
            // against the spinner.
            label.Location = new Point(4, 4 + (label.Height - size.Height)/2);
            size.Location = new Point(label.Right + 4, 4);
            // Fills the remaining width. With the panel at 100, the spinner gets 100 minus the
            // label width minus 12, which covers the 4-pixel left margin, gap and right margin.
            size.Width = panel.Width - label.Width - 12;
            panel.Controls.Add(label);
            panel.Controls.Add(size);
            panel.Height = size.Bottom + 4;

            // The spinner value is read as soon as this returns, so showDropDown must return only
            // after the user has finished with the drop-down.
            showDropDown(panel);

            var newSize = (int)size.Value;
            // The clone is redimensioned, not originalValue, and the clone is returned. The
            // element type is first passed through GetNonAbstractType.
            var copy = ((ICloneable)originalValue).Clone();
            ((IRedimensionable)copy).Redimension(newSize, MessageEditorMethods.GetNonAbstractType(listInfo.ElementType, Info.Management));
            return copy;
        }
    }
}
