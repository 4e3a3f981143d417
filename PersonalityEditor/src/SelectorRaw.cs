using System.Xml;

namespace PersonalityEditor
{
    /// <summary>
    /// The default selector: the value is shown as zero-padded hex (see PersNodeField) and has no
    /// settings of its own.
    /// </summary>
    public class SelectorRaw : Selector
    {
        public override void WriteXml(XmlTextWriter pOut)
        {
            pOut.WriteStartElement("selector");
            pOut.WriteElementString("type", "raw");
            pOut.WriteEndElement();
        }

        public override Selector Clone()
        {
            return new SelectorRaw();
        }

        public override bool Equals(Selector pOther)
        {
            return pOther is SelectorRaw;
        }

        public static Selector FromXmlSpecific(XmlTextReader pIn)
        {
            // Only the type element was written, so the selector element ends here.
            pIn.ReadEndElement();
            return new SelectorRaw();
        }
    }
}
