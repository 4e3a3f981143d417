using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Xml;

namespace Utilities.ExtensibleObject
{
    /// <summary>
    /// One property taking part in ExtensibleObject's work, with its behaviours.
    /// </summary>
    internal sealed class ExtensibleMember
    {
        private static readonly Dictionary<Type, ExtensibleMember[]> cache = new Dictionary<Type, ExtensibleMember[]>();

        private readonly MethodInfo getter;
        private readonly MethodInfo setter;

        public PropertyInfo Property { get; private set; }
        public ExtensibleFieldBehaviors Behaviors { get; private set; }
        public string Name { get { return Property.Name; } }
        public Type Type { get { return Property.PropertyType; } }
        public bool CanWrite { get { return setter != null; } }

        private ExtensibleMember(PropertyInfo property, ExtensibleFieldBehaviors behaviors)
        {
            Property = property;
            Behaviors = behaviors;
            getter = property.GetGetMethod(true);
            setter = property.GetSetMethod(true);
        }

        public bool Has(ExtensibleFieldBehaviors flag)
        {
            return (Behaviors & flag) == flag;
        }

        public object GetValue(object target)
        {
            try
            {
                return getter.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public void SetValue(object target, object value)
        {
            try
            {
                setter.Invoke(target, new object[] { value });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// Base class members first, each class in declaration order; a property redeclared or
        /// overridden lower down takes the place of the one above.
        /// </summary>
        public static ExtensibleMember[] GetMembers(Type type)
        {
            lock (cache)
            {
                ExtensibleMember[] members;
                if (!cache.TryGetValue(type, out members))
                {
                    members = FindMembers(type).ToArray();
                    cache[type] = members;
                }
                return members;
            }
        }

        private static List<ExtensibleMember> FindMembers(Type type)
        {
            List<ExtensibleMember> ret = (type.BaseType == null || type.BaseType == typeof(object))
                ? new List<ExtensibleMember>()
                : new List<ExtensibleMember>(GetMembers(type.BaseType));

            PropertyInfo[] props = type.GetProperties(BindingFlags.Instance | BindingFlags.Public |
                                                      BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            Array.Sort(props, (a, b) => a.MetadataToken.CompareTo(b.MetadataToken));
            foreach (PropertyInfo p in props)
            {
                if (p.GetIndexParameters().Length > 0 || p.GetGetMethod(true) == null)
                    continue;

                ExtensibleFieldBehaviors behaviors;
                ExtensibleFieldAttribute attr = (ExtensibleFieldAttribute)Attribute.GetCustomAttribute(p, typeof(ExtensibleFieldAttribute), true);
                if (attr != null)
                    behaviors = attr.Behaviors;
                else if (p.GetGetMethod() != null && p.GetSetMethod() != null)
                    behaviors = ExtensibleFieldBehaviors.Default;
                else
                    behaviors = ExtensibleFieldBehaviors.None;

                int index = ret.FindIndex(m => m.Name == p.Name);
                if (behaviors == ExtensibleFieldBehaviors.None)
                {
                    if (index >= 0)
                        ret.RemoveAt(index);
                    continue;
                }
                ExtensibleMember member = new ExtensibleMember(p, behaviors);
                if (index >= 0)
                    ret[index] = member;
                else
                    ret.Add(member);
            }
            return ret;
        }
    }

    /// <summary>
    /// Compares, copies and saves member values: simple values (numbers, enums, strings),
    /// extensible objects, arrays and lists (item by item), types with a static Parse(string),
    /// packable types (their packed bytes), types with a string TypeConverter, and any other
    /// object by its own public read/write properties.
    /// </summary>
    internal static class ExtensibleValue
    {
        private const string ItemElement = "Item";
        private const string NullAttribute = "IsNull";
        private const string TypeAttribute = "Type";

        private static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();

        #region Members of one object

        public static bool MembersEqual(object a, object b)
        {
            foreach (ExtensibleMember m in ExtensibleMember.GetMembers(a.GetType()))
            {
                if (!m.Has(ExtensibleFieldBehaviors.IncludeInEquality))
                    continue;
                object va = m.GetValue(a);
                object vb = m.GetValue(b);
                if (m.Has(ExtensibleFieldBehaviors.TreatAsReference) ? !ReferenceEquals(va, vb) : !AreEqual(va, vb))
                    return false;
            }
            return true;
        }

        public static int MembersHash(object a)
        {
            int hash = a.GetType().GetHashCode();
            foreach (ExtensibleMember m in ExtensibleMember.GetMembers(a.GetType()))
            {
                if (!m.Has(ExtensibleFieldBehaviors.IncludeInEquality))
                    continue;
                object v = m.GetValue(a);
                int h = m.Has(ExtensibleFieldBehaviors.TreatAsReference) ? RuntimeHelpers.GetHashCode(v) : Hash(v);
                hash = unchecked(hash * 31 + h);
            }
            return hash;
        }

        public static void WriteMembersXml(XmlElement element, object obj)
        {
            foreach (ExtensibleMember m in ExtensibleMember.GetMembers(obj.GetType()))
            {
                if (!m.Has(ExtensibleFieldBehaviors.IncludeInXml))
                    continue;
                XmlElement child = element.OwnerDocument.CreateElement(XmlConvert.EncodeLocalName(m.Name));
                WriteXml(child, m.GetValue(obj), m.Type, m.Has(ExtensibleFieldBehaviors.EnumString));
                element.AppendChild(child);
            }
        }

        public static void ReadMembersXml(XmlElement element, object obj)
        {
            Dictionary<string, XmlElement> children = new Dictionary<string, XmlElement>();
            foreach (XmlNode n in element.ChildNodes)
            {
                if (n is XmlElement && !children.ContainsKey(n.Name))
                    children[n.Name] = (XmlElement)n;
            }
            foreach (ExtensibleMember m in ExtensibleMember.GetMembers(obj.GetType()))
            {
                XmlElement child;
                if (!m.Has(ExtensibleFieldBehaviors.IncludeInXml) ||
                    !children.TryGetValue(XmlConvert.EncodeLocalName(m.Name), out child))
                    continue;
                object current = m.GetValue(obj);
                object value = ReadXml(child, m.Type, current, m.Has(ExtensibleFieldBehaviors.PreserveObject));
                if (!ReferenceEquals(value, current) && m.CanWrite)
                    m.SetValue(obj, value);
            }
        }

        public static void WriteMembers(BinaryWriter writer, object obj)
        {
            foreach (ExtensibleMember m in ExtensibleMember.GetMembers(obj.GetType()))
            {
                if (m.Has(ExtensibleFieldBehaviors.IncludeInBytes))
                    Write(writer, m.GetValue(obj), m.Type);
            }
        }

        public static void ReadMembers(BinaryReader reader, object obj)
        {
            foreach (ExtensibleMember m in ExtensibleMember.GetMembers(obj.GetType()))
            {
                if (!m.Has(ExtensibleFieldBehaviors.IncludeInBytes))
                    continue;
                object current = m.GetValue(obj);
                object value = Read(reader, m.Type, current, m.Has(ExtensibleFieldBehaviors.PreserveObject));
                if (!ReferenceEquals(value, current) && m.CanWrite)
                    m.SetValue(obj, value);
            }
        }

        #endregion

        #region Equality, hash, clone of one value

        public static bool AreEqual(object a, object b)
        {
            if (ReferenceEquals(a, b))
                return true;
            if (a == null || b == null || a.GetType() != b.GetType())
                return false;
            Type t = a.GetType();
            if (IsSimple(t) || a is IExtensibleObject)
                return a.Equals(b);
            if (a is IList && !OverridesEquals(t))
            {
                IList la = (IList)a, lb = (IList)b;
                if (la.Count != lb.Count)
                    return false;
                for (int i = 0; i < la.Count; i++)
                {
                    if (!AreEqual(la[i], lb[i]))
                        return false;
                }
                return true;
            }
            if (!OverridesEquals(t) && a is IPackable)
                return BytesEqual(Pack((IPackable)a), Pack((IPackable)b));
            return a.Equals(b);
        }

        public static int Hash(object v)
        {
            if (v == null)
                return 0;
            Type t = v.GetType();
            if (v is IList && !IsSimple(t) && !(v is IExtensibleObject) && !OverridesEquals(t))
            {
                int hash = 17;
                foreach (object item in (IList)v)
                    hash = unchecked(hash * 31 + Hash(item));
                return hash;
            }
            if (!OverridesEquals(t) && v is IPackable)
            {
                int hash = 17;
                foreach (byte b in Pack((IPackable)v))
                    hash = unchecked(hash * 31 + b);
                return hash;
            }
            return v.GetHashCode();
        }

        /// <summary>
        /// Deep copy where the type allows one; immutable and unknown objects are shared.
        /// </summary>
        public static object Clone(object v)
        {
            if (v == null)
                return null;
            Type t = v.GetType();
            if (IsSimple(t) || t.IsValueType)
                return v;
            if (v is Array)
            {
                Array src = (Array)v;
                Array copy = Array.CreateInstance(t.GetElementType(), src.Length);
                for (int i = 0; i < src.Length; i++)
                    copy.SetValue(Clone(src.GetValue(i)), i);
                return copy;
            }
            if (v is ICloneable)
                return ((ICloneable)v).Clone();
            if (v is IList)
            {
                IList copy = Create(t) as IList;
                if (copy == null)
                    return v;
                foreach (object item in (IList)v)
                    copy.Add(Clone(item));
                return copy;
            }
            if (v is IPackable)
            {
                IPackable copy = Create(t) as IPackable;
                if (copy == null)
                    return v;
                Unpack(copy, Pack((IPackable)v));
                return copy;
            }
            return v;
        }

        #endregion

        #region XML of one value

        private static void WriteXml(XmlElement e, object v, Type declared, bool enumAsName)
        {
            if (v == null)
            {
                e.SetAttribute(NullAttribute, "true");
                return;
            }
            Type t = v.GetType();
            if (t != Effective(declared))
                e.SetAttribute(TypeAttribute, TypeName(t));

            Type element;
            if (IsSimple(t))
                e.InnerText = SimpleToString(v, enumAsName);
            else if (v is IExtensibleObject)
                ((IExtensibleObject)v).ToXml(e);
            else if ((element = ListElementType(t)) != null)
            {
                foreach (object item in (IList)v)
                {
                    XmlElement child = e.OwnerDocument.CreateElement(ItemElement);
                    WriteXml(child, item, element, enumAsName);
                    e.AppendChild(child);
                }
            }
            else if (GetParse(t) != null)
                e.InnerText = v.ToString();
            else if (v is IPackable)
                e.InnerText = ToHex(Pack((IPackable)v));
            else if (HasStringConverter(t))
                e.InnerText = TypeDescriptor.GetConverter(t).ConvertToInvariantString(v);
            else
                WriteMembersXml(e, v);
        }

        private static object ReadXml(XmlElement e, Type declared, object current, bool preserve)
        {
            if (e.GetAttribute(NullAttribute) == "true")
                return null;
            Type t = e.HasAttribute(TypeAttribute) ? ResolveType(e.GetAttribute(TypeAttribute)) : Effective(declared);

            Type element;
            if (IsSimple(t))
                return SimpleFromString(e.InnerText, t);
            if (typeof(IExtensibleObject).IsAssignableFrom(t))
            {
                IExtensibleObject target = Reuse(current, t) ? (IExtensibleObject)current : (IExtensibleObject)CreateOrThrow(t);
                target.FromXml(e);
                return target;
            }
            if ((element = ListElementType(t)) != null)
            {
                IList old = Reuse(current, t) ? (IList)current : null;
                List<object> items = new List<object>();
                foreach (XmlNode n in e.ChildNodes)
                {
                    if (n is XmlElement && n.Name == ItemElement)
                        items.Add(ReadXml((XmlElement)n, element, old != null && items.Count < old.Count ? old[items.Count] : null, false));
                }
                return FillList(t, element, old, items, preserve);
            }
            MethodInfo parse = GetParse(t);
            if (parse != null)
                return Invoke(parse, e.InnerText);
            if (typeof(IPackable).IsAssignableFrom(t))
                return UnpackNew(t, current, FromHex(e.InnerText));
            if (HasStringConverter(t))
                return TypeDescriptor.GetConverter(t).ConvertFromInvariantString(e.InnerText);
            object plain = Create(t) ?? (Reuse(current, t) ? current : CreateOrThrow(t));
            ReadMembersXml(e, plain);
            return plain;
        }

        #endregion

        #region Bytes of one value

        private static void Write(BinaryWriter w, object v, Type declared)
        {
            if (v == null)
            {
                w.Write((byte)0);
                return;
            }
            Type t = v.GetType();
            if (t == Effective(declared))
                w.Write((byte)1);
            else
            {
                w.Write((byte)2);
                w.Write(TypeName(t));
            }

            Type element;
            if (IsSimple(t))
                WriteSimple(w, v);
            else if (v is IExtensibleObject)
                WriteBlock(w, ((IExtensibleObject)v).ToBytes());
            else if ((element = ListElementType(t)) != null)
            {
                IList list = (IList)v;
                w.Write(list.Count);
                foreach (object item in list)
                    Write(w, item, element);
            }
            else if (v is IPackable)
                WriteBlock(w, Pack((IPackable)v));
            else if (GetParse(t) != null)
                w.Write(v.ToString());
            else if (HasStringConverter(t))
                w.Write(TypeDescriptor.GetConverter(t).ConvertToInvariantString(v));
            else
                WriteMembers(w, v);
        }

        private static object Read(BinaryReader r, Type declared, object current, bool preserve)
        {
            byte tag = r.ReadByte();
            if (tag == 0)
                return null;
            Type t = tag == 1 ? Effective(declared) : ResolveType(r.ReadString());

            Type element;
            if (IsSimple(t))
                return ReadSimple(r, t);
            if (typeof(IExtensibleObject).IsAssignableFrom(t))
            {
                IExtensibleObject target = Reuse(current, t) ? (IExtensibleObject)current : (IExtensibleObject)CreateOrThrow(t);
                target.FromBytes(ReadBlock(r));
                return target;
            }
            if ((element = ListElementType(t)) != null)
            {
                IList old = Reuse(current, t) ? (IList)current : null;
                int count = r.ReadInt32();
                List<object> items = new List<object>(count);
                for (int i = 0; i < count; i++)
                    items.Add(Read(r, element, old != null && i < old.Count ? old[i] : null, false));
                return FillList(t, element, old, items, preserve);
            }
            if (typeof(IPackable).IsAssignableFrom(t))
                return UnpackNew(t, current, ReadBlock(r));
            MethodInfo parse = GetParse(t);
            if (parse != null)
                return Invoke(parse, r.ReadString());
            if (HasStringConverter(t))
                return TypeDescriptor.GetConverter(t).ConvertFromInvariantString(r.ReadString());
            object plain = Create(t) ?? (Reuse(current, t) ? current : CreateOrThrow(t));
            ReadMembers(r, plain);
            return plain;
        }

        private static void WriteBlock(BinaryWriter w, byte[] bytes)
        {
            w.Write(bytes.Length);
            w.Write(bytes);
        }

        private static byte[] ReadBlock(BinaryReader r)
        {
            int len = r.ReadInt32();
            byte[] bytes = r.ReadBytes(len);
            if (bytes.Length != len)
                throw new EndOfStreamException();
            return bytes;
        }

        private static void WriteSimple(BinaryWriter w, object v)
        {
            switch (Type.GetTypeCode(v.GetType()))
            {
                case TypeCode.Boolean: w.Write((bool)v); break;
                case TypeCode.Char: w.Write((char)v); break;
                case TypeCode.SByte: w.Write(Convert.ToSByte(v)); break;
                case TypeCode.Byte: w.Write(Convert.ToByte(v)); break;
                case TypeCode.Int16: w.Write(Convert.ToInt16(v)); break;
                case TypeCode.UInt16: w.Write(Convert.ToUInt16(v)); break;
                case TypeCode.Int32: w.Write(Convert.ToInt32(v)); break;
                case TypeCode.UInt32: w.Write(Convert.ToUInt32(v)); break;
                case TypeCode.Int64: w.Write(Convert.ToInt64(v)); break;
                case TypeCode.UInt64: w.Write(Convert.ToUInt64(v)); break;
                case TypeCode.Single: w.Write((float)v); break;
                case TypeCode.Double: w.Write((double)v); break;
                case TypeCode.Decimal: w.Write((decimal)v); break;
                case TypeCode.DateTime: w.Write(((DateTime)v).ToBinary()); break;
                case TypeCode.String: w.Write((string)v); break;
                default: throw new NotSupportedException(v.GetType().FullName);
            }
        }

        private static object ReadSimple(BinaryReader r, Type t)
        {
            object v;
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Boolean: v = r.ReadBoolean(); break;
                case TypeCode.Char: v = r.ReadChar(); break;
                case TypeCode.SByte: v = r.ReadSByte(); break;
                case TypeCode.Byte: v = r.ReadByte(); break;
                case TypeCode.Int16: v = r.ReadInt16(); break;
                case TypeCode.UInt16: v = r.ReadUInt16(); break;
                case TypeCode.Int32: v = r.ReadInt32(); break;
                case TypeCode.UInt32: v = r.ReadUInt32(); break;
                case TypeCode.Int64: v = r.ReadInt64(); break;
                case TypeCode.UInt64: v = r.ReadUInt64(); break;
                case TypeCode.Single: v = r.ReadSingle(); break;
                case TypeCode.Double: v = r.ReadDouble(); break;
                case TypeCode.Decimal: v = r.ReadDecimal(); break;
                case TypeCode.DateTime: v = DateTime.FromBinary(r.ReadInt64()); break;
                case TypeCode.String: v = r.ReadString(); break;
                default: throw new NotSupportedException(t.FullName);
            }
            return t.IsEnum ? Enum.ToObject(t, v) : v;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Numbers, bool, char, string, decimal, DateTime and enums.
        /// </summary>
        private static bool IsSimple(Type t)
        {
            TypeCode code = Type.GetTypeCode(t);
            return code != TypeCode.Object && code != TypeCode.Empty && code != TypeCode.DBNull;
        }

        private static Type Effective(Type declared)
        {
            return Nullable.GetUnderlyingType(declared) ?? declared;
        }

        private static bool OverridesEquals(Type t)
        {
            MethodInfo eq = t.GetMethod("Equals", new Type[] { typeof(object) });
            return eq != null && eq.DeclaringType != typeof(object) && eq.DeclaringType != typeof(ValueType);
        }

        /// <summary>
        /// The item type of an array or list type; null for other types.
        /// </summary>
        private static Type ListElementType(Type t)
        {
            if (t.IsArray)
                return t.GetElementType();
            if (!typeof(IList).IsAssignableFrom(t))
                return null;
            for (Type b = t; b != null; b = b.BaseType)
            {
                if (b.IsGenericType && b.GetGenericTypeDefinition() == typeof(List<>))
                    return b.GetGenericArguments()[0];
            }
            foreach (Type i in t.GetInterfaces())
            {
                if (i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>))
                    return i.GetGenericArguments()[0];
            }
            return typeof(object);
        }

        /// <summary>
        /// A new list of type t holding items; the list already held is filled instead when the
        /// member asks for it (PreserveObject) or no new one can be made.
        /// </summary>
        private static object FillList(Type t, Type element, IList old, List<object> items, bool preserve)
        {
            if (t.IsArray)
            {
                Array arr = Array.CreateInstance(element, items.Count);
                for (int i = 0; i < items.Count; i++)
                    arr.SetValue(items[i], i);
                return arr;
            }
            IList target = (preserve && old != null) ? null : Create(t) as IList;
            if (target == null)
            {
                target = old ?? (IList)CreateOrThrow(t);
                target.Clear();
            }
            foreach (object item in items)
                target.Add(item);
            return target;
        }

        private static bool Reuse(object current, Type t)
        {
            return current != null && current.GetType() == t;
        }

        private static MethodInfo GetParse(Type t)
        {
            MethodInfo parse = t.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static, null, new Type[] { typeof(string) }, null);
            return (parse != null && parse.ReturnType == t) ? parse : null;
        }

        private static bool HasStringConverter(Type t)
        {
            TypeConverter conv = TypeDescriptor.GetConverter(t);
            return conv.GetType() != typeof(TypeConverter) &&
                   conv.CanConvertTo(typeof(string)) && conv.CanConvertFrom(typeof(string));
        }

        private static object Invoke(MethodInfo method, params object[] args)
        {
            try
            {
                return method.Invoke(null, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// A new instance through the parameterless constructor (public or not); null for
        /// abstract types, interfaces and types without one.
        /// </summary>
        private static object Create(Type t)
        {
            if (t.IsAbstract || t.IsInterface)
                return null;
            if (t.IsValueType)
                return Activator.CreateInstance(t);
            if (t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null)
                return null;
            return Activator.CreateInstance(t, true);
        }

        private static object CreateOrThrow(Type t)
        {
            object o = Create(t);
            if (o == null)
                throw new InvalidOperationException("Cannot create an instance of " + t.FullName + " to load a value into");
            return o;
        }

        private static byte[] Pack(IPackable p)
        {
            using (MemoryStream mem = new MemoryStream())
            {
                BigEndianBinaryWriter writer = new BigEndianBinaryWriter(mem);
                p.Pack(writer);
                writer.Flush();
                return mem.ToArray();
            }
        }

        private static void Unpack(IPackable p, byte[] bytes)
        {
            using (MemoryStream mem = new MemoryStream(bytes))
            {
                p.Unpack(new BigEndianBinaryReader(mem));
            }
        }

        private static object UnpackNew(Type t, object current, byte[] bytes)
        {
            IPackable target = (IPackable)(Create(t) ?? (Reuse(current, t) ? current : CreateOrThrow(t)));
            Unpack(target, bytes);
            return target;
        }

        private static bool BytesEqual(byte[] a, byte[] b)
        {
            if (a.Length != b.Length)
                return false;
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                    return false;
            }
            return true;
        }

        private static string SimpleToString(object v, bool enumAsName)
        {
            Type t = v.GetType();
            if (t.IsEnum)
                return enumAsName ? v.ToString() : Convert.ToString(Convert.ChangeType(v, Enum.GetUnderlyingType(t)), CultureInfo.InvariantCulture);
            if (v is float || v is double)
                return ((IFormattable)v).ToString("R", CultureInfo.InvariantCulture);
            if (v is DateTime)
                return ((DateTime)v).ToString("o", CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        private static object SimpleFromString(string s, Type t)
        {
            if (t.IsEnum)
                return Enum.Parse(t, s);
            if (t == typeof(string))
                return s;
            if (t == typeof(DateTime))
                return DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
        }

        private static string ToHex(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        private static byte[] FromHex(string s)
        {
            s = s.Trim();
            byte[] bytes = new byte[s.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = byte.Parse(s.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return bytes;
        }

        private static string TypeName(Type t)
        {
            return t.FullName + ", " + t.Assembly.GetName().Name;
        }

        private static Type ResolveType(string name)
        {
            lock (typeCache)
            {
                Type t;
                if (typeCache.TryGetValue(name, out t))
                    return t;
                t = Type.GetType(name, false);
                if (t == null)
                {
                    string fullName = name.Split(',')[0].Trim();
                    foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        t = a.GetType(fullName, false);
                        if (t != null)
                            break;
                    }
                }
                if (t == null)
                    throw new TypeLoadException("Unknown type in saved data: " + name);
                typeCache[name] = t;
                return t;
            }
        }

        #endregion
    }
}
