/*
 * Fills each public instance field marked MessageField with a freshly built value, recursing into
 * nested classes. ConstructClass walks the fields. The per-field GetConstructed tries, in order, a
 * classifier from the parent type's attribute, a max-sized variable list, a fixed list with every
 * slot built, a parsed default, and finally a plain new instance. The type-only GetConstructed
 * creates the object and recurses unless it is a value type or a TkList.
 */
using System;
using System.Reflection;
using AutoPacker;

namespace VelvaLin
{
    /// <summary>
    /// Used to initialize internal data structure of messages
    /// Keeping this seperate so that messages don't get access to it.
    /// </summary>
    public static class TkMessageConstructor
    {
        public static void Construct(TkMessageBase msg)
        {
            ConstructClass(msg);
        }

        public static void ConstructClass(object obj)
        {
            foreach (FieldInfo fi in obj.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (fi.GetCustomAttributes(typeof(MessageFieldAttribute), false).Length > 0)
                {
                    fi.SetValue(obj, GetConstructed(obj.GetType(), fi));
                }
            }
        }

        /// <summary>
        /// Needs a public parameterless constructor; value types and TkList-derived lists are
        /// returned as created, so list elements are not pre-built here.
        /// </summary>
        public static object GetConstructed(Type type)
        {
            object c_inst = Activator.CreateInstance(type);

            if (!type.IsValueType && !IsGenericSubClass(type, typeof(TkList<>)))
            {
                ConstructClass(c_inst);
            }

            return c_inst;
        }

        private static object GetConstructed(Type parentType, FieldInfo fi)
        {
            // If this field is classified
            object[] classified;
            // When the field's ClassifiedBy names an attribute type present on the parent class, a
            // non-default classifier converted to the field type is returned; a failed conversion
            // is swallowed and the checks below run instead.
            if ((classified = fi.GetCustomAttributes(typeof(ClassifiedByAttribute), false)).Length > 0)
            {
                Type classificationType = ((ClassifiedByAttribute)classified[0]).classType;

                object[] classifiers = parentType.GetCustomAttributes(classificationType, false);
                // If there is a class attribute, get the enum that corresponds
                // Class attribute on the message type cannot be defaulted!
                if (classifiers.Length > 0)
                {
                    ObjectClassifierAttribute oca = (ObjectClassifierAttribute)classifiers[0];

                    if (!oca.IsDefault)
                    {
                        try
                        {
                            return Convert.ChangeType(oca.Classifier, fi.FieldType);
                        }
                        catch
                        {
                        }
                    }
                }
            }

            // Check for lists with max sizes (Listbox)
            object[] listLengths;
            // TkMaxLength is accepted only on a TkVariableList or a generic descendant, which is
            // created with the maximum passed to its constructor; anything else throws.
            if ((listLengths = fi.GetCustomAttributes(typeof(TkMaxLengthAttribute), false)).Length > 0)
            {
                if (IsGenericSubClass(fi.FieldType, typeof(TkVariableList<>)))
                {
                    int maxLen = ((TkMaxLengthAttribute)listLengths[0]).Max;

                    return Activator.CreateInstance(fi.FieldType, maxLen);
                }
                else
                {
                    throw new System.ApplicationException("Cannot use a TkMaxLengthAttribute on a non-TkVariableList");
                }
            }


            // Check for lists with fixed sizes
            object[] fixedLengths;
            if ((fixedLengths = fi.GetCustomAttributes(typeof(TkFixedLengthAttribute), false)).Length > 0)
            {
                // Compares the field's generic definition directly, so only TkFixedList itself
                // passes, not a subclass.
                if (fi.FieldType.GetGenericTypeDefinition() == typeof(TkFixedList<>))
                {
                    int len = ((TkFixedLengthAttribute)fixedLengths[0]).Length;

                    object tkFixedList = Activator.CreateInstance(fi.FieldType, len);

                    Type gType = fi.FieldType.GetGenericArguments()[0];

                    PropertyInfo pi = fi.FieldType.GetProperty("Item", gType, new Type[] { typeof(int) });

                    // Each slot gets its own constructed element; for DpReadResult.result with
                    // TkFixedLength(4), indices 0 to 3 each receive a new uint 0 through the int
                    // indexer.
                    for (int i = 0; i < len; i++)
                    {
                        pi.SetValue(tkFixedList, GetConstructed(gType), new object[] { i });
                    }

                    return tkFixedList;
                }
                else
                {
                    throw new System.ApplicationException("Cannot use a TkFixedLengthAttribute on a non-TkFixedList");
                }
            }

            // Check for defaults 
            object[] defaults;
            if ((defaults = fi.GetCustomAttributes(typeof(DefaultValueAttribute), false)).Length > 0)
            {
                string def = ((DefaultValueAttribute)defaults[0]).Default;

                object o = Utilities.util.TryParse(fi.FieldType, def);

                // A default that TryParse cannot turn into the field type yields null and falls
                // through to plain construction rather than failing.
                if (o != null)
                {
                    return o;
                }
            }

            return GetConstructed(fi.FieldType);
        }

        /// <summary>
        /// Climbs base types only while each is generic, so a match hidden behind a non-generic
        /// base class is not found.
        /// </summary>
        private static bool IsGenericSubClass(Type decendant, Type ancestor)
        {
            if (decendant.IsGenericType)
            {
                if (decendant.GetGenericTypeDefinition() == ancestor)
                {
                    return true;
                }
                else
                {
                    return IsGenericSubClass(decendant.BaseType, ancestor);
                }
            }
            return false;
        }
    }
}
