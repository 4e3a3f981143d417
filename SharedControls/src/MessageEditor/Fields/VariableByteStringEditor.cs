/*
 * Edits a variable-length byte list field as one hex string. Text is checked, padded to whole
 * bytes and split into pairs that fill a BoundedList<byte> built with the field's list limits. The
 * list is printed back as uppercase two-digit hex. The editor only accepts a whole byte list,
 * never a single element, whose minimum and maximum lengths are not fixed to the same value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ixnedex.Host.MessageFramework;
using System.Windows.Controls;
using Ixnedex.Host.Messages.Oam.Structures;
using System.Windows.Forms;

namespace SharedControls.MessageEditor.Fields
{
    public class VariableByteStringEditor : MessageFieldEditor
    {
        public VariableByteStringEditor( MessageEditorInfo info, IFieldDescriptor field, int listIndex)
            : base( info, field, listIndex)
        {
        }

        public override bool CanEditType
        {
            get
            {
                // An editor made for one element of a list (ListIndex zero or more) is never
                // offered as a byte string editor.
                if( this.ListIndex >= 0)
                {
                    return false;
                }

                IListFieldInfo listInfo = this.Field.GetListInfo();
                if( listInfo == null)
                {
                    return false;
                }

                // Fixed-length byte lists, where MinLength equals MaxLength, are excluded. A list
                // with no MinLength always qualifies.
                return listInfo.ElementType == typeof( byte) && 
                    (!listInfo.MinLength.HasValue || listInfo.MinLength != listInfo.MaxLength);
            }
        }

        public override object ConvertFromString( string str)
        {
            // The 0x prefix is optional and matched without regard to case.
            if( str.ToLower().StartsWith( "0x"))
            {
                str = str.Substring( 2);
            }

            // A single non-hex character rejects the whole input with null. An empty string passes
            // this check and adds no bytes.
            foreach( char c in str)
            {
                if( "0123456789abcdefABCDEF".IndexOf( c) < 0)
                {
                    return null;
                }
            }

            // An odd digit count is padded on the right, so "ABC" gives bytes AB and C0, not 0A
            // and BC.
            if( str.Length % 2 != 0)
            {
                str += "0";
            }

            var listInfo = this.Field.GetListInfo();
            // A missing length limit is passed to BoundedList as -1.
            var ret = new BoundedList<byte>( 
                listInfo.MinLength == null ? -1 : listInfo.MinLength.GetValueOrDefault(), 
                listInfo.MaxLength == null ? -1 : listInfo.MaxLength.GetValueOrDefault());

            for( int i = 0; i < str.Length / 2; i++)
            {
                ret.Add( byte.Parse( str.Substring( i * 2, 2), System.Globalization.NumberStyles.HexNumber));
            }

            return ret;
        }

        public override string ConvertToString( object obj)
        {
            StringBuilder ret = new StringBuilder();
            // Each byte becomes exactly two uppercase digits (0x0A gives "0A"), so the output has
            // even length and parses back to the same bytes.
            foreach( byte b in ( BoundedList<byte>)obj)
            {
                ret.Append( b.ToString( "X2"));
            }

            return ret.ToString();
        }
    }
}
