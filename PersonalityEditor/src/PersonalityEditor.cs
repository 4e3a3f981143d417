using System;
using System.Windows.Forms;
using System.Xml;

using SharedControls;
using IniFormat;
using Utilities;

namespace PersonalityEditor
{
    /// <summary>
    /// Selector used for the Onu Appendix pseudo-property
    /// </summary>
    class SelectorOnuAppendix : Selector
    {
        /// <summary>
        /// Write the selector as xml
        /// </summary>
        /// <param name="pOut">XmlTextWriter to write the node to</param>
        public override void WriteXml(XmlTextWriter pOut)
        {
            pOut.WriteStartElement("selector");
            pOut.WriteElementString("type", "OnuAppendix");
            // Min, Max and Increment are written as hexadecimal text, for example 255 is written
            // as "FF", so the reader must parse them as hex.
            pOut.WriteElementString("min", Min.ToString("X"));
            pOut.WriteElementString("max", Max.ToString("X"));
            pOut.WriteElementString("inc", Increment.ToString("X"));
            pOut.WriteElementString("hex", Hexadecimal.ToString());
            pOut.WriteEndElement();
        }

        /// <summary>
        /// Clone this object and return the clone
        /// </summary>
        /// <returns>SelectorOnuAppendix</returns>
        public override Selector Clone()
        {
            // The clone is a new object with the same four field values, so changing the clone
            // never changes this selector.
            return new SelectorOnuAppendix { Min = Min, Max = Max, Increment = Increment, Hexadecimal = Hexadecimal };
        }

        /// <summary>
        /// Compare two SelectorOnuAppendix to see if they are equal
        /// </summary>
        /// <param name="pOther">Object to test against.</param>
        /// <returns>Two SelectorOnuAppendix are conisidered equal if all of theproperties are equal.</returns>
        public override bool Equals(Selector pOther)
        {
            SelectorOnuAppendix sOther = pOther as SelectorOnuAppendix;

            if(sOther == null)
            {
                return false;
            }

            // The type must match exactly at run time through the "as" cast, so a selector of any
            // other class is never equal even with matching ranges.
            return sOther.Min == Min &&
                sOther.Max == Max &&
                sOther.Increment == Increment &&
                sOther.Hexadecimal == Hexadecimal;
        }

        /// <summary>
        /// Try to read a SelectorOnuAppendix from an XmlTextReader
        /// </summary>
        /// <param name="pIn">XmlTextReader to read from</param>
        /// <returns>A new SelectorOnuAppendix built from the XML in pIn</returns>
        public static Selector FromXmlSpecific(XmlTextReader pIn)
        {
            SelectorOnuAppendix sa = new SelectorOnuAppendix();
            
            // The elements are read in the order WriteXml writes them, so min, max and inc must
            // come first and in that order.
            sa.Min = util.Parse(pIn.ReadElementString("min"), true);
            sa.Max = util.Parse(pIn.ReadElementString("max"), true);
            sa.Increment = util.Parse(pIn.ReadElementString("inc"), true);

            // If the hex element cannot be read, Hexadecimal keeps its default of false, which
            // lets a selector saved without it still load.
            try
            {
                sa.Hexadecimal = Boolean.Parse(pIn.ReadElementString("hex"));
            }
            catch (XmlException) {}

            // This closes the enclosing selector element, which the caller opened and which still
            // holds the type element already read.
            pIn.ReadEndElement();

            return sa;
        }

        public ulong Min = 0;
        /// <summary>
        /// The default upper bound is the largest 32-bit unsigned value, even though the field
        /// holds 64 bits.
        /// </summary>
        public ulong Max = 0xFFFFFFFF;
        public ulong Increment = 1;
        public Boolean Hexadecimal = false;
    }

    /// <summary>
    /// Abstract parent class for all of the selector classes
    /// </summary>
    public abstract class Selector
    {
        /// <summary>
        /// Overridden in child classes to write specialized xml
        /// </summary>
        /// <param name="pOut">Xml text writer to write to</param>
        public abstract void WriteXml(XmlTextWriter pOut);

        /// <summary>
        /// Overriden in child classes to create an equivalent object
        /// </summary>
        /// <returns>New object with the same properties</returns>
        public abstract Selector Clone();

        /// <summary>
        /// Overriden in child classes to compare equality
        /// </summary>
        /// <param name="pOther">Object to compare to</param>
        /// <returns>
        /// True if there are identical objects.
        /// </returns>
        public abstract bool Equals(Selector pOther);

        /// <summary>
        /// Create a Selector from an XML text reader
        /// </summary>
        /// <param name="pIn">XmlTextReader to build the node from</param>
        public static Selector FromXml(XmlTextReader pIn)
        {
            Selector temp = null;
            // The type element must be the first child of the selector, since its text picks which
            // reader consumes the elements after it.
            switch (pIn.ReadElementString("type"))
            {
                case "link":
                    temp = SelectorLink.FromXmlSpecific(pIn);
                    break;
                case "checkbox":
                    temp = SelectorCheckbox.FromXmlSpecific(pIn);
                    break;
                case "dropdown":
                    temp = SelectorDropdown.FromXmlSpecific(pIn);
                    break;
                case "list":
                    temp = SelectorList.FromXmlSpecific(pIn);
                    break;
                case "number":
                    temp = SelectorNumber.FromXmlSpecific(pIn);
                    break;
                case "snumber":
                    temp = SelectorSignedNumber.FromXmlSpecific(pIn);
                    break;
                case "raw":
                    temp = SelectorRaw.FromXmlSpecific(pIn);
                    break;
                case "rawx":
                    temp = SelectorRawExtended.FromXmlSpecific(pIn);
                    break;
                case "float":
                    temp = SelectorFloatingPoint.FromXmlSpecific(pIn);
                    break;
                case "OnuAppendix":
                    // This case returns at once, where the others fall through to the shared
                    // return, but both give back the parsed selector.
                    return SelectorOnuAppendix.FromXmlSpecific(pIn);
                default:
                    // An unknown type gives null, and the reader is left right after the type
                    // element, so the caller must check for null.
                    return null;
            }

            return temp;
        }
    }
}
