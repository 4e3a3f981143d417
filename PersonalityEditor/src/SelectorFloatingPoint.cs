/*
 * Describes a floating-point selector with no settings of its own. It writes only its type, clones
 * to a fresh instance, and counts as equal to any other instance of the same class. Reading
 * consumes optional min, max and inc elements, discards their values, and then reads the closing
 * element.
 */
using System.Xml;
using System.Windows.Forms;
using Utilities;

namespace PersonalityEditor
{
	/// <summary>
	/// Summary description for SelectorFloatingPoint.
	/// </summary>
	public class SelectorFloatingPoint : Selector
	{
		#region Public interface
		public SelectorFloatingPoint() : base(){;}

		public override void WriteXml(System.Xml.XmlTextWriter pOut)
		{
			pOut.WriteStartElement("selector");
			pOut.WriteElementString("type", "float");
			pOut.WriteEndElement();
		}

		public override Selector Clone()
		{
			return new SelectorFloatingPoint();
		}
		public override bool Equals(Selector pOther)
		{
			SelectorFloatingPoint rhs = pOther as SelectorFloatingPoint;
			if(rhs == null)
				return false;
			return true;
		}
		#endregion
		#region Private Methods
		#endregion
		#region Event Handlers
		#endregion
		#region Static Methods
		public static Selector FromXmlSpecific(System.Xml.XmlTextReader pIn)
		{
			SelectorFloatingPoint n = new SelectorFloatingPoint();
			// Any exception from the three reads is swallowed, so data without these elements
			// still loads.
			try
			{
				pIn.ReadElementString("min");
				pIn.ReadElementString("max");
				pIn.ReadElementString("inc");
			}
			catch{}
			pIn.ReadEndElement();
			return n;
		}
		#endregion
	}
}
