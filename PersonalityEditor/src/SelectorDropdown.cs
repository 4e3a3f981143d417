/*
 * Describes a dropdown selector as parallel arrays of option labels and numeric values, defaulting
 * to "Off"=0 and "On"=1. WriteXml and FromXmlSpecific mirror each other: a hex count, then every
 * option element, then every value element. Clone makes independent copies of both arrays, and
 * Equals compares both arrays.
 */
using System;
using System.Xml;
using Utilities;

namespace PersonalityEditor
{
    public class SelectorDropdown : Selector
    {
        public string[] Options = { "Off", "On" };
        public ulong[] Values = { 0, 1 };

        public override void WriteXml(XmlTextWriter pOut)
        {
            pOut.WriteStartElement("selector");
            pOut.WriteElementString("type", "dropdown");
            // The count is written in hex, so 2 options give "2" and 16 give "10"; only the
            // Options count is stored, so Values needs the same length to read back correctly.
            pOut.WriteElementString("length", Options.Length.ToString("X"));
            foreach (string toWrite in Options)
            {
                pOut.WriteElementString("option", toWrite);
            }
            foreach (ulong toWrite in Values)
            {
                pOut.WriteElementString("value", toWrite.ToString("X"));
            }
            pOut.WriteEndElement();
        }

        public override Selector Clone()
        {
            SelectorDropdown cloned = new SelectorDropdown();
            cloned.Options = new string[Options.Length];
            for (int i = 0; i < Options.Length; i++)
            {
                // A null label in the copy becomes an empty string.
                cloned.Options[i] = Options[i] ?? "";
            }
            cloned.Values = new ulong[Values.Length];
            for (int i = 0; i < Values.Length; i++)
            {
                cloned.Values[i] = Values[i];
            }
            return cloned;
        }

        public override bool Equals(Selector pOther)
        {
            SelectorDropdown other = pOther as SelectorDropdown;
            // A selector of any other type never equals a dropdown.
            if (other == null)
            {
                return false;
            }
            return (GenFunctions.Equals(other.Options, Options) &&
                GenFunctions.Equals(other.Values, Values));
        }
       
        public static Selector FromXmlSpecific(XmlTextReader pIn)
        {
            SelectorDropdown result = new SelectorDropdown();
            // The one count sizes both arrays, so the reader expects exactly that many option
            // elements followed by that many value elements.
            int length = (int)Utilities.util.Parse(pIn.ReadElementString("length"), true);
            result.Options = new string[length];
            result.Values = new ulong[length];

            for (int i = 0; i < length; i++)
            {
                result.Options[i] = pIn.ReadElementString("option");
            }

            for (int i = 0; i < length; i++)
            {
                result.Values[i] = Utilities.util.Parse(pIn.ReadElementString("value"), true);
            }

            pIn.ReadEndElement();
            return result;
        }
    }
}
