/*
 * Edits numeric message fields as text. Parsing goes through MessageEditorMethods.ParseNumber for
 * the field's Type. Formatting switches to hexadecimal only for unsigned types whose field asks
 * for hex display.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace SharedControls.MessageEditor.Fields
{
    public class NumericEditor : MessageFieldEditor
    {
        /// <summary>
        /// True when the field descriptor's display mode is hex. It is read only when formatting,
        /// so parsing does not depend on it.
        /// </summary>
        bool Hex
        {
            get
            {
                return Field.DisplayMode == FieldDisplayMode.Hex; 
            }
        }

        public NumericEditor( MessageEditorInfo info, IFieldDescriptor field, int listIndex)
            : base( info, field, listIndex)
        {
        }

        public override bool CanEditType
        {
            get
            {
                return MessageEditorMethods.IsNumber( Type); 
            }
        }

        public override object ConvertFromString( string str)
        {
            try
            {
                return MessageEditorMethods.ParseNumber( str, Type);
            }
            catch
            {
                // Any parse failure becomes null instead of an exception, so callers must treat
                // null as rejected input.
                return null;
            }
        }

        public override string ConvertToString( object obj)
        {
            // Signed types stay decimal even in hex mode. Unsigned values are converted to ulong
            // so that one format covers every width, e.g. a byte 255 prints as 0xFF.
            if( Hex && !MessageEditorMethods.IsSignedNumber( Type))
            {
                return string.Format( "0x{0:X}", obj.ConvertType<ulong>());
            }
            else
            {
                return obj.ToString();
            }
        }
    }
}
