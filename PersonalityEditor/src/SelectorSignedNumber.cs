/*
 * SelectorSignedNumber describes a signed numeric range with a step, held in three public longs
 * that default to 0, 0xff and 1. It writes them to a "selector" element of type "snumber" and
 * reads them back from the same layout.
 */
using System.Xml;

namespace PersonalityEditor
{
  public class SelectorSignedNumber : Selector
  {
    #region Variables
    public long Min;
    public long Max = 0xff;
    public long Increment = 1;
    #endregion Variables

    // Methods
    public override void WriteXml(XmlTextWriter pOut)
    {
      pOut.WriteStartElement("selector");
      pOut.WriteElementString("type", "snumber");
      pOut.WriteElementString("min", Min.ToString());
      pOut.WriteElementString("max", Max.ToString());
      pOut.WriteElementString("inc", Increment.ToString());
      pOut.WriteEndElement();
    }

    public override Selector Clone()
    {
      return new SelectorSignedNumber()
      {
        Min = Min,
        Max = Max,
        Increment = Increment
      };
    }

    public override bool Equals(Selector pOther)
    {
      SelectorSignedNumber tOther = (pOther as SelectorSignedNumber);
      if (tOther==null)
        return false;
      // All three fields must match; null or a selector of another type gives false.
      return (tOther.Min == Min) && (tOther.Max == Max) && (tOther.Increment == Increment);
    }

    public static Selector FromXmlSpecific(XmlTextReader pIn)
    {
      // The reader must meet min, max and inc in exactly this order; long.Parse throws on text
      // that is not a number or does not fit a long.
      SelectorSignedNumber tOut = new SelectorSignedNumber()
      {
        Min = long.Parse(pIn.ReadElementString("min")),
        Max = long.Parse(pIn.ReadElementString("max")),
        Increment = long.Parse(pIn.ReadElementString("inc"))
      };
      // Consumes the closing selector tag, leaving the reader positioned after the whole selector.
      pIn.ReadEndElement();
      return tOut;
    }
    #region Properties
    #endregion Properties
    #region Events
    #endregion Events
  }
}
