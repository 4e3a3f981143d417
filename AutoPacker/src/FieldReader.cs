/*
 * Reads message fields from a BinaryReader back into existing objects by reflection, mirroring the
 * field writers. UnpackField and UnpackArray first gate each field on the masked message type and
 * the data remaining. They then read any U8, U16 or U32 count prefix to size arrays and hand the
 * field to ReadField. ReadField either picks a classified object or calls ReadFieldByClass, which
 * reads enums and primitives through BinaryReader Read methods, arrays element by element, and
 * classes through a chain of construction and unpacking routes. Values already on the object act
 * as templates: arrays supply their length and existing instances are filled in place. Nested
 * classes recurse through FieldSetReader.
 */
using System;
using System.Collections;
using System.Text;
using System.Reflection;
using System.IO;

namespace AutoPacker
{
    public class FieldReader
    {
        /// <summary>
        /// Passed only to TkUnpackOverride.Unpack so those types can unpack with the same
        /// SendingUtil.
        /// </summary>
        SendingUtil su;
        /// <summary>
        /// Used for classified and automatic unpacking of nested classes, which re-enters this
        /// reader for their fields.
        /// </summary>
        FieldSetReader fieldSetReader;
        /// <summary>
        /// Defaults to true, so ID fields are verified unless CompareIDFields is switched off.
        /// </summary>
        bool idCheck = true;
        public FieldReader(SendingUtil su, FieldSetReader fieldSetReader)
        {
            this.su = su;
            this.fieldSetReader = fieldSetReader;
        }

        public bool CompareIDFields
        {
            get { return this.idCheck; }
            set { this.idCheck = value; }
        }

