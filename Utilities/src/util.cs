using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using Microsoft.Win32;

namespace Utilities
{
    /// <summary>
    /// Small helpers for text, numbers and type conversion.
    /// </summary>
    public static class util
    {
        /// <summary>
        /// Bytes as two-digit upper-case hex separated by single spaces, e.g. "0A FF 12".
        /// </summary>
        public static string WriteBytes(byte[] bytes)
        {
            if (bytes == null)
                return string.Empty;
            StringBuilder sb = new StringBuilder(bytes.Length * 3);
            for (int i = 0; i < bytes.Length; i++)
            {
                if (i > 0)
                    sb.Append(' ');
                sb.Append(bytes[i].ToString("X2", CultureInfo.InvariantCulture));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Hex text to bytes, two digits a byte, e.g. "0AFF" or "0A FF"; white space is ignored.
        /// An odd number of digits or a non-hex character throws FormatException.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            if (hex == null)
                throw new ArgumentNullException("hex");
            StringBuilder digits = new StringBuilder(hex.Length);
            foreach (char c in hex)
            {
                if (!char.IsWhiteSpace(c))
                    digits.Append(c);
            }
            if (digits.Length % 2 != 0)
                throw new FormatException("Hex text needs two digits a byte: " + hex);
            byte[] bytes = new byte[digits.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                if (!byte.TryParse(digits.ToString(2 * i, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out bytes[i]))
                    throw new FormatException("Not hex text: " + hex);
            }
            return bytes;
        }

        /// <summary>
        /// Parses an unsigned number: hex digits (no prefix) when hex is true, else decimal.
        /// </summary>
        public static ulong Parse(string text, bool hex)
        {
            if (hex)
                return ulong.Parse(text.Trim(), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
            return ulong.Parse(text.Trim(), NumberStyles.None, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Largest unsigned value that fits in the given number of bits (64 or more gives
        /// ulong.MaxValue).
        /// </summary>
        public static ulong MaxValueForBits(int bits)
        {
            if (bits <= 0)
                return 0;
            if (bits >= 64)
                return ulong.MaxValue;
            return (1UL << bits) - 1;
        }

        /// <summary>
        /// Converts text to the given type: string as is, enums by name or number, numbers and
        /// bool through Convert, other types through a public static Parse(string) or their
        /// TypeConverter. Returns null when the text does not convert.
        /// </summary>
        public static object TryParse(Type type, string text)
        {
            if (text == null)
                return null;
            try
            {
                return ConvertType(text, type);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// As TryParse(Type, string); default(T) when the text does not convert.
        /// </summary>
        public static T TryParse<T>(string text)
        {
            object value = TryParse(typeof(T), text);
            return value == null ? default(T) : (T)value;
        }

        /// <summary>
        /// Converts a value to the given type: numbers, enums (to and from their numbers),
        /// UInt24/Int24, and text through the target's Parse(string) or TypeConverter. Overflow
        /// throws OverflowException.
        /// </summary>
        public static object ConvertType(this object value, Type type)
        {
            if (type == null)
                throw new ArgumentNullException("type");
            if (value == null)
                return null;
            if (type.IsInstanceOfType(value))
                return value;

            string text = value as string;
            if (type == typeof(string))
                return value.ToString();

            if (type.IsEnum)
            {
                if (text != null)
                    return Enum.Parse(type, text.Trim(), true);
                return Enum.ToObject(type, ConvertType(value, Enum.GetUnderlyingType(type)));
            }

            // An enum value converts through its underlying number.
            if (value is Enum)
                value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()), CultureInfo.InvariantCulture);

            if (type == typeof(UInt24))
                return text != null ? UInt24.Parse(text.Trim()) : new UInt24(Convert.ToUInt32(value, CultureInfo.InvariantCulture));
            if (type == typeof(Int24))
                return text != null ? Int24.Parse(text.Trim()) : new Int24(Convert.ToInt32(value, CultureInfo.InvariantCulture));

            if (text != null && !type.IsPrimitive && type != typeof(decimal))
            {
                MethodInfo parse = type.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static, null, new Type[] { typeof(string) }, null);
                if (parse != null && type.IsAssignableFrom(parse.ReturnType))
                    return parse.Invoke(null, new object[] { text });
                TypeConverter converter = TypeDescriptor.GetConverter(type);
                if (converter != null && converter.CanConvertFrom(typeof(string)))
                    return converter.ConvertFromInvariantString(text);
            }

            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Generic form of ConvertType(object, Type).
        /// </summary>
        public static T ConvertType<T>(this object value)
        {
            return (T)ConvertType(value, typeof(T));
        }

        /// <summary>
        /// Puts a space before each word of a Pascal-case name, keeping acronyms together:
        /// "ThisName" gives "This Name", "OltIPAddress" gives "Olt IP Address".
        /// </summary>
        public static string SpaceOnCapsAndCapAcros(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            StringBuilder sb = new StringBuilder(text.Length + 8);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (i > 0 && char.IsUpper(c))
                {
                    char prev = text[i - 1];
                    bool nextIsLower = i + 1 < text.Length && char.IsLower(text[i + 1]);
                    if (char.IsLower(prev) || char.IsDigit(prev) || (char.IsUpper(prev) && nextIsLower))
                        sb.Append(' ');
                }
                sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Takes the first complete line (ended by '\n', an optional '\r' before it dropped) from
        /// the start of the stream and removes it, keeping the rest of the data; returns null and
        /// leaves the stream as it is when no complete line is there. Leaves Position at 0.
        /// </summary>
        public static string ReadLineFrom(MemoryStream ms)
        {
            byte[] data = ms.ToArray();
            int end = Array.IndexOf(data, (byte)'\n');
            if (end < 0)
                return null;
            int length = end;
            if (length > 0 && data[length - 1] == '\r')
                length--;
            string line = Encoding.ASCII.GetString(data, 0, length);

            ms.SetLength(0);
            ms.Write(data, end + 1, data.Length - end - 1);
            ms.Position = 0;
            return line;
        }

        /// <summary>
        /// Raises handler once for every '\n' in the received bytes.
        /// </summary>
        public static void SignalEventForNewLines(byte[] received, EventHandler handler, object sender)
        {
            if (handler == null)
                return;
            foreach (byte b in received)
            {
                if (b == '\n')
                    handler(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Stable in-place insertion sort.
        /// </summary>
        public static void InsertionSort<T>(IList<T> list, Comparison<T> comparison)
        {
            for (int i = 1; i < list.Count; i++)
            {
                T item = list[i];
                int j = i - 1;
                while (j >= 0 && comparison(list[j], item) > 0)
                {
                    list[j + 1] = list[j];
                    j--;
                }
                if (j + 1 != i)
                    list[j + 1] = item;
            }
        }

        /// <summary>
        /// Registers the file extensions for the current user so that opening such a file starts
        /// this program with the file as its argument. Windows registry only.
        /// </summary>
        public static void AssociateFileTypes(string appName, string[] extensions)
        {
            string exe = Assembly.GetEntryAssembly().Location;
            string progId = appName.Replace(" ", "");
            using (RegistryKey classes = Registry.CurrentUser.CreateSubKey(@"Software\Classes"))
            {
                using (RegistryKey prog = classes.CreateSubKey(progId))
                {
                    prog.SetValue("", appName);
                    using (RegistryKey command = prog.CreateSubKey(@"shell\open\command"))
                    {
                        command.SetValue("", "\"" + exe + "\" \"%1\"");
                    }
                }
                foreach (string extension in extensions)
                {
                    using (RegistryKey ext = classes.CreateSubKey(extension))
                    {
                        ext.SetValue("", progId);
                    }
                }
            }
        }
    }
}
