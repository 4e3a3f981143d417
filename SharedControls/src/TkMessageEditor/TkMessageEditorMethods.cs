/*
 * Reflection helpers shared by the message field editors. Lists are handled through their Count,
 * Item, Resize and MaxLength members looked up by name, so any list type with those members works.
 * A field's visibility and editability come from ANDing its pack attributes with the editor masks
 * and the message type. GetByteSize walks a value recursively with the same masks to total its
 * packed size, including list count prefixes and delimiters.
 */
using System;
using System.Collections.Generic;
using VelvaLin;
using System.Reflection;
using System.Runtime.InteropServices;
using AutoPacker;
using Utilities;
using System.Windows.Forms;
using System.Drawing;

namespace SharedControls.TkMessageEditor
{
    public static class TkMessageEditorMethods
    {
        public static PackAttributes GetPackAttributes(FieldInfo field)
        {
            // Only the first MessageFieldAttribute counts. A field without one gets None, which
            // hides it from every mask test.
            object[] mfStuffs = field.GetCustomAttributes(typeof(MessageFieldAttribute), false);
            if (mfStuffs.Length > 0)
                return ((MessageFieldAttribute)mfStuffs[0]).PackAttribute;
            return PackAttributes.None;
        }

        /// <summary>
        /// Walks up the base chain until the first non-generic type, so a non-generic class derived
        /// from a generic list is reported as false.
        /// </summary>
        public static bool IsGenericSubClass(Type decendant, Type ancestor)
        {
            if (!decendant.IsGenericType)
                return false;
            if (decendant.GetGenericTypeDefinition() == ancestor)
                return true;
            return IsGenericSubClass(decendant.BaseType, ancestor);
        }

        public static int GetListCount(object genericList)
        {
            // Looks for a parameterless int Count property. A type without one reads as empty.
            PropertyInfo countProp = genericList.GetType().GetProperty("Count", typeof(int), new Type[] { });
            if (countProp == null)
                return 0;
            return (int)countProp.GetValue(genericList, new object[] { });
        }

        public static object GetListItem(object genericList, int idx)
        {
            PropertyInfo indexerProp = genericList.GetType().GetProperty("Item", new Type[] { typeof(int) });
            if (indexerProp == null)
                return null;
            return indexerProp.GetValue(genericList, new object[] { idx });
        }

        public static void SetListItem(object genericList, int idx, object val)
        {
            PropertyInfo indexerProp = genericList.GetType().GetProperty("Item", new Type[] { typeof(int) });
            if (indexerProp != null)
                indexerProp.SetValue(genericList, val, new object[] { idx });
        }

        /// <summary>
        /// An explicit max-length attribute takes precedence over a fixed-length one, and both take
        /// precedence over the defaults chosen by list type. For example, a TkCountListU8 field
        /// with neither attribute gives 255, and an unrecognised type gives 0.
        /// </summary>
        public static int GetListMaxEntries(FieldInfo fieldInfo)
        {
            object[] attrs = fieldInfo.GetCustomAttributes(typeof(TkMaxLengthAttribute), false);
            foreach (TkMaxLengthAttribute ta in attrs)
                return ta.Max;
            attrs = fieldInfo.GetCustomAttributes(typeof(TkFixedLengthAttribute), false);
            foreach (TkFixedLengthAttribute ta in attrs)
                return ta.Length;
            if (IsGenericSubClass(fieldInfo.FieldType, typeof(TkCountListU8<>)))
                return 255;
            if (IsGenericSubClass(fieldInfo.FieldType, typeof(TkCountList<>)))
                return 1000;
            if (IsGenericSubClass(fieldInfo.FieldType, typeof(TkContinuousList<>)))
                return 1000;
            return 0;
        }

        public static int GetListMaxEntries(object genericList)
        {
            // A fixed list's capacity is its current count. Other lists report a public MaxLength
            // property, or 0 when they lack one.
            if (IsGenericSubClass(genericList.GetType(), typeof(TkFixedList<>)))
                return TkMessageEditorMethods.GetListCount(genericList);
            PropertyInfo pi = genericList.GetType().GetProperty("MaxLength", BindingFlags.Public | BindingFlags.Instance, null, typeof(int), new Type[] { }, null);
            return pi == null ? 0 : (int)pi.GetValue(genericList, new object[] { });
        }

