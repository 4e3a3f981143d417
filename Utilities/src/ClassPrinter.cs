/*
 * Renders any object as indented text by reflection, for debugging and logging. The public
 * WriteObject overloads fill one StringBuilder through the private WriteObject, which writes the
 * runtime type name and then either hands an IList to WriteList or passes each public instance
 * field to WriteField. Public instance properties come first when they are requested. WriteField
 * picks a format by value kind and calls WriteObject again for class values that declare no
 * ToString of their own, one level deeper. Depth is shown as three spaces per level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Utilities
{
	public static class ClassPrinter
	{
		/// <summary>
		/// Public fields only.
		/// </summary>
		public static string WriteObject(Object o)
		{
			return WriteObject(o, false);
		}

		public static string WriteObject(Object o, bool outputProperties)
		{
			StringBuilder sb = new StringBuilder();
			// Top-level output starts at indent depth 0, and nested members go one level deeper
			// each time.
			WriteObject(sb, o, outputProperties, 0);
			return sb.ToString();
		}

		private static void WriteObject(StringBuilder sb, Object o, bool outputProperties, int numIndents)
		{
			// A null top-level object gives just "NULL", with no indent and no newline.
			if (o == null)
			{
				sb.Append("NULL");
				return;
			}

			Type objectType = o.GetType();
			sb.Append(CreateIndents(numIndents));
			sb.AppendLine(objectType.Name + ":");

			// Lists print their elements instead of their members, so a List<T>'s own public
			// fields never appear.
			if (o is IList)
			{
				WriteList(sb, (IList)o, outputProperties, numIndents);
				return;
			}

			List<MemberInfo> mia = new List<MemberInfo>();
			if (outputProperties)
				mia.AddRange(PropertyGetter.GetPropertiesInDeclareOrder(objectType, BindingFlags.Instance | BindingFlags.Public));
			mia.AddRange(FieldGetter.GetFieldsInDeclareOrder(objectType, BindingFlags.Instance | BindingFlags.Public));

			foreach (MemberInfo mi in mia)
			{
				WriteField(sb, GetValue(mi, o), mi.Name, outputProperties, numIndents + 1);
			}
		}

		private static void WriteList(StringBuilder sb, IList list, bool outputProperties, int numIndents)
		{
			// Byte collections print as hex on one line, so {0x0A, 0xFF} gives "0A FF " with no
			// newline after it.
			if (typeof(IEnumerable<byte>).IsAssignableFrom(list.GetType()))
			{
				sb.Append(CreateIndents(numIndents + 1));
				WriteByteArray(sb, (IEnumerable<byte>)list);
			}
			else
				for (int i = 0; i < list.Count; i++)
				{
					WriteField(sb, list[i], "", outputProperties, numIndents + 1);
				}
		}

		private static void WriteByteArray(StringBuilder sb, IEnumerable<byte> bytes)
		{
			foreach (byte b in bytes)
				sb.AppendFormat("{0:X2} ", b);
		}

		private static void WriteField(StringBuilder sb, Object ob, string name, bool outputProperties, int numIndents)
		{
			string value;

			if (ob == null)
			{
				value = "NULL";
				sb.Append(CreateIndents(numIndents));
				// The name is left-justified and padded to 25 characters, and so is the value,
				// which keeps values in a column.
				sb.AppendFormat("{0,-25} {1,-25}", name, value);
				sb.AppendLine();
				return;
			}

			Type type = ob.GetType();

			// Order matters here: string is a class and enums are value types, so these checks
			// must come before IsValueType and IsClass.
			if (ob is string)
				value = (string)ob;
			else if (type.IsEnum)
				value = ob.ToString();
			else if (type.IsValueType)
				value = FormatValueType(ob, numIndents);
			else if (type.IsArray && type.GetArrayRank() >= 1)
			{
				value = "";
				// Value-type elements run together on the same line; reference-type elements start
				// on a new line, each with its own indent.
				if (!type.GetElementType().IsValueType)
					value = "\n";
				foreach (Object o in (Array)ob)
				{
					value += FormatValueType(o, numIndents);
				}
			}
			else if (type.IsClass)
			{
				StringBuilder localStringBuilder = new StringBuilder();
				// DeclaredOnly means only a ToString declared on the runtime type itself counts,
				// so an inherited override falls back to a recursive member dump.
				MethodInfo toString = type.GetMethod("ToString", BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);

				if (toString != null && toString.GetParameters().Length == 0)
				{
					localStringBuilder.Append((string)toString.Invoke(ob, new Object[0]));
				}
				else
				{
					WriteObject(localStringBuilder, ob, outputProperties, numIndents);
				}

				// Continuation lines of a multi-line value are indented to the current depth.
				value = localStringBuilder.ToString().Replace("\n", "\n" + CreateIndents(numIndents));
			}
			else
				throw new ApplicationException("Unsupported field type: " + type.Name);

			sb.Append(CreateIndents(numIndents));
			sb.AppendFormat("{0,-25} {1,-25}", name, value);
			sb.AppendLine();
		}

		private static Object GetValue(MemberInfo mi, Object o)
		{
			PropertyInfo pi = mi as PropertyInfo;
			FieldInfo fi = mi as FieldInfo;

			if (pi != null)
				return pi.GetValue(o, new Object[0]);
			// The member is assumed to be a field when it is not a property.
			return fi.GetValue(o);
		}

		private static string FormatValueType(Object ob, int numIndents)
		{
			if (ob == null)
				return "null";

			// The hex width is two digits per byte, so Int16 10 gives "0x000A " and Int32 -1 gives
			// "0xFFFFFFFF ".
			if (ob is byte || ob is SByte || ob is UInt16 || ob is Int16 || ob is UInt32 || ob is Int32 || ob is UInt64 || ob is Int64)
				return String.Format("0x{0:X" + 2 * Marshal.SizeOf(ob) + "} ", ob);
			return CreateIndents(numIndents) + ob.ToString() + "\n";
		}

		private static string CreateIndents(int count)
		{
			string indent = "   ";
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < count; i++)
				sb.Append(indent);
			return sb.ToString();
		}
	}
}
