/*
 * Writes one value to a BinaryWriter, choosing the route from its runtime type. Arrays go element
 * by element, enums and primitives go through the writer's matching Write overload, and classes go
 * through IPackable, TkPackOverride, IAutoPackable or, failing those, FieldSetWriter.AutoPack. No
 * array length is written here; any count prefix is written by FieldSetWriter before this is
 * called. The type and mask go unchanged to class packers, so nested objects are filtered by the
 * same message type.
 */
using System;
using System.Text;
using System.IO;
using System.Reflection;


namespace AutoPacker
{
    public class FieldWriter
    {
        SendingUtil su;
        FieldSetWriter fieldSetWriter;

        public FieldWriter(FieldSetWriter fieldSetWriter, SendingUtil su)
        {
            this.su = su;
            this.fieldSetWriter = fieldSetWriter;
        }

        /// <summary>
        /// Enums are written as their underlying integer type, for example a byte-based enum
        /// through Write(byte).
        /// </summary>
        Type GetValueType(Type t)
        {
            if (t.IsEnum) return Enum.GetUnderlyingType(t);
            else return t;
        }

        /// <summary>
        /// Looks the overload up on the writer's runtime type with an exact parameter type, so
        /// Int32 finds Write(int). A type with no such overload, such as a user-defined struct,
        /// throws.
        /// </summary>
        MethodInfo GetValueTypeWriter(StringBuilder info, BinaryWriter b, Type valueType)
        {
            MethodInfo writeMethod = b.GetType().GetMethod("Write", new Type[] { valueType });
            if (writeMethod == null)
            {
                Debug(info, "Could not find a " + b.GetType() + " method for writing " + valueType);
                throw new Exception("Don't know how to pack " + valueType);
            }
            return writeMethod;
        }

        /// <summary>
        /// The overload is found once from the element type and reused for every element. Elements
        /// are written back to back with no separator.
        /// </summary>
        void WriteValueTypeArray(StringBuilder info, BinaryWriter b, object fieldValue, Type fieldType)
        {
            Type valueType = GetValueType(fieldType.GetElementType());
            MethodInfo writeMethod = GetValueTypeWriter(info, b, valueType);

            foreach (object o in ((Array)fieldValue))
            {
                writeMethod.Invoke(b, new object[] { o });
            }
        }

        /// <summary>
        /// The route is chosen from the declared element type, not from each element's runtime
        /// type, and every element is cast to that interface.
        /// </summary>
        void WriteClassArray(StringBuilder info, BinaryWriter b, object fieldValue, Type fieldType,
            MessageTypes type, MessageTypes mask)
        {
            Array vals = (Array)fieldValue;
            if (typeof(Utilities.IPackable).IsAssignableFrom(fieldType.GetElementType()))
            {
                foreach (object o in vals)
                {
                    Utilities.IPackable ip = (Utilities.IPackable)o;
                    ip.Pack(b);
                }
            }
            else if (typeof(TkPackOverride).IsAssignableFrom(fieldType.GetElementType()))
            {
                foreach (object o in vals)
                {
                    TkPackOverride pk = (TkPackOverride)o;
                    pk.Pack(su, b, type, mask);
                }
            }
            else if (typeof(IAutoPackable).IsAssignableFrom(fieldType.GetElementType()))
            {
                foreach (object o in vals)
                {
                    IAutoPackable pk = (IAutoPackable)o;
                    pk.Pack(b, type, mask);
                }
            }
            else
            {
                //Need to autopack
                foreach (object o in vals)
                {
                    fieldSetWriter.AutoPack(info, o, b, type, mask);
                }
            }
        }


        void WriteArray(StringBuilder info, BinaryWriter b, object fieldValue, Type fieldType,
            MessageTypes type, MessageTypes mask)
        {
            // Only single-dimension arrays are supported, matching the reader.
            if (fieldType.GetArrayRank() != 1)
            {
                throw new Exception("Don't know how to pack " + fieldType + " due to multiple dimensions");
            }
            else
            {
                // Arrays of structs or enums go to the value writer; only reference-type elements
                // take the class routes.
                if (fieldType.GetElementType().IsClass)
                {
                    WriteClassArray(info, b, fieldValue, fieldType, type, mask);
                }
                else
                {
                    WriteValueTypeArray(info, b, fieldValue, fieldType);
                }
            }
        }

        void WriteValueType(StringBuilder info, BinaryWriter b, object fieldValue, Type fieldType)
        {
            Type valueType = GetValueType(fieldType);
            MethodInfo writeMethod = GetValueTypeWriter(info, b, valueType);
            writeMethod.Invoke(b, new object[] { fieldValue });
        }

        /// <summary>
        /// Handles writing a class.  "type" and "mask" specify what conditions we need to write on, used by
        /// AutoPacker / Unpacker...
        /// </summary>
        void WriteClass(StringBuilder info, BinaryWriter b, object fieldValue, Type fieldType, MessageTypes type, MessageTypes mask)
        {
            // When a type implements several interfaces, IPackable wins over TkPackOverride, which
            // wins over IAutoPackable. fieldType is the runtime type of the value.
            if (typeof(Utilities.IPackable).IsAssignableFrom(fieldType))
            {
                Utilities.IPackable iPack = (Utilities.IPackable)fieldValue;
                iPack.Pack(b);
            }
            else if (typeof(TkPackOverride).IsAssignableFrom(fieldType))
            {
                TkPackOverride pk = (TkPackOverride)fieldValue;
                pk.Pack(su, b, type, mask);
            }
            else if (typeof(IAutoPackable).IsAssignableFrom(fieldType))
            {
                IAutoPackable iAPack = (IAutoPackable)fieldValue;
                iAPack.Pack(b, type, mask);
            }
            else
            {
                // A class with none of the interfaces falls back to automatic packing of its own
                // fields.
                fieldSetWriter.AutoPack(info, fieldValue, b, type, mask);
            }
        }

        /// <summary>
        /// Handles writing a class.  "type" and "mask" specify what conditions we need to write on, used by
        /// AutoPacker / Unpacker...
        /// </summary>
        public void WriteField(StringBuilder info, object fieldValue, BinaryWriter b, MessageTypes type, MessageTypes mask)
        {
            //Special case value types
            Type fieldType = fieldValue.GetType();
            // The route follows fieldValue.GetType(), so the value must not be null. Arrays are
            // tested first, so they never reach the value-type or class branches.
            if (fieldType.IsArray)
            {
                WriteArray(info, b, fieldValue, fieldType, type, mask);
            }
            else if (fieldType.IsValueType)
            {
                WriteValueType(info, b, fieldValue, fieldType);
            }
            else if (fieldType.IsClass)
            {
                WriteClass(info, b, fieldValue, fieldType, type, mask);
            }
            else
            {
                Debug(info, "Cannot pack " + type);
                throw new Exception("Cannot pack " + type);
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
