/*
 * Reflection helpers that keep a count field and the array declared right after it consistent. The
 * name-based SetLength looks up the field and passes it to the FieldInfo overload. That overload
 * walks the fields in the order FieldGetter.GetFieldsInDeclareOrder returns, checks that the count
 * carries a MessageFieldAttribute with NO_PACK, writes the new count, and hands the next field to
 * ResizeArray. ResizeArray trims or extends the array and fills new slots of class element types
 * with default-constructed objects. Any mismatch in shape throws a plain Exception.
 */
using System;
using System.Reflection;
using Utilities;
using AutoPacker;

namespace OltMessages
{
    public class ICanGetSetLengthHelper
    {
        private ICanGetSetLengthHelper()
        { }

        /// <summary>
        /// GetField called with only a name finds public fields, so a non-public count field is
        /// reported as not found.
        /// </summary>
        public static void SetLength(Object o, string countFieldName, int newLength)
        {
            FieldInfo countField = o.GetType().GetField(countFieldName);
            if (countField == null)
            {
                throw new Exception("Could not find " + countFieldName + " in " + o);
            }

            SetLength(o, countField, newLength);
        }

        public static void ResizeArray(Object o, FieldInfo arrayField, int newLength)
        {
            if (!arrayField.FieldType.IsArray)
            {
                throw new Exception("Expected " + arrayField.Name + " to be an array, but it wasn't");
            }

            Array array = (Array)arrayField.GetValue(o);

            // Shrinking keeps the first newLength elements. When the lengths are already equal,
            // the field is left untouched, so existing elements keep their identity.
            if (newLength < array.Length)
            {
                Array newArray = Array.CreateInstance(arrayField.FieldType.GetElementType(), newLength);
                Array.Copy(array, 0, newArray, 0, newArray.Length);
                arrayField.SetValue(o, newArray);
            }
            else if (newLength > array.Length)
            {
                Type elementType = arrayField.FieldType.GetElementType();
                Array newArray = Array.CreateInstance(arrayField.FieldType.GetElementType(), newLength);
                Array.Copy(array, 0, newArray, 0, array.Length);

                // Only reference element types get new instances; value-type slots keep their
                // default. If a class has no public parameterless constructor, the method throws
                // before the field is replaced.
                if (elementType.IsClass)
                {
                    ConstructorInfo defaultConstructor = elementType.GetConstructor(new Type[0]);
                    if (defaultConstructor == null)
                    {
                        throw new Exception(elementType.Name + " doesn't have a default constructor");
                    }

                    for (int i = array.Length; i < newLength; i++)
                    {
                        newArray.SetValue(defaultConstructor.Invoke(new Object[0]), i);
                    }
                }

                arrayField.SetValue(o, newArray);
            }
        }

        public static void SetLength(Object o, FieldInfo theCountField, int newLength)
        {
            FieldInfo[] infos = FieldGetter.GetFieldsInDeclareOrder(o.GetType());

            for (int i = 0; i < infos.Length; i++)
            {
                FieldInfo f = infos[i];
                if (f == theCountField)
                {
                    object[] attrs = f.GetCustomAttributes(typeof(MessageFieldAttribute), true);
                    if (attrs.Length == 0)
                    {
                        throw new Exception("Expected " + f.Name + " to have MessageFieldAttribute");
                    }

                    MessageFieldAttribute attr = (MessageFieldAttribute)attrs[0];

                    if ((attr.PackAttribute & PackAttributes.NO_PACK) == 0)
                    {
                        throw new Exception("Expected " + f.Name + " to be CountField");
                    }

                    // The array must be the field declared immediately after the count, so a count
                    // declared last throws.
                    if ((i + 1) >= infos.Length)
                    {
                        throw new Exception("Didn't find array field following " + f.Name + " because there was no subsequent field");
                    }

                    FieldInfo arrayField = infos[i + 1];
                    // Convert.ChangeType converts the int into the count's own type. A value
                    // outside that type's range, such as 300 for a byte count or -1 for a ushort,
                    // throws OverflowException before the array is touched.
                    f.SetValue(o, Convert.ChangeType(newLength, f.FieldType));
                    ResizeArray(o, arrayField, newLength);
                    return;
                }
            }

            throw new Exception("Did not find " + theCountField.Name + " in " + o);
        }
    }
}
