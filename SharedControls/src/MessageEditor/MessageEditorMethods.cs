/*
 * Static helpers that the message editor shares. They classify numeric types, parse numbers and
 * enum names, format type names and enum values for display, pad controls for drop-downs, and pick
 * a concrete type for classified structures. GetEnumName and ParseEnumName use the same ", "
 * separator, so a flags string written by one can be read back by the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace SharedControls.MessageEditor
{
    public static class MessageEditorMethods
    {
        public static bool IsNumber(Type type)
        {
            return IsUnsignedNumber(type) ||
                   IsSignedNumber(type);
        }

        public static bool IsUnsignedNumber(Type type)
        {
            return type == typeof(byte) ||
                   type == typeof(ushort) ||
                   type == typeof(UInt24) ||
                   type == typeof(uint) ||
                   type == typeof(ulong);
        }

        public static bool IsSignedNumber(Type type)
        {
            return type == typeof(sbyte) ||
                   type == typeof(short) ||
                   type == typeof(Int24) ||
                   type == typeof(int) ||
                   type == typeof(long);
        }

        public static object ParseNumber(string str, Type type)
        {
            // Signed types are parsed as decimal through long, so a "0x" prefix is only accepted
            // for unsigned types.
            if (IsSignedNumber(type))
                return util.ConvertType(long.Parse(str), type);

            bool isHex = false;
            // Example: "0x1F" has its prefix removed to give "1F", which is parsed as hex to 31
            // and then converted to the target type.
            if (str.ToLower().StartsWith("0x"))
            {
                isHex = true;
                str = str.Substring(2);
            }

            ulong value;
            if (isHex)
                value = ulong.Parse(str, System.Globalization.NumberStyles.HexNumber);
            else
                value = ulong.Parse(str);

            return util.ConvertType(value, type);
        }

        public static Control GetPaddedControl(Control ctrl)
        {
            Panel pnlControl = new Panel();
            // The panel adds a 4-pixel margin on every side. For example, a 100x20 control gives a
            // 108x28 panel with the control at (4,4), and the anchors let it grow with the panel.
            pnlControl.Size = new Size(ctrl.Width + 8, ctrl.Height + 8);
            pnlControl.Controls.Add(ctrl);
            ctrl.Location = new Point(4, 4);
            ctrl.Anchor = AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Left;
            return pnlControl;
        }

        public static string GetPrettyTypeName(Type type, MessageManagement management)
        {
            // The size in bytes times 8 gives the bit width, so short becomes "S16" and uint
            // becomes "U32".
            if (IsSignedNumber(type))
                return "S" + (Marshal.SizeOf(type) * 8).ToString();
            else if (IsUnsignedNumber(type))
                return "U" + (Marshal.SizeOf(type) * 8).ToString();

            ICustomTypeDescriptor desc = management.GetCustomTypeDescriptor(type);
            if (desc != null)
                return desc.LongName;

            return util.SpaceOnCapsAndCapAcros(type.Name);
        }

        public static string GetEnumName(object enumVal, IEnumDescriptor descriptor)
        {
            // The value is converted to the descriptor's base type so that it compares equal to
            // the entry values.
            object convertedEnum = util.ConvertType(enumVal, descriptor.BaseType);

            if (descriptor.IsFlags)
            {
                List<string> names = new List<string>();

                // Every entry whose bits overlap the value is listed. For example, with A=1, B=2
                // and C=4, the value 5 gives "A, C". An entry whose value is zero never matches.
                ulong flags = util.ConvertType<ulong>(convertedEnum);

                foreach (var entry in descriptor.GetEntries())
                {
                    ulong val = util.ConvertType<ulong>(entry.Value);
                    if ((flags & val) != 0)
                        names.Add(entry.LongName);
                }

                // A flags value that matches no entry, including zero, shows as "None".
                if (names.Count == 0)
                    return "None";

                return string.Join(", ", names.ToArray());
            }
            else
            {
                foreach (var entry in descriptor.GetEntries())
                    if (entry.Value.Equals(convertedEnum))
                        return entry.LongName;

                // A plain enum value with no matching entry falls back to its number.
                return util.ConvertType(enumVal, descriptor.BaseType).ToString();
            }
        }

        public static object ParseEnumName(string str, IEnumDescriptor descriptor)
        {
            // Text made only of digits is read as a number of the enum's underlying type. A "0x"
            // string does not take this path, because 'x' is not a digit.
            if (str.All(char.IsDigit))
                return MessageEditorMethods.ParseNumber(str, Enum.GetUnderlyingType(descriptor.Type));

            ulong baseValue = 0;

            // Splitting on ", " undoes the join in GetEnumName, so "A, C" becomes A|C, which is 5
            // in the example above.
            var strs = str.Split(new string[] { ", " }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var subStr in strs)
            {
                foreach (var entry in descriptor.GetEntries())
                {
                    if (entry.LongName == subStr)
                    {
                        // For a plain enum, the first name that matches returns that entry
                        // directly. Names that match no entry are skipped, and if nothing matches
                        // the result is zero.
                        if (!descriptor.IsFlags)
                            return entry.Value;

                        object tempObj = util.ConvertType(entry.Value, descriptor.BaseType);
                        ulong tempVal = util.ConvertType<ulong>(tempObj);

                        baseValue |= tempVal;
                        break;
                    }
                }
            }

            

            // The OR-ed bits pass through the base type first and are then converted to the enum
            // type itself.
            object enumVal = util.ConvertType(baseValue, descriptor.BaseType);
            return util.ConvertType(enumVal, ((ICustomTypeDescriptor)descriptor).Type);
        }

        public static Type GetNonAbstractType(Type baseType, MessageManagement management)
        {
            IClassifiedStructureDescriptor classifed = management.GetCustomTypeDescriptor(baseType) as IClassifiedStructureDescriptor;

            if (classifed != null)
            {
                var subList = new List<ISubStructureDescriptor>(classifed.GetSubStructures());
                // For a classified structure, the first sub-structure's target type is used as the
                // concrete type.
                baseType = subList[0].TargetType;
            }

            return baseType;
        }
    }
}