        public static void ResizeList(object genericList, int newLength)
        {
            MethodInfo resizeMethod = genericList.GetType().GetMethod("Resize", new Type[] { typeof(int) });
            if (resizeMethod != null)
                resizeMethod.Invoke(genericList, new object[] { newLength });

        }

        /// <summary>
        /// Fixed lists are constructed directly with their count. Other lists are constructed with
        /// their maximum capacity and then resized to the count. Items are then passed one by one
        /// through the indexer without further copying here.
        /// </summary>
        public static object CloneList(object origList)
        {
            int count = GetListCount(origList);
            int maxCount = GetListMaxEntries(origList);
            object newList;
            if (IsGenericSubClass(origList.GetType(), typeof(TkFixedList<>)))
                newList = Activator.CreateInstance(origList.GetType(), count);
            else
            {
                newList = Activator.CreateInstance(origList.GetType(), maxCount);
                ResizeList(newList, count);
            }

            for (int i = 0; i < count; ++i)
                SetListItem(newList, i, GetListItem(origList, i));

            return newList;
        }

        public static string GetFieldComment(FieldInfo fi)
        {
            object[] attribs = fi.GetCustomAttributes(typeof(CommentAttribute), false);
            if (attribs.Length > 0)
            {
                CommentAttribute ca = (CommentAttribute)attribs[0];
                return ca.Comment;
            }

            return null;
        }

        /// <summary>
        /// Types whose ObjectClassifierAttribute is marked IsDefault are dropped, so the result
        /// lists only the alternative subtypes. A non-empty result is what the editors treat as a
        /// type still needing a choice.
        /// </summary>
        public static List<Type> GetClassifiedTypes(Type type)
        {
            List<Type> types = new List<Type>();

            foreach(TypeAndClassifier tac in ObjectClassifierAttribute.GetClassifiedTypesFor(type))
            {
                bool isDerivative = true;
                object[] attribs = tac.toType.GetCustomAttributes(typeof(ObjectClassifierAttribute), false);
                foreach (ObjectClassifierAttribute oca in attribs)
                {
                    if (oca.IsDefault)
                    {
                        isDerivative = false;
                        break;
                    }
                }
                if (isDerivative)
                    types.Add(tac.toType);
            }

            return types;
        }

        public static bool FieldShouldBeShown(TkMessageEditorInfo info, FieldInfo fi)
        {
            PackAttributes fieldMask = TkMessageEditorMethods.GetPackAttributes(fi);
            // A field is shown only if one bit is set in all three of the shown mask, the message
            // type read as pack attributes, and the field's own attributes.
            return ((info.ShownFieldsMask & (PackAttributes)info.MessageType & fieldMask) != PackAttributes.None);
        }

        public static bool FieldShouldBeEditable(TkMessageEditorInfo info, FieldInfo fi)
        {
            PackAttributes fieldMask = TkMessageEditorMethods.GetPackAttributes(fi);
            return ((info.EditableFieldsMask & (PackAttributes)info.MessageType & fieldMask) != PackAttributes.None);
        }

        public static List<FieldInfo> GetAllShownFields(TkMessageEditorInfo info, Type t)
        {
            List<FieldInfo> ret = new List<FieldInfo>();
            // Fields keep their declaration order, which is the order the sub-properties appear
            // in.
            foreach (FieldInfo fi in FieldGetter.GetFieldsInDeclareOrder(t))
            {
                if (TkMessageEditorMethods.FieldShouldBeShown(info, fi))
                    ret.Add(fi);
            }
            return ret;
        }

        /// <summary>
        /// Lists of bytes become "Byte String". For other lists, the Tk prefix and the generic
        /// arity suffix are stripped, so TkCountList`1 becomes CountList before spacing, and "
        /// &lt;ElementName&gt;" is appended.
        /// </summary>
        public static string GetPrettyTypeName(this Type t)
        {
            if (t == typeof(byte))
                return "U8";
            if (t == typeof(UInt16))
                return "U16";
            if (t == typeof(UInt32))
                return "U32";
            if (t == typeof(UInt64))
                return "U64";
            if (t == typeof(Int16))
                return "S16";
            if (t == typeof(Int32))
                return "S32";
            if (IsGenericSubClass(t, typeof(TkList<>)))
            {
                Type listType = t.GetGenericArguments()[0];
                if (listType == typeof(byte))
                    return "Byte String";
                string typeName = t.Name;
                if (typeName.StartsWith("Tk")) typeName = typeName.Substring(2);
                int typeNamePos = typeName.IndexOf('`');
                if (typeNamePos >= 0) typeName = typeName.Substring(0, typeNamePos);
                typeName = util.SpaceOnCapsAndCapAcros(typeName);
                string listTypeName = listType.Name;
                return typeName + " <" + listTypeName + ">";
            }

            return t.Name;
        }

