/*
 * Describes a list-type selector whose only setting is the Hex flag, which is written to and read
 * from a selector XML element and is the only thing Equals compares.
 */
using System;
using System.Xml;
using System.Xml.Schema;

namespace PersonalityEditor
{
    /// <summary>
    /// A selecctor that is represented by a list of strings with corresponding values.
    /// </summary>
    public class SelectorList : Selector
    {
        public bool Hex = true;

        public override void WriteXml(XmlTextWriter pOut)
        {
            pOut.WriteStartElement("selector");
            pOut.WriteElementString("type", "list");
            pOut.WriteElementString("hex", Hex.ToString().ToLower());
            pOut.WriteEndElement();
        }

        public override Selector Clone()
        {
            return new SelectorList() {Hex = Hex};
        }

        /// <summary>
        /// A null or different selector type fails the type check and gives false.
        /// </summary>
        public override bool Equals(Selector pOther)
        {
            if (!(pOther is SelectorList))
                return false;

            return ((SelectorList) pOther).Hex == Hex;
        }

        /// <summary>
        /// Expects the next element to be hex and reads it, then the closing selector tag; the
        /// reader throws if either is not where expected, and bool.Parse accepts "true" in any
        /// case.
        /// </summary>
        public static Selector FromXmlSpecific(XmlTextReader pIn)
        {
            SelectorList ss = new SelectorList();

            ss.Hex = bool.Parse(pIn.ReadElementString("hex"));
            pIn.ReadEndElement();

            return ss;
        }
    }
}
