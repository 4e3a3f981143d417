/*
 * Holds one OLT traffic filter rule (a precedence plus lists of actions and clauses) and the
 * parameter block an action carries, and converts both to and from the Tip message structures.
 * FromMsgRule and ToMsgRule mirror each other: they map Pri to Precedence and convert each action
 * and clause through that element's own From/To method, so a rule is rebuilt element by element.
 * Rules can also be copied to and pasted from the clipboard as XML text produced by XmlSerializer,
 * which relies on the public settable properties and parameterless constructors these types have.
 */
using System.IO;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;


namespace PcHostGui.Templates.Common_Templates
{
	/// <summary>
	/// A single rule being used to filter the traffic in and out of an OLT port or link.
	/// </summary>
	[Serializable]
    public class OltAdvFilterRule : Utilities.ExtensibleObject.ExtensibleObject
	{
		/// <summary>
		/// Copied straight to and from the message's Pri field; a new rule starts at 0.
		/// </summary>
		public byte Precedence{ get; set; }
		public List<OltAdvFilterAction> Actions { get; set; }
		public List<OltAdvFilterClause> Clauses { get; set; }

	   #region Construction / initialization functions.
		public OltAdvFilterRule()
		{
			Precedence = 0;
			Actions = new List<OltAdvFilterAction>();
			Clauses = new List<OltAdvFilterClause>();
		}

		/// <summary>
		/// Builds a new rule from a message entry, keeping the order of actions and clauses because
		/// ConvertAll maps element by element.
		/// </summary>
		internal static OltAdvFilterRule FromMsgRule(OltRuleEntry pRule)
		{
			OltAdvFilterRule param = new OltAdvFilterRule();

			param.Precedence = pRule.Pri;
			param.Actions.AddRange(pRule.Actions.ConvertAll(new Converter<OltRuleAction, OltAdvFilterAction>(a => OltAdvFilterAction.FromMsgAction(a))));
			param.Clauses.AddRange(pRule.Clauses.ConvertAll(new Converter<OltRuleClause, OltAdvFilterClause>(c => OltAdvFilterClause.FromMsgClause(c))));
			return param;
		}

		/// <summary>
		/// Inverse of FromMsgRule, appending converted actions and clauses to the new entry's lists
		/// in the order they appear here.
		/// </summary>
		internal OltRuleEntry ToMsgRule()
		{
			OltRuleEntry param = new OltRuleEntry();

			param.Pri = Precedence;
			param.Actions.AddRange(Actions.ConvertAll(new Converter<OltAdvFilterAction, OltRuleAction>(a => a.ToMsgAction())));
			param.Clauses.AddRange(Clauses.ConvertAll(new Converter<OltAdvFilterClause, OltRuleClause>(c => c.ToMsgClause())));

			return param;
		}
		#endregion 

		/// <summary>
		/// The XML written here is the format PasteFromClipboard reads back; Clipboard.SetText
		/// needs a single-threaded apartment thread, as Windows Forms UI threads are.
		/// </summary>
		public void CopyToClipboard()
		{
			// Serialize this instance
			XmlSerializer serializer = new XmlSerializer(typeof(OltAdvFilterRule));
			StringWriter writer = new StringWriter();
			serializer.Serialize(writer, this);

			// ...and into the clipboard ya go...
			System.Windows.Forms.Clipboard.SetText(writer.ToString());
		}

		/// <summary>
		/// Returns null when the clipboard holds no text, when the text is not an OltAdvFilterRule
		/// document, or when any exception is raised, since the empty catch block swallows every
		/// failure.
		/// </summary>
		public static OltAdvFilterRule PasteFromClipboard()
		{
			// If the clipboard does not contain text, return null
			try
			{
				if (System.Windows.Forms.Clipboard.ContainsText())
				{
					XmlSerializer serializer = new XmlSerializer(typeof(OltAdvFilterRule));
					StringReader reader = new StringReader(System.Windows.Forms.Clipboard.GetText());
					// DTDs are prohibited and no resolver is set, so the pasted text cannot pull
					// in external entities or documents.
					XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
					OltAdvFilterRule o = serializer.Deserialize(XmlReader.Create(reader, settings)) as OltAdvFilterRule;
					if (o != null)
						return o;
				}
			}
			catch
			{
			}
			return null;
		}
	}

	[Serializable]
    public class OltAdvFilterActionParam : Utilities.ExtensibleObject.ExtensibleObject
	{
		public ushort StatisticNumber { get; set; }
		public byte VlanLayerBitmap { get; set; }
		public ushort VlanEtherType { get; set; }		
		public ushort Vid { get; set; }
		public OltQueueLabel Queue { get; set; }
		public ushort DestinationID { get; set; }
		public ushort DomainID { get; set; }
		public ushort LinkOffset { get; set; }
		public byte CoS { get; set; }
		public byte ToS { get; set; }
		public ushort PortBitmap { get; set; }
		public OltRuleFieldOperand Operand { get; set; }
		public ulong OperandValue { get; set; }
		public OltFieldSelect OltField { get; set; }
		public bool ExcludeVidAndEtherType { get; set; }

