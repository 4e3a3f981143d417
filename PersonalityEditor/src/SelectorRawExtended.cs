/*
 * A "rawx" selector with no settings of its own: it writes only its type, clones to a fresh
 * instance, and equals any other SelectorRawExtended.
 */
using System.Xml;

namespace PersonalityEditor
{
    public class SelectorRawExtended : Selector
    {
        public override void WriteXml(XmlTextWriter pOut)
        {
            pOut.WriteStartElement("selector");
            pOut.WriteElementString("type", "rawx");
            pOut.WriteEndElement();
        }

        public override Selector Clone()
        {
            return new SelectorRawExtended();
        }

        public override bool Equals(Selector pOther)
        {
            if (pOther == null)
            {
                return false;
            }

            return pOther is SelectorRawExtended;
        }

        public static Selector FromXmlSpecific(XmlTextReader pIn)
        {
            // The reader must already sit on the selector's end tag; with no fields to read, only
            // that tag is consumed.
            pIn.ReadEndElement();
            return new SelectorRawExtended();
        }
    }
}