        public static Control GetPaddedControl(this Control ctrl)
        {
            Panel pan = new Panel();
            // The panel is 8 pixels larger and the control sits at (4,4), leaving a 4-pixel margin
            // on each side. Anchoring to all four edges keeps that margin when the panel resizes.
            pan.Size = new Size(ctrl.Width + 8, ctrl.Height + 8);
            pan.Controls.Add(ctrl);
            ctrl.Location = new System.Drawing.Point(4, 4);
            ctrl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            return pan;
        }

        /// <summary>
        /// A null value adds nothing. For example, a bool counts 1 byte and an enum counts the size
        /// of its underlying type. A list counts its prefix and delimiter plus the sum of its
        /// items, and a class counts only the fields passing the message-type and mask test. Any
        /// other type throws.
        /// </summary>
        public static int GetByteSize(MessageTypes messageType, PackAttributes mask, object value)
        {
            if (value == null) return 0;
            Type t = value.GetType();
            int looseBytes = GetExtraFieldsByteSize(value);
            if (t.IsEnum)
                return looseBytes + Marshal.SizeOf(Enum.GetUnderlyingType(t));
            if (t == typeof(bool))
                return looseBytes + 1;
            if (t.IsValueType)
                return looseBytes + Marshal.SizeOf(t);
            if (IsGenericSubClass(t, typeof(TkList<>)))
            {
                int listCount = GetListCount(value);
                for (int i = 0; i < listCount; ++i)
                    looseBytes += GetByteSize(messageType, mask, GetListItem(value, i));
                return looseBytes;
            }
            if (t.IsClass)
            {
                foreach (FieldInfo fi2 in FieldGetter.GetFieldsInDeclareOrder(t))
                {
                    PackAttributes fieldAttributes = TkMessageEditorMethods.GetPackAttributes(fi2);
                    // The mask passed down is narrowed by each field's own attributes, so nested
                    // fields must satisfy every ancestor's attributes too.
                    if (((PackAttributes)messageType & mask & fieldAttributes) != PackAttributes.None)
                        looseBytes += TkMessageEditorMethods.GetByteSize(messageType, mask & fieldAttributes, fi2.GetValue(value));
                }
                return looseBytes;
            }

            throw new ApplicationException("Cannot calculate size for type: " + t.Name);
        }

        private static int GetExtraFieldsByteSize(object value)
        {
            if (value == null) return 0;
            int ret = 0;

            Type t = value.GetType();
            // Count-prefixed lists add their prefix width: 1, 2 or 4 bytes. Non-list values get 0
            // here.
            if (IsGenericSubClass(t, typeof(TkCountListU8<>)))
                ++ret;
            if (IsGenericSubClass(t, typeof(TkCountListU16<>)))
                ret += 2;
            if (IsGenericSubClass(t, typeof(TkCountListU32<>)))
                ret += 4;

            object delim = GetListDelimiterValue(t);
            // The end-of-list classifier value is sized with fixed settings, independent of the
            // caller's message type and mask.
            if (delim != null)
                ret += GetByteSize(MessageTypes.DefaultAction, PackAttributes.PrivilegedSave, delim);

            return ret;
        }

        public static object GetListDelimiterValue(Type listType)
        {
            if (!IsGenericSubClass(listType, typeof(TkList<>)))
                return null;
            // Scans the element type's fields for the first ClassifiedListStopAttribute. That
            // attribute's end-of-list classifier serves as the list's delimiter value.
            Type subType = listType.GetGenericArguments()[0];
            foreach (FieldInfo fi in FieldGetter.GetFieldsInDeclareOrder(subType))
            {
                object[] attribs = fi.GetCustomAttributes(typeof(ClassifiedListStopAttribute), false);
                if (attribs.Length > 0)
                    return ((ClassifiedListStopAttribute)attribs[0]).EndOfListClassifier;
            }

            return null;
        }
    }
}
