/*
 * Wraps one value inside a message object so it can be read, written, named, sized and formatted
 * without knowing its type. An element points either at a field of Parent, through the field
 * descriptor, or at one slot of a list held in Parent when an index is given. Value, Name, Type
 * and Width all switch on that choice, and ToString uses Width to size hexadecimal output.
 */
using System;
using System.Collections;
using Ixnedex.Host.MessageFramework;
using System.Runtime.InteropServices;
using Utilities;

namespace Ixnedex.Host.HostLibs
{
    public class MessageElement
    {
        public object Parent { get; private set; }
        public IFieldDescriptor Field { get; private set; }
        public uint? Index { get; private set; }
        public bool IsListElement { get { return Index != null; } }
        public bool IsList { get { return Value is IList; } }

        public object Value
        {
            get
            {
                // For a list element Parent must be the list itself, not the object that owns the
                // field; the index is cast to int for the IList indexer.
                if (IsListElement)
                    return (Parent as IList)[(int)Index.Value];
                else
                    return Field.GetValue(Parent);
            }
            set
            {
                if (IsListElement)
                    (Parent as IList)[(int)Index.Value] = value;
                else
                    Field.SetValue(Parent, value);
            }
        }

        public string Name
        {
            get
            {
                string name = Field.LongName;

                if (IsListElement)
                    name += "[" + Index + "]";

                // Checked after the index suffix, so a list stored in a list slot gets both, e.g.
                // "Ports[2][]".
                if (IsList)
                    name += "[]";

                return name;
            }
        }

        public Type Type
        {
            get
            {
                if (!IsListElement)
                    return Field.FieldType;
                else
                    return Field.GetListInfo().ElementType;
            }
        }

        public int Width
        {
            get
            {
                // Values that report their own byte length take precedence; otherwise the
                // marshalled size of the declared Type is used.
                if (Value is IHasByteLength)
                    return (Value as IHasByteLength).GetByteLength();
                else
                    return Marshal.SizeOf(Type);
            }
        }

        public MessageElement(object parent, IFieldDescriptor field, int index)
        {
            Parent = parent;
            Field = field;
            // Any negative index makes this a plain field element rather than a list slot.
            Index = index >= 0 ? (uint)index : new uint?();
        }

        public override string ToString()
        {
            switch (Field.DisplayMode)
            {
                case FieldDisplayMode.Hexadecimal:
                    // Two hex digits per byte: a 2-byte value gives "{0:X4}", so 31 prints as
                    // "001F".
                    string formatString = "{0:X" + (Width << 1) + "}";
                    return string.Format(formatString, Value);

                default:
                case FieldDisplayMode.Default:
                    return string.Format("{0}", Value);
            }
        }
    }
}
