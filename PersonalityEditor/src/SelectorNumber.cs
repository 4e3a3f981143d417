/*
 * Holds an unsigned range, a step and a display flag for a number selector, and writes them as XML
 * in the same element order the reader expects. Clone copies all four fields and Equals compares
 * all four, so a new field must be added to both to keep copies equal to their source.
 */
using System.Xml;
using System.Windows.Forms;
using Utilities;

namespace PersonalityEditor
{
	/// <summary>
	/// Summary description for SelectorNumber.
	/// </summary>
	public class SelectorNumber : Selector
	{
		#region Public interface
		public SelectorNumber() : base(){;}

		public override void WriteXml(System.Xml.XmlTextWriter pOut)
		{
			pOut.WriteStartElement("selector");
			pOut.WriteElementString("type", "number");
			// Bounds and step are written in uppercase hex with no prefix, so a Max of 255 becomes
			// FF; the reader passes these strings to util.Parse.
			pOut.WriteElementString("min", Min.ToString("X"));
			pOut.WriteElementString("max", Max.ToString("X"));
			pOut.WriteElementString("inc", Increment.ToString("X"));
			pOut.WriteElementString("hex", this.Hexadecimal.ToString());
			pOut.WriteEndElement();
		}

		public override Selector Clone()
		{
			SelectorNumber sn = new SelectorNumber();
			sn.Min = this.Min;
			sn.Max = this.Max;
			sn.Increment = this.Increment;
			sn.Hexadecimal = this.Hexadecimal;
			return sn;
		}
		public override bool Equals(Selector pOther)
		{
			SelectorNumber rhs = pOther as SelectorNumber;
			if(rhs == null)
				return false;
			return rhs.Min == Min && rhs.Max == Max && rhs.Increment == Increment && rhs.Hexadecimal == Hexadecimal;
		}
		#endregion
		#region Local Variables
		public ulong Min = 0;
		public ulong Max = 255;
		public ulong Increment = 1;
		public bool Hexadecimal = false;
		#endregion
		#region Private Methods
		#endregion
		#region Event Handlers
		#endregion
		#region Static Methods
		public static Selector FromXmlSpecific(System.Xml.XmlTextReader pIn)
		{
			SelectorNumber n = new SelectorNumber();
			n.Min = util.Parse(pIn.ReadElementString("min"), true);
			n.Max = util.Parse(pIn.ReadElementString("max"), true);
			n.Increment = util.Parse(pIn.ReadElementString("inc"), true);
			// The hex element is optional: if it is absent, ReadElementString throws XmlException
			// and Hexadecimal keeps its default of false.
			try
			{
				n.Hexadecimal = bool.Parse(pIn.ReadElementString("hex"));
			}
			catch(System.Xml.XmlException){}
			pIn.ReadEndElement();
			return n;
		}
		#endregion
	}
}
