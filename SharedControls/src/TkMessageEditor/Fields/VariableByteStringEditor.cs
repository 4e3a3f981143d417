/*
 * Edits byte-list fields whose type derives from TkVariableList<byte>, converting to and from a
 * plain hex string. ConvertFromString builds a fresh list of the field's type. ConvertToString
 * writes uppercase two-digit hex with no prefix, so its output parses back to the same bytes.
 */
using System;
using VelvaLin;

namespace SharedControls.TkMessageEditor.Fields {
    public class VariableByteStringEditor : TkMessageEditorField {
        public VariableByteStringEditor(TkMessageEditorInfo info, System.Reflection.FieldInfo field, int listIndex, bool? forceReadOnly) : base(info, field, listIndex, forceReadOnly) { }

        public override bool CanEditType => Type.IsSubclassOf(typeof(TkVariableList<byte>));

        public override object ConvertFromString(string str) {
            // The prefix check is case-insensitive, so both "0x" and "0X" are stripped.
            if(str.ToLower().StartsWith("0x")) {
                str = str.Substring(2);
            }

            foreach(char c in str) {
                if("0123456789abcdefABCDEF".IndexOf(c) < 0) {
                    return null;
                }
            }

            // An odd-length string is padded with a trailing nibble, so "ABC" becomes "ABC0" and
            // yields bytes 0xAB, 0xC0. An empty string yields an empty list.
            if(str.Length % 2 != 0) {
                str = str + "0";
            }

            // The field type needs a parameterless constructor. The list is sized first so that
            // each byte can be set by index.
            object ret = Activator.CreateInstance(Type);
            TkMessageEditorMethods.ResizeList(ret, str.Length / 2);
            for(int i = 0; i < str.Length / 2; i++) {
                TkMessageEditorMethods.SetListItem(ret, i, byte.Parse(str.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber));
            }

            return ret;
        }

        public override string ConvertToString(object obj) {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            foreach(byte b in (TkVariableList<byte>)obj) {
                builder.Append(b.ToString("X2"));
            }

            return builder.ToString();
        }
    }
}