		/// <summary>
		/// Byte width of OperandValue for the current operand: the CoS and ToS operands are one
		/// byte and every other operand is two, e.g. Vlan0Cos gives 1 and Vlan0Vid gives 2.
		/// </summary>
		internal int OperandValueLength
		{
			get
			{
				switch (Operand)
				{
					case OltRuleFieldOperand.Vlan0Cos:
					case OltRuleFieldOperand.Vlan1Cos:
					case OltRuleFieldOperand.IPv4ToS:
						return 1;
					default:
						return 2;
				}
			}
		}

		/// <summary>
		/// Defaults use EtherType 0x8100, the standard 802.1Q tag type, with VID 1 and the
		/// Vlan0Tpid operand.
		/// </summary>
		public OltAdvFilterActionParam()
		{
			StatisticNumber = 0;
			VlanLayerBitmap = 1;
			VlanEtherType = 1;
			VlanEtherType = 0x8100;
			Vid = 1;
			Queue = new OltQueueLabel();
			DestinationID = 0;
			DomainID = 0;
			LinkOffset = 0;
			CoS = 0;
			ToS = 0;
			PortBitmap = 0;
			Operand = OltRuleFieldOperand.Vlan0Tpid;
			OperandValue = 0;
			OltField = OltFieldSelect.Reserved;
			ExcludeVidAndEtherType = false;
		}
		
		#region Operand mapping functions.
		/// <summary>
		/// Wraps OperandValue in the message type for the current operand, narrowing the ulong to
		/// byte or ushort by a plain cast so higher bits are dropped: 0x18100 under Vlan0Tpid
		/// becomes 0x8100. Any operand not listed raises NotSupportedException.
		/// </summary>
		internal OltRuleFieldOperandValue GetOperandAndValue()
		{
			/* Map the operand back to its message counterpart */
			switch (Operand)
			{
				case OltRuleFieldOperand.Vlan0Tpid: return new OltRuleFieldOperandValueVlan0Tpid((ushort)OperandValue);
				case OltRuleFieldOperand.Vlan0Cos: return new OltRuleFieldOperandValueVlan0Cos((byte)OperandValue);
				case OltRuleFieldOperand.Vlan0Vid: return new OltRuleFieldOperandValueVlan0Vid((ushort)OperandValue);
				case OltRuleFieldOperand.Vlan0CosAndVid: return new OltRuleFieldOperandValueVlan0CosAndVid((ushort)OperandValue);
				case OltRuleFieldOperand.Vlan1Tpid: return new OltRuleFieldOperandValueVlan1Tpid((ushort)OperandValue);
				case OltRuleFieldOperand.Vlan1Cos: return new OltRuleFieldOperandValueVlan1Cos((byte)OperandValue);
				case OltRuleFieldOperand.Vlan1Vid: return new OltRuleFieldOperandValueVlan1Vid((ushort)OperandValue);
				case OltRuleFieldOperand.Vlan1CosAndVid: return new OltRuleFieldOperandValueVlan1CosAndVid { Value = (ushort)OperandValue };
				case OltRuleFieldOperand.IPv4ToS: return new OltRuleFieldOperandValueIPv4ToS { Tos = (byte)OperandValue };
			}
			throw new NotSupportedException();
		}
		
		/// <summary>
		/// Casts the message operand to the template enum by numeric value, so the two enums must
		/// match value for value; Operand is assigned before the type checks, so it has already
		/// changed if an unknown value type then throws.
		/// </summary>
		internal void SetOperandAndValue(OltRuleFieldOperandValue val)
		{
			Operand = (PcHostGui.Templates.OltRuleFieldOperand)val.Operand;
			if (val is OltRuleFieldOperandValueVlan0Tpid) OperandValue = ((OltRuleFieldOperandValueVlan0Tpid)val).Tpid;
			else if (val is OltRuleFieldOperandValueVlan0Cos) OperandValue = ((OltRuleFieldOperandValueVlan0Cos)val).Cos;
			else if (val is OltRuleFieldOperandValueVlan0Vid) OperandValue = ((OltRuleFieldOperandValueVlan0Vid)val).Vid;
			else if (val is OltRuleFieldOperandValueVlan0CosAndVid) OperandValue = ((OltRuleFieldOperandValueVlan0CosAndVid)val).Value;
			else if (val is OltRuleFieldOperandValueVlan1Tpid) OperandValue = ((OltRuleFieldOperandValueVlan1Tpid)val).Tpid;
			else if (val is OltRuleFieldOperandValueVlan1Cos) OperandValue = ((OltRuleFieldOperandValueVlan1Cos)val).Cos;
			else if (val is OltRuleFieldOperandValueVlan1Vid) OperandValue = ((OltRuleFieldOperandValueVlan1Vid)val).Vid;
			else if (val is OltRuleFieldOperandValueVlan1CosAndVid) OperandValue = ((OltRuleFieldOperandValueVlan1CosAndVid)val).Value;
			else if (val is OltRuleFieldOperandValueIPv4ToS) OperandValue = ((OltRuleFieldOperandValueIPv4ToS)val).Tos;
			else throw new NotSupportedException();
		}
		#endregion
	}
}
