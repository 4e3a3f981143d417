/*
 * Converts integers and characters to and from little-endian byte arrays, and parses hex text into
 * bytes. Every ToBytes overload writes the least significant byte at index 0. Every To* reader
 * adds byte i shifted left by 8*i, so a value written by an overload reads back through the
 * matching reader. Readers accept any array length and treat missing high bytes as zero, so a
 * short array is zero-extended, never sign-extended.
 */
using System.Linq;
using System.Globalization;

namespace Utilities
{
    public class ByteConverter
    {
        #region convert from value to byte[]
        public static byte[] ToBytes(long pValue)
        {
            byte[] vBytes = new byte[8];

            for (int i = 0; i < 8; i++)
            {
                // Shifting right by i*8 and masking with 255 picks byte i. For a negative value
                // the arithmetic shift fills with ones, so -1 becomes eight 0xFF bytes.
                vBytes[i] = (byte)((pValue >> (i * 8)) & 255);
            }

            return vBytes;
        }

        public static byte[] ToBytes(ulong pValue)
        {
            byte[] vBytes = new byte[8];

            for (int i = 0; i < 8; i++)
            {
                vBytes[i] = (byte)((pValue >> (i * 8)) & 255);
            }

            return vBytes;
        }

        public static byte[] ToBytes(ulong pValue, int pNumBytes)
        {
            // Writes only the low pNumBytes bytes, still least significant first: 0x1234 with
            // pNumBytes 1 gives {0x34}, and 0x12 is dropped.
            byte[] vBytes = new byte[pNumBytes];

            for (int i = 0; i < pNumBytes; i++)
            {
                vBytes[i] = (byte)((pValue >> (i * 8)) & 255);
            }

            return vBytes;
        }

        public static byte[] ToBytes(int pValue)
        {
            byte[] vBytes = new byte[4];

            for (int i = 0; i < 4; i++)
            {
                // Example: 0x01020304 becomes {0x04, 0x03, 0x02, 0x01}.
                vBytes[i] = (byte)((pValue >> (i * 8)) & 255);
            }

            return vBytes;
        }

        public static byte[] ToBytes(uint pValue)
        {
            byte[] vBytes = new byte[4];

            for (int i = 0; i < 4; i++)
            {
                vBytes[i] = (byte)((pValue >> (i * 8)) & 255);
            }

            return vBytes;
        }

        public static byte[] ToBytes(short pValue)
        {
            byte[] vBytes = new byte[2];

            for (int i = 0; i < 2; i++)
            {
                vBytes[i] = (byte)((pValue >> (i * 8)) & 255);
            }

            return vBytes;
        }

        public static byte[] ToBytes(ushort pValue)
        {
            byte[] vBytes = new byte[2];

            for (int i = 0; i < 2; i++)
            {
                vBytes[i] = (byte)((pValue >> (i * 8)) & 255);
            }

            return vBytes;
        }

        public static byte[] ToBytes(char pValue)
        {
            byte[] vBytes = new byte[2];

            for (int i = 0; i < 2; i++)
            {
                vBytes[i] = (byte)((pValue >> (i * 8)) & 255);
            }

            return vBytes;
        }

        #endregion

        #region convert from byte[] to value
        public static long ToLong(byte[] pBytes)
        {
            long vConvertedValue = 0;

            // An empty array yields 0.
            for (int ByteNum = 0; ByteNum < pBytes.Length; ByteNum++)
            {
                // The cast to long comes before the shift, so bytes at positions 4 to 7 are not
                // shifted inside a 32-bit int.
                vConvertedValue = vConvertedValue + ((long)pBytes[ByteNum] << (ByteNum * 8));
            }

            return vConvertedValue;
        }

        public static ulong ToUlong(byte[] pBytes)
        {
            ulong vConvertedValue = 0;

            for (int ByteNum = 0; ByteNum < pBytes.Length; ByteNum++)
            {
                vConvertedValue = vConvertedValue + ((ulong)pBytes[ByteNum] << (ByteNum * 8));
            }

            return vConvertedValue;
        }

        public static int ToInt(byte[] pBytes)
        {
            int vConvertedValue = 0;

            for (int ByteNum = 0; ByteNum < pBytes.Length; ByteNum++)
            {
                // The byte is promoted to int before the shift with no sign extension, so {0xFF}
                // gives 255, not -1. Only a fourth byte with its top bit set makes the result
                // negative.
                vConvertedValue = vConvertedValue + (pBytes[ByteNum] << (ByteNum * 8));
            }

            return vConvertedValue;
        }

        public static uint ToUint(byte[] pBytes)
        {
            uint vConvertedValue = 0;

            for (int ByteNum = 0; ByteNum < pBytes.Length; ByteNum++)
            {
                vConvertedValue = vConvertedValue + ((uint)pBytes[ByteNum] << (ByteNum * 8));
            }

            return vConvertedValue;
        }

        public static short ToShort(byte[] pBytes)
        {
            short vConvertedValue = 0;

            for (int ByteNum = 0; ByteNum < pBytes.Length; ByteNum++)
            {
                // The sum is computed as int and narrowed back to short on each pass. In an
                // unchecked context {0xFF, 0xFF} gives 65535, which narrows to -1.
                vConvertedValue = (short)(vConvertedValue + (pBytes[ByteNum] << (ByteNum * 8)));
            }

            return vConvertedValue;
        }

        public static ushort ToUshort(byte[] pBytes)
        {
            ushort vConvertedValue = 0;

            for (int ByteNum = 0; ByteNum < pBytes.Length; ByteNum++)
            {
                vConvertedValue = (ushort)(vConvertedValue + (pBytes[ByteNum] << (ByteNum * 8)));
            }

            return vConvertedValue;
        }

        public static char ToChar(byte[] pBytes)
        {
            char vConvertedValue = (char)0;

            for (int ByteNum = 0; ByteNum < pBytes.Length; ByteNum++)
            {
                // Each shifted term is narrowed to ushort before it is added, and the sum is
                // narrowed to char; {0x41, 0x00} yields 'A'.
                vConvertedValue = (char)(vConvertedValue + (ushort)(pBytes[ByteNum] << (ByteNum * 8)));
            }

            return vConvertedValue;
        }
        #endregion

        #region convert from string to byte[]
        public static byte[] ToBytes(string str)
        {
            // Every byte needs exactly two hex characters, so an odd length returns null instead
            // of bytes. An empty string passes this check and gives an empty array.
            if (str.Length % 2 != 0)
            {
                return null;
            }

            byte[] bytes = new byte[str.Length >> 1];

            for (int i = 0; i < bytes.Length; i++)
            {
                // i << 1 is the character offset 2*i, so bytes follow text order: "0A1B" gives
                // {0x0A, 0x1B}. byte.Parse throws on any pair that is not hex.
                bytes[i] = byte.Parse(str.Substring(i << 1, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }

            return bytes;
        }
        #endregion
    }
}
