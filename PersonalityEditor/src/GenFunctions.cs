using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Ixnedex.Utils.Internal;
using Utilities;

namespace PersonalityEditor
{
    /// <summary>
    /// Small helpers shared by the editor's forms, the profile model and the command line.
    /// </summary>
    public static class GenFunctions
    {
        /// <summary>
        /// A resource embedded in this assembly, e.g. "PersonalityEditor.Resources.struct.ico".
        /// </summary>
        public static Stream GetResourceStream(string name)
        {
            Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name);
            if (stream == null)
                throw new FileNotFoundException("Embedded resource not found", name);
            return stream;
        }

        public static ulong[] Clone(ulong[] values)
        {
            return (ulong[])values.Clone();
        }

        /// <summary>
        /// Element by element; two nulls are equal.
        /// </summary>
        public static bool Equals<T>(T[] a, T[] b)
        {
            if (a == null || b == null)
                return a == b;
            if (a.Length != b.Length)
                return false;
            for (int i = 0; i < a.Length; i++)
            {
                if (!object.Equals(a[i], b[i]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Floating point fields store the 32-bit IEEE pattern of the float in the low half.
        /// </summary>
        public static ulong FloatToUlong(float value)
        {
            return BitConverter.ToUInt32(BitConverter.GetBytes(value), 0);
        }

        public static float UlongToFloat(ulong value)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes((uint)value), 0);
        }

        /// <summary>
        /// A bit count as bytes and bits, e.g. 20 gives "2 bytes, 4 bits" and 16 "2 bytes".
        /// </summary>
        public static string FormatNumBits(ulong bits)
        {
            string text = (bits / 8) + " bytes";
            if (bits % 8 != 0)
                text += ", " + (bits % 8) + " bits";
            return text;
        }

        /// <summary>
        /// Values as hex without prefix, separated by commas, as ParseUlongList reads them.
        /// </summary>
        public static string FormatUlongList(ulong[] values)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < values.Length; i++)
            {
                if (i > 0)
                    sb.Append(',');
                sb.Append(values[i].ToString("X"));
            }
            return sb.ToString();
        }

        public static ulong[] ParseUlongList(string text)
        {
            string[] parts = text.Split(new[] { ',', ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            ulong[] values = new ulong[parts.Length];
            for (int i = 0; i < parts.Length; i++)
                values[i] = util.Parse(parts[i], true);
            return values;
        }

        /// <summary>
        /// Stops layout and drawing of a control while it is refilled; Thaw undoes it.
        /// </summary>
        public static void Freeze(Control control)
        {
            control.SuspendLayout();
        }

        public static void Thaw(Control control)
        {
            control.ResumeLayout(true);
            control.Invalidate(true);
        }

        /// <summary>
        /// The 16-byte TKF header for a personality payload: ID, version, CRC32 and length of the
        /// payload, load type Personality; multi-byte fields in the profile's byte order.
        /// </summary>
        public static byte[] GetTkfHeader(byte[] payload, bool bigEndian, ushort productId, ushort version)
        {
            Ixnedex.Utils.Internal.TkfHeader header = new Ixnedex.Utils.Internal.TkfHeader();
            header.ProductID = productId;
            header.Version = version;
            header.Crc32 = GetCrc32(payload);
            header.Length = (uint)payload.Length;
            header.LoadType = TkfLoadType.Personality;

            MemoryStream stream = new MemoryStream();
            header.Pack(bigEndian ? new BigEndianBinaryWriter(stream) : new BinaryWriter(stream));
            return stream.ToArray();
        }

        /// <summary>
        /// Today's date as used in suggested file names, e.g. "20240131".
        /// </summary>
        public static string GetTodaysBuildLabel()
        {
            return DateTime.Now.ToString("yyyyMMdd");
        }

        /// <summary>
        /// Splits text around its last run of digits: "Port 12 Cfg" gives { "Port ", "12", " Cfg" };
        /// text without digits gives { text, "", "" }.
        /// </summary>
        public static string[] SplitNumber(string text)
        {
            int end = text.Length;
            while (end > 0 && !char.IsDigit(text[end - 1]))
                end--;
            int start = end;
            while (start > 0 && char.IsDigit(text[start - 1]))
                start--;
            if (end == 0)
                return new[] { text, "", "" };
            return new[] { text.Substring(0, start), text.Substring(start, end - start), text.Substring(end) };
        }

        /// <summary>
        /// Adds one to the last number in the text ("Port 1" gives "Port 2", "q09" gives "q10");
        /// text without a number gets "1" appended.
        /// </summary>
        public static string IncrementNumber(string text)
        {
            string[] split = SplitNumber(text);
            if (split[1].Length == 0)
                return text + "1";
            string next = (decimal.Parse(split[1]) + 1).ToString().PadLeft(split[1].Length, '0');
            return split[0] + next + split[2];
        }

        /// <summary>
        /// Whether user mode shows the node: expert-only and reserved nodes are hidden.
        /// </summary>
        public static bool NodeVisible(PersNode node)
        {
            return !node.Expert && !node.IsReservedAbsolute;
        }

        /// <summary>
        /// Sets the icon of a tree node from the PersNode in its Tag, using the order of the main
        /// image list: struct, field, reserved, expert struct, expert field.
        /// </summary>
        public static void UpdateTreeNodeIcon(TreeNode treeNode)
        {
            PersNode node = treeNode.Tag as PersNode;
            if (node == null)
                return;

            int index;
            if (node.IsReservedAbsolute)
                index = 2;
            else if (node is PersNodeStruct)
                index = node.Expert ? 3 : 0;
            else
                index = node.Expert ? 4 : 1;

            treeNode.ImageIndex = index;
            treeNode.SelectedImageIndex = index;
        }

        /// <summary>
        /// CRC-32 (polynomial CRC32.MagicIxnedexCrcPoly) of the whole buffer.
        /// </summary>
        public static uint GetCrc32(byte[] bytes)
        {
            return new CRC32(CRC32.MagicIxnedexCrcPoly).ComputeHashAsInt(bytes);
        }
    }
}
