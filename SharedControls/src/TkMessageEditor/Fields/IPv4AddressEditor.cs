/*
 * Edits TkIpV4Addr fields by parsing text with TkIpV4Addr.Parse. Any exception during parsing is
 * swallowed and produces null instead of a value.
 */
using System;
using VelvaLin;

namespace SharedControls.TkMessageEditor.Fields {
	public class IPv4AddressEditor : TkMessageEditorField {
		public IPv4AddressEditor(TkMessageEditorInfo info, System.Reflection.FieldInfo field, int listIndex, bool? forceReadOnly) : base(info, field, listIndex, forceReadOnly) { }

		public override bool CanEditType => Type == typeof(TkIpV4Addr);

		public override object ConvertFromString(string str) {
			try {
				return TkIpV4Addr.Parse(str);
			} catch {
				return null;
			}
		}
	}
}
