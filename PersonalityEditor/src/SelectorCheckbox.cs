/*
 * A selector that maps a field's value to a checked or unchecked state. It writes its on and off
 * values to XML as hex and reads them back in the same order.
 */
using Utilities;
using System.Xml;

namespace PersonalityEditor
{
    public class SelectorCheckbox : Selector
    {
        /// <summary>
        /// The defaults make 1 mean checked and 0 mean unchecked.
        /// </summary>
        public ulong OnValue = 1;
        public ulong OffValue = 0;

        public override void WriteXml(XmlTextWriter pOut)
        {
            pOut.WriteStartElement("selector");
            pOut.WriteElementString("type", "checkbox");
            pOut.WriteElementString("onValue", OnValue.ToString("X"));
            pOut.WriteElementString("offValue", OffValue.ToString("X"));
            pOut.WriteEndElement();
        }

        public override Selector Clone()
        {
            return new SelectorCheckbox { OnValue = this.OnValue, OffValue = this.OffValue };
        }

        public override bool Equals(Selector pOther)
        {
            SelectorCheckbox sc = pOther as SelectorCheckbox;
            if(sc == null)
                return false;
            return sc.OnValue == this.OnValue && sc.OffValue == this.OffValue;
        }

        /// <summary>
        /// ReadElementString expects onValue before offValue, the order WriteXml uses.
        /// ReadEndElement then consumes the closing selector tag.
        /// </summary>
        public static Selector FromXmlSpecific(XmlTextReader pIn)
        {
            var sc = new SelectorCheckbox();
            sc.OnValue = util.Parse(pIn.ReadElementString("onValue"), true);
            sc.OffValue = util.Parse(pIn.ReadElementString("offValue"), true);
            pIn.ReadEndElement();
			return sc;
        }
    }
}