        /// <summary>
        /// Returns false, leaving the field's current value untouched, in two cases. One is when
        /// the field needs dataLeftCount bytes and fewer remain; for example, 3 bytes left against
        /// a count of 4 skips the field. The other is when the message type shares no bit with the
        /// field's flags.
        /// </summary>
        bool CanUnpackField(BinaryReader b, MessageTypes msgType, PackAttributes msgDef, FieldAttrs attrs)
        {
            if (attrs.dataLeft && b.BaseStream.Length - b.BaseStream.Position < attrs.dataLeftCount)
            {
                return false;
            }
            if (((int)msgType & (int)msgDef) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// DefaultAction ignores the field's own flags and treats the field as always packed and
        /// unpacked. Any other message type uses attrs.pa.
        /// </summary>
        PackAttributes GetMsgDef(MessageTypes msgType, FieldAttrs attrs)
        {
            PackAttributes msgDef = PackAttributes.AlwaysPackAndUnpack;
            if (msgType != MessageTypes.DefaultAction)
            {
                msgDef = attrs.pa;
            }

            return msgDef;
        }

        /// <summary>
        /// Rejects a count larger than the number of bytes left in the stream. A corrupt count
        /// therefore cannot allocate an array bigger than the remaining data.
        /// </summary>
        void CheckCountFitsData(BinaryReader b, long count)
        {
            if (count > b.BaseStream.Length - b.BaseStream.Position)
            {
                throw new CouldNotUnpackException("Array count " + count + " exceeds the remaining data");
            }
        }

        /// <summary>
        /// Tests the flags in U8, U16, U32 order and acts only on the first one set. It reads a
        /// count of that width, then stores a new empty array of that length in the field, which
        /// ReadField later fills by its length. With no count flag nothing is read.
        /// </summary>
        void HandleCountField(object m, BinaryReader b, FieldInfo field, PackAttributes msgDef)
        {
            if ((msgDef & PackAttributes.CountFieldU8) != 0)
            {
                byte count = b.ReadByte();
                CheckCountFitsData(b, count);
                Array newArr = Array.CreateInstance(field.FieldType.GetElementType(), (int)count);
                field.SetValue(m, newArr);
            }
            else if ((msgDef & PackAttributes.CountFieldU16) != 0)
            {
                ushort count = b.ReadUInt16();
                CheckCountFitsData(b, count);
                Array newArr = Array.CreateInstance(field.FieldType.GetElementType(), (int)count);
                field.SetValue(m, newArr);
            }
            else if ((msgDef & PackAttributes.CountFieldU32) != 0)
            {
                uint count = b.ReadUInt32();
                CheckCountFitsData(b, count);
                // The long overload keeps a 32-bit unsigned count from going through an int cast.
                Array newArr = Array.CreateInstance(field.FieldType.GetElementType(), (long)count);
                field.SetValue(m, newArr);
            }
        }

        /// <summary>
        /// An ID check applies only when the field has the Id flag, the message type lacks
        /// AutonomousFlag, and CompareIDFields is on.
        /// </summary>
        bool IsIdField(MessageTypes msgType, PackAttributes msgDef)
        {
            return (msgDef & PackAttributes.Id) != 0 &&
                (msgType & MessageTypes.AutonomousFlag) == 0 && this.idCheck;
        }

        /// <summary>
        /// The value already in the field is the expected identifier. If the field held 5 and the
        /// stream gives 7, UnpackedIDWithWrongIdentifier is thrown outside ReadField's wrapping.
        /// The old value must not be null, because Equals is called on it.
        /// </summary>
        void UnpackIdField(StringBuilder info, object m, BinaryReader b, FieldInfo fi, MessageTypes msgType, MessageTypes mask)
        {
            object oldVal = fi.GetValue(m);
            ReadField(info, m, b, fi, msgType, mask);
            if (!oldVal.Equals(fi.GetValue(m)))
            {
                throw new UnpackedIDWithWrongIdentifier(m + " had " + fi.Name + " was = " + oldVal + " is now " + fi.GetValue(m));
            }

        }

        /// <summary>
        /// Sizes the array from the countValue already held in attrs rather than reading a prefix,
        /// then fills it through ReadField.
        /// </summary>
        void UnpackCountField(StringBuilder info, object m, BinaryReader b, FieldInfo fi, MessageTypes msgType, MessageTypes mask, FieldAttrs attrs)
        {
            CheckCountFitsData(b, attrs.countValue);
            Array newArr = Array.CreateInstance(fi.FieldType.GetElementType(), attrs.countValue);
            fi.SetValue(m, newArr);
            ReadField(info, m, b, fi, msgType, mask);
        }

        /// <summary>
        /// This handles arrays defined with the class method not an attribute
        /// </summary>
        public void UnpackArray(StringBuilder info, FieldInfo field, FieldAttrs curAttrs, int length,
            object m, BinaryReader b, MessageTypes msgType, MessageTypes mask)
        {
            // Masking first means only the bits the caller allows take part in the flag test.
            msgType &= mask;

            PackAttributes msgDef = GetMsgDef(msgType, curAttrs);
            if (!CanUnpackField(b, msgType, msgDef, curAttrs)) return;

            // The writer puts a U8, U16 or U32 count before an array whose flags ask for one
            // (FieldSetWriter.PackCountAttributes); that count is the length.
            if ((curAttrs.pa & (PackAttributes.CountFieldU8 | PackAttributes.CountFieldU16 | PackAttributes.CountFieldU32)) != 0)
            {
                HandleCountField(m, b, field, curAttrs.pa);
                // The prefixed length replaces the length argument, so a count prefix overrides
                // both a fixed length and -1.
                length = ((Array)field.GetValue(m)).Length;
            }

            // A length of -1 reads elements one at a time until the stream ends or an element
            // whose type carries EndContinuousUnpack has been read. That last element is kept in
            // the result.
            if (length == -1)
            {
                ArrayList values = new ArrayList();
                while (b.BaseStream.Position != b.BaseStream.Length)
                {
                    // A one-element array in the field makes ReadField's array path read exactly
                    // one element, which is then taken out of index 0.
                    Array arr = Array.CreateInstance(field.FieldType.GetElementType(), 1);
                    field.SetValue(m, arr);
                    ReadField(info, m, b, field, msgType, mask);
                    object val = ((Array)field.GetValue(m)).GetValue(0);

                    values.Add(val);

                    if (val.GetType().GetCustomAttributes(typeof(EndContinuousUnpackAttribute), true).Length == 1)
                    {
                        break;
                    }
                }

                // ToArray with the element type produces a typed array that can be assigned to the
                // field.
                field.SetValue(m, values.ToArray(field.FieldType.GetElementType()));
            }
            else
            {
                // The new array's length is what ReadFieldByClass uses as the element count.
                Array arr = Array.CreateInstance(field.FieldType.GetElementType(), length);
                field.SetValue(m, arr);
                ReadField(info, m, b, field, msgType, mask);
            }
        }

        /// <summary>
        /// Reads a field with some checks.  This handles the checking of packing and 
        /// unpacking attributes combined with count and id fields.
        /// </summary>
        /// <param name="m">The object to read the field on</param>
        public void UnpackField(StringBuilder info, FieldInfo field, FieldAttrs curAttrs,
                    object m, BinaryReader b, MessageTypes msgType, MessageTypes mask)
        {
            msgType &= mask;

            PackAttributes msgDef = GetMsgDef(msgType, curAttrs);
            if (!CanUnpackField(b, msgType, msgDef, curAttrs)) return;

            // Called for every field that passes the gate; it reads nothing when the field has no
            // count flag.
            HandleCountField(m, b, field, msgDef);

            if (IsIdField(msgType, msgDef))
            {
                UnpackIdField(info, m, b, field, msgType, mask);
            }
            else
            {
                ReadField(info, m, b, field, msgType, mask);
            }
        }


        /// <summary>
        /// Any failure on either path is rethrown as CouldNotUnpackException naming the field, its
        /// type and its class. The original message and stack trace go into the text.
        /// </summary>
        public void ReadField(StringBuilder info, object m, BinaryReader b, FieldInfo fi, MessageTypes msgType, MessageTypes mask)
        {
            try
            {
                // With ClassifiedByField, the concrete object is chosen by the current value of
                // another field on the same object, so that field must already hold its value when
                // this one is read.
                if (fi.GetCustomAttributes(typeof(ClassifiedByField), true).Length != 0)
                {
                    ClassifiedByField classifiedBy = (ClassifiedByField)fi.GetCustomAttributes(typeof(ClassifiedByField), true)[0];

                    Debug(info, "Attempting to classify " + fi.Name + " using field " + classifiedBy.fieldName + "\n");

                    FieldInfo classField = m.GetType().GetField(classifiedBy.fieldName);
                    if (classField == null)
                    {
                        string errText = "Could not find classifier field " + classifiedBy.fieldName + " in " + m.GetType().Name;
                        Debug(info, errText + "\n");
                        throw new CouldNotUnpackException(errText);
                    }

                    // The classifier maps that value to an instance. Both the instance and its
                    // runtime type go to ReadClassType, which fills that instance in place.
                    object classifierObj = ObjectClassifierAttribute.
                        GetObjectForClassifierField(classifiedBy, classField.GetValue(m));

                    classifierObj = ReadClassType(info, classifierObj.GetType(), classifierObj, b, msgType, mask);

                    fi.SetValue(m, classifierObj);
                }
                else
                {
                    // The field's current value is passed as the template: an array gives its
                    // length and an object is reused.
                    object newVal = ReadFieldByClass(info, fi.FieldType, fi.GetValue(m), b, msgType, mask);

                    Debug(info, "Read " + fi.Name + " of " + fi.FieldType.Name + " get " + newVal);

                    fi.SetValue(m, newVal);
                }
            }
            catch (Exception e)
            {
                throw new CouldNotUnpackException("When unpacking field " + fi.Name + " of type " + fi.FieldType + " in class " + fi.DeclaringType.Name +
                    " encountered error " + e.Message + "\n" + e.StackTrace);
            }
        }

        public object ReadFieldByClass(StringBuilder exceptionInfo, Type fieldType, object oldValue, BinaryReader b,
                            MessageTypes msgType, MessageTypes mask)
        {
            // Enums read their underlying integer and convert it through its string form.
            // Enum.Parse accepts a numeric string, so a byte 9 with no named member still becomes
            // the enum value 9.
            if (fieldType.IsEnum)
            {
                Type baseEnumType = Enum.GetUnderlyingType(fieldType);
                object val = ReadValueType(baseEnumType, b);
                string thisVal = val.ToString();
                return Enum.Parse(fieldType, thisVal);
            }

            if (fieldType.IsValueType)
            {
                return ReadValueType(fieldType, b);
            }
            else if (fieldType.IsArray)
            {
                // Only single-dimension arrays are supported.
                if (fieldType.GetArrayRank() != 1)
                {
                    throw new CouldNotUnpackException("Don't know how to unpack " + fieldType + " due to multiple dimensions");
                }
                else if(fieldType.GetElementType().IsClass)
                {
                    Array values = Array.CreateInstance(fieldType.GetElementType(), ((Array)oldValue).Length);
                    for (int i = 0; i < values.Length; i++)
                    {
                        object val = ReadClassType(exceptionInfo, fieldType.GetElementType(), null, b, msgType, mask);
                        values.SetValue(val, i);
                    }
                    return values;
                }
                else
                {
                    Array values = Array.CreateInstance(fieldType.GetElementType(), ((Array)oldValue).Length);
                    for (int i = 0; i < values.Length; i++)
                    {
                        object val = ReadValueType(fieldType.GetElementType(), b);
                        values.SetValue(val, i);
                    }
                    return values;
                }
            }
            else if (fieldType.IsClass)
            {
                return ReadClassType(exceptionInfo, fieldType, oldValue, b, msgType, mask);
            }
            else
            {
                throw new CouldNotUnpackException("Unknown field type " + fieldType);
            }
        }


        /// <summary>
        /// Shared by all FieldReader instances; the synchronized wrapper lets concurrent readers
        /// add entries.
        /// </summary>
        static Hashtable readLookup = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// Finds the reader by name as "Read" plus the type name, for example Int32 to ReadInt32
        /// and UInt16 to ReadUInt16. The method is looked up on BinaryReader but invoked on b, so
        /// an override in a BinaryReader subclass is the one that runs. A failed lookup is not
        /// cached.
        /// </summary>
        object ReadValueType(Type typeIn, BinaryReader b)
        {
            Type type;
            if (typeIn.IsEnum)
            {
                type = Enum.GetUnderlyingType(typeIn);
            }
            else
            {
                type = typeIn;
            }

            MethodInfo readMethod = (MethodInfo)readLookup[type];
            if (readMethod == null)
            {
                MethodInfo mi = typeof(BinaryReader).GetMethod("Read" + type.Name);
                if (mi != null)
                {
                    readMethod = mi;
                    readLookup[type] = readMethod;
                }
            }

            if (readMethod == null)
            {
                // Reached for a value type with no matching Read method, such as a user-defined
                // struct.
                throw new CouldNotUnpackException("Unable to unpack " + type.Name);
            }
            else
            {
                try
                {
                    if (typeIn.IsEnum)
                    {
                        return Enum.ToObject(typeIn, readMethod.Invoke(b, new object[] { }));
                    }
                    else
                    {
                        return readMethod.Invoke(b, new object[] { });
                    }
                }
                catch (Exception e)
                {
                    // Invoke wraps the reader's exception, such as an end of stream, so the inner
                    // exception carries the real cause.
                    throw new CouldNotUnpackException("Couldn't unpack " + type.Name + " " + e.Message, e.InnerException);
                }
            }
        }

        /// <summary>
        /// Attempts to read a class type
        /// </summary>
        object ReadClassType(StringBuilder exceptionInfo, Type t, object oldValue, BinaryReader b,
                            MessageTypes msgType, MessageTypes mask)
        {
            // Returns whatever ReadClassTypeDataOnly produced, null included.
            object obj = ReadClassTypeDataOnly(exceptionInfo, t, oldValue, b, msgType, mask);
            if (obj == null)
                return null;
            else
                return obj;
        }

        /// <summary>
        /// Attempts to read a class type
        /// </summary>
        object ReadClassTypeDataOnly(StringBuilder info, Type t, object oldValue, BinaryReader b,
                            MessageTypes msgType, MessageTypes mask)
        {
            // Routes are tried in a fixed order and the first that applies wins. First a
            // BinaryReader constructor. Then, on a reused or default-constructed instance,
            // IPackable, TkUnpackOverride, classification or IAutoPackable. Then a static Get
            // method. Finally, automatic unpacking of the instance.
            string developerInfo = "";

            //2:  Check for constructor with one parameter that is a BinaryReader
            ConstructorInfo constructorInfo = t.GetConstructor(new Type[] { typeof(BinaryReader) });
            if (constructorInfo != null)
            {
                // This route always creates a new object and ignores oldValue.
                return constructorInfo.Invoke(new object[] { b });
            }
            else
            {
                developerInfo += "No BinaryReader constructor! ";
                //3:  Check for an empty constructor & IPackableInterface
                object returnObject = null;

                //Attempt to see if the oldValue can be used instead of instantiating...
                if (oldValue != null)
                {
                    // An existing value is filled in place, so fields the stream skips keep their
                    // earlier values.
                    returnObject = oldValue;
                }
                else
                {
                    //Attempt to instantiate with the default constructor...
                    //Used for both IPackable and static method unpacking
                    constructorInfo = t.GetConstructor(new Type[0]);
                    if (constructorInfo != null)
                    {
                        returnObject = constructorInfo.Invoke(new object[0]);
                    }
                    else
                    {
                        developerInfo += "No default constructor! ";
                    }
                }

                // The interface checks use the requested type t. When no instance exists, these
                // branches fall through to the static Get method.
                if (typeof(Utilities.IPackable).IsAssignableFrom(t))
                {
                    if (returnObject != null)
                    {
                        ((Utilities.IPackable)returnObject).Unpack(b);
                        return returnObject;
                    }
                }
                else if (typeof(TkUnpackOverride).IsAssignableFrom(t))
                {
                    if (returnObject != null)
                    {
                        ((TkUnpackOverride)returnObject).Unpack(su, b, msgType, mask);
                        return returnObject;
                    }
                }
                else if (t.GetCustomAttributes(typeof(ClassifiedUnpackAttribute), false).Length != 0 ||
                    typeof(IUsesClassifier).IsAssignableFrom(t))
                {
                    // Classification builds its own object, so any reused or newly constructed
                    // instance is discarded.
                    return fieldSetReader.AutoUnpackByClassification(info, t, b, msgType, mask);

                }
                else if (typeof(IAutoPackable).IsAssignableFrom(t))
                {
                    if (returnObject != null)
                    {
                        ((IAutoPackable)returnObject).Unpack(b, msgType, mask);
                        return returnObject;
                    }
                }
                else
                {
                    developerInfo += "No IPackable interface! ";
                }

                //4:  Check for static class reader
                MethodInfo mi = t.GetMethod("Get" + t.Name, new Type[] { typeof(BinaryReader) });
                if (mi != null)
                {
                    return mi.Invoke(null, new object[] { b });
                }
                else
                {
                    developerInfo += "No static Get" + t.Name;
                }

                //5:  Check for autounpack
                if (returnObject != null)
                {
                    // Uses the instance's runtime type, which can be a subclass of t when oldValue
                    // was passed. A type with classified types is read by classification;
                    // otherwise its own fields are filled.
                    if (ObjectClassifierAttribute.GetClassifiedTypesFor(returnObject.GetType()).Length != 0)
                    {
                        return fieldSetReader.AutoUnpackByClassification(info, returnObject.GetType(), b, msgType, mask);
                    }
                    else
                    {
                        fieldSetReader.AutoUnpack(info, returnObject, b, msgType, mask);
                        return returnObject;
                    }
                }

                // Reached only when no route applied and no instance could be created.
                throw new Exception("Could not unpack " + t.Name);
            }
        }


        /// <summary>
        /// A null StringBuilder turns logging off.
        /// </summary>
        static void Debug(StringBuilder info, string debug)
        {
            if (info != null)
            {
                info.Append(debug);
            }
        }



    }
}
