/*
 * Holds one match clause in the form the editor works with, and converts it to and from the
 * message clause by copying each field and casting each enum by its numeric value. It can also
 * write itself to the clipboard as XML and read a clause back from clipboard text, so clauses can
 * be copied between rules.
 */
using System;
using System.Windows.Forms;
using SharedControls;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.Common_Templates
{
    /// <summary>
    /// Editor-side form of one rule match clause: the selected field, the two masks, the value to
    /// compare, and the operator.
    /// </summary>
    [Serializable]
    public class OltAdvFilterClause : ExtensibleObject
    {
        public OltFieldSelect FieldSelect
        {
            get;
            set;
        }

        public byte LeftMask
        {
            get;
            set;
        }

        public byte RightMask
        {
            get;
            set;
        }

        public ulong MatchValue
        {
            get;
            set;
        }

        public FilterOperator Operator
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults to an equality test on the destination MAC with zero masks and a zero value.
        /// </summary>
        public OltAdvFilterClause()
        {
            FieldSelect = OltFieldSelect.DestinationMac;
            LeftMask = 0;
            RightMask = 0;
            MatchValue = 0;
            Operator = FilterOperator.LogicalEqual;
        }

        /// <summary>
        /// LookupValue becomes MatchValue, and FieldSelect is cast by number in the same way as the
        /// operator.
        /// </summary>
        public static OltAdvFilterClause FromMsgClause(Ixnedex.Host.Messages.Tip.Structures.OltRuleClause clause)
        {
            // The message operator is cast straight to FilterOperator, so both enums must keep the
            // same numeric values.
            return new OltAdvFilterClause()
            {
                FieldSelect = (PcHostGui.Templates.OltFieldSelect)clause.FieldSelect,
                LeftMask = clause.LeftMask,
                RightMask = clause.RightMask,
                MatchValue = clause.LookupValue,
                Operator = (FilterOperator)clause.Op
            };
        }

        /// <summary>
        /// Both enums pass through a byte before the message enum, so only the low byte of each
        /// value reaches the message.
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.OltRuleClause ToMsgClause()
        {
            return new Ixnedex.Host.Messages.Tip.Structures.OltRuleClause()
            {
                FieldSelect = (Ixnedex.Host.Messages.Tip.Structures.OltFieldSelect)(byte)FieldSelect,
                LeftMask = LeftMask,
                RightMask = RightMask,
                LookupValue = MatchValue,
                Op = (Ixnedex.Host.Messages.Tip.Structures.OltRuleOp)(byte)Operator
            };
        }

        /// <summary>
        /// XmlSerializer writes the public properties, and the result replaces any text already on
        /// the clipboard.
        /// </summary>
        public void CopyToClipboard()
        {
            System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(OltAdvFilterClause));
            System.IO.StringWriter sw = new System.IO.StringWriter();
            xs.Serialize(sw, this);
            Clipboard.SetText(sw.ToString());
        }

        /// <summary>
        /// Returns null when the clipboard holds no text, and also when reading or deserializing
        /// fails, since the empty catch swallows every exception.
        /// </summary>
        public static OltAdvFilterClause PasteFromClipboard()
        {
            try
            {
                if (Clipboard.ContainsText())
                {
                    System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(OltAdvFilterClause));
                    System.IO.StringReader sr = new System.IO.StringReader(Clipboard.GetText());
                    // Text that carries a DTD throws here, and the catch turns that into a null
                    // result.
                    System.Xml.XmlReader xr = System.Xml.XmlReader.Create(sr, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null });
                    // The as cast gives null rather than throwing if the result is not an
                    // OltAdvFilterClause.
                    return xs.Deserialize(xr) as OltAdvFilterClause;
                }
            }
            catch { }

            return null;
        }
    }
}
